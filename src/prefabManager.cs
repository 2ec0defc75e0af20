/*
 * Loads level layout points from XML and places ten GameObject groups at them. Awake picks one of
 * four data names from the theme gameDb reports. Start reads that file from the persistent data
 * folder if it exists, otherwise from Resources, and parses each <val> element into tempRecord.
 * setPos copies each parsed element into one of seventy eight-point arrays chosen by its id. Start
 * then calls grp1Set to grp10Set once each; every call turns on the children of one entry of
 * groups and moves them to the layout picked by that group's call counter, which advances on each
 * call.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using System.IO;
using System.Globalization;

/// <summary>
/// The public grpNSet methods and the static instance let code outside this class move a group on
/// to its next layout, while the counters that decide which layout comes next are private to this
/// class.
/// </summary>
public class prefabManager : MonoBehaviour
{
    /// <summary>
    /// One parsed &lt;val&gt; element: the id that selects a target array, and eight points kept as
    /// 24 separate floats x1 to z8, which setPos puts back together as Vector3 values in order 1 to
    /// 8.
    /// </summary>
    private struct LayoutRecord
    {
        /// <summary>
        /// Taken from the id attribute; values 0 to 69 map to group1Pos through group70Pos, and any
        /// other value is parsed but stored nowhere.
        /// </summary>
        public int Id;
        public float x1, y1, z1;
        public float x2, y2, z2;
        public float x3, y3, z3;
        public float x4, y4, z4;
        public float x5, y5, z5;
        public float x6, y6, z6;
        public float x7, y7, z7;
        public float x8, y8, z8;
    }

    /// <summary>
    /// Runs before Start, so fileName is set by the time Start builds the override path and the
    /// resource name. gameDb.getTheme() is called again for each test rather than read once.
    /// </summary>
    void Awake()
    {
        // Themes 0 to 3 choose level1Data to level4Data in order; any other theme matches no
        // branch and leaves fileName at its default.
        if (gameDb.getTheme() == 0)
        {
            // The same name is used as the file name in the persistent data folder (see getPath)
            // and as the Resources asset name, with no extension in either place.
            fileName = "level1Data";
        }
        else if (gameDb.getTheme() == 1)
        {
            fileName = "level2Data";
        }
        else if (gameDb.getTheme() == 2)
        {
            fileName = "level3Data";
        }
        else if (gameDb.getTheme() == 3)
        {
            fileName = "level4Data";
        }

        layoutRecords = new List<LayoutRecord>();

    }

    /// <summary>
    /// Each groupNPos holds the eight points of the &lt;val&gt; whose id is N-1, written by setPos.
    /// If no element has that id, the field keeps whatever value it had before Start.
    /// HideInInspector keeps these public arrays out of the Inspector.
    /// </summary>
    [HideInInspector]
    public Vector3[] group1Pos;
    [HideInInspector]
    public Vector3[] group2Pos;
    [HideInInspector]
    public Vector3[] group3Pos;
    [HideInInspector]
    public Vector3[] group4Pos;
    [HideInInspector]
    public Vector3[] group5Pos;
    [HideInInspector]
    public Vector3[] group6Pos;
    [HideInInspector]
    public Vector3[] group7Pos;
    [HideInInspector]
    public Vector3[] group8Pos;
    [HideInInspector]
    public Vector3[] group9Pos;
    [HideInInspector]
    public Vector3[] group10Pos;
    /// <summary>
    /// group11Pos to group20Pos (ids 10 to 19) are the second layouts, read on the second call of
    /// grp1Set to grp10Set.
    /// </summary>
    [HideInInspector]
    public Vector3[] group11Pos;
    [HideInInspector]
    public Vector3[] group12Pos;
    [HideInInspector]
    public Vector3[] group13Pos;
    [HideInInspector]
    public Vector3[] group14Pos;
    [HideInInspector]
    public Vector3[] group15Pos;
    [HideInInspector]
    public Vector3[] group16Pos;
    [HideInInspector]
    public Vector3[] group17Pos;
    [HideInInspector]
    public Vector3[] group18Pos;
    [HideInInspector]
    public Vector3[] group19Pos;
    [HideInInspector]
    public Vector3[] group20Pos;
    /// <summary>
    /// group21Pos to group24Pos (ids 20 to 23) are the third layouts, read only on the third call
    /// of grp1Set to grp4Set; grp5Set to grp10Set have no third branch.
    /// </summary>
    [HideInInspector]
    public Vector3[] group21Pos;
    [HideInInspector]
    public Vector3[] group22Pos;
    [HideInInspector]
    public Vector3[] group23Pos;
    [HideInInspector]
    public Vector3[] group24Pos;
    [HideInInspector]
    public Vector3[] group25Pos;
    [HideInInspector]
    public Vector3[] group26Pos;
    [HideInInspector]
    public Vector3[] group27Pos;
    [HideInInspector]
    public Vector3[] group28Pos;
    [HideInInspector]
    public Vector3[] group29Pos;
    [HideInInspector]
    public Vector3[] group30Pos;
    [HideInInspector]
    public Vector3[] group31Pos;
    [HideInInspector]
    public Vector3[] group32Pos;
    [HideInInspector]
    public Vector3[] group33Pos;
    [HideInInspector]
    public Vector3[] group34Pos;
    [HideInInspector]
    public Vector3[] group35Pos;
    [HideInInspector]
    public Vector3[] group36Pos;
    [HideInInspector]
    public Vector3[] group37Pos;
    [HideInInspector]
    public Vector3[] group38Pos;
    [HideInInspector]
    public Vector3[] group39Pos;
    [HideInInspector]
    public Vector3[] group40Pos;
    [HideInInspector]
    public Vector3[] group41Pos;
    [HideInInspector]
    public Vector3[] group42Pos;
    [HideInInspector]
    public Vector3[] group43Pos;
    [HideInInspector]
    public Vector3[] group44Pos;
    [HideInInspector]
    public Vector3[] group45Pos;
    [HideInInspector]
    public Vector3[] group46Pos;
    [HideInInspector]
    public Vector3[] group47Pos;
    [HideInInspector]
    public Vector3[] group48Pos;
    [HideInInspector]
    public Vector3[] group49Pos;
    [HideInInspector]
    public Vector3[] group50Pos;
    [HideInInspector]
    public Vector3[] group51Pos;
    [HideInInspector]
    public Vector3[] group52Pos;
    [HideInInspector]
    public Vector3[] group53Pos;
    [HideInInspector]
    public Vector3[] group54Pos;
    [HideInInspector]
    public Vector3[] group55Pos;
    [HideInInspector]
    public Vector3[] group56Pos;
    [HideInInspector]
    public Vector3[] group57Pos;
    [HideInInspector]
    public Vector3[] group58Pos;
    [HideInInspector]
    public Vector3[] group59Pos;
    [HideInInspector]
    public Vector3[] group60Pos;
    [HideInInspector]
    public Vector3[] group61Pos;
    [HideInInspector]
    public Vector3[] group62Pos;
    [HideInInspector]
    public Vector3[] group63Pos;
    [HideInInspector]
    public Vector3[] group64Pos;
    [HideInInspector]
    public Vector3[] group65Pos;
    [HideInInspector]
    public Vector3[] group66Pos;
    [HideInInspector]
    public Vector3[] group67Pos;
    [HideInInspector]
    public Vector3[] group68Pos;
    [HideInInspector]
    public Vector3[] group69Pos;
    [HideInInspector]
    public Vector3[] group70Pos;

    private string path;
    private string fileInfo;
    private XmlDocument xmlDoc;
    /// <summary>
    /// Set in the Inspector. grp1Set to grp10Set index it 0 to 9, so it needs at least ten entries,
    /// and the children of each entry are the objects that get placed.
    /// </summary>
    public GameObject[] groups;
    /// <summary>
    /// These offsets are added to every placed point. y gets yoff and z gets zoff for all children,
    /// while x gets xoff only for the last child of a group. A point (2, 1, 3) becomes (2, 5, 8.5)
    /// for an ordinary child and (102, 5, 8.5) for the last one.
    /// </summary>
    [HideInInspector]
    private float zoff = 5.5f, yoff=4f, xoff=100f;
    private WWW www;
    private TextAsset textXml;
    private List<LayoutRecord> layoutRecords;
    private string fileName;
    /// <summary>
    /// Call counters for grp1Set to grp10Set. Each starts at 0, is read to choose a layout and then
    /// incremented, and nothing in this class resets it, so the n-th call of a method uses the
    /// layout for count n-1.
    /// </summary>
    private int grp1Inc, grp2Inc, grp3Inc, grp4Inc, grp5Inc, grp6Inc, grp7Inc, grp8Inc, grp9Inc, grp10Inc;

    /// <summary>
    /// Assigned at the start of Start, not in Awake, so a script that reads it in its own Awake
    /// gets no reference to this component yet. A second prefabManager would overwrite it when its
    /// own Start runs.
    /// </summary>
    public static prefabManager instance;
    /// <summary>
    /// Scratch record that Start and setPos share. Start fills it for each &lt;val&gt; and setPos
    /// reads it, so after the loop it holds only the last parsed element.
    /// </summary>
    LayoutRecord tempRecord;
    /// <summary>
    /// Loads and parses the layout file, then places every group once. It depends on fileName,
    /// which Awake sets, and Unity always runs Awake before Start.
    /// </summary>
    void Start()
    {

        instance = this;

        xmlDoc = new XmlDocument();
        // With no resolver, references in the file to external DTDs or entities are not fetched
        // while loading.
        xmlDoc.XmlResolver = null;

        // Load a file from persistent directory first.
        if (File.Exists(getPath()))
        {
            // A file with this name in the persistent data folder takes priority over the built-in
            // resource. LoadXml throws on malformed XML, and the code does not then fall back to
            // the resource.
            xmlDoc.LoadXml(File.ReadAllText(getPath()));
        }
        else
        // Not found in persistent location, load it from resource, this would have been the default.
        {
            // Resources.Load returns null when no TextAsset has this name, and reading .text on
            // the next line then throws.
            textXml = (TextAsset)Resources.Load(fileName, typeof(TextAsset));
            xmlDoc.LoadXml(textXml.text);
        }
        // The path is relative to the document, so the root element must be <values> with <val>
        // children. Any other structure matches nothing, and no array is filled. Elements are
        // handled in document order, so if an id repeats, the later element wins.
        foreach (XmlElement node in xmlDoc.SelectNodes("values/val"))
        {
            // create temp record
            tempRecord = new LayoutRecord();

            // id is required: a missing or non-integer attribute makes int.Parse throw, which
            // stops the load and skips every element that follows.
            tempRecord.Id = int.Parse(node.GetAttribute("id"));

            // Each <val> needs all 24 children, x1 to z8. A missing one makes SelectSingleNode
            // return null, and the InnerText read throws. Values use a dot as the decimal
            // separator, whatever the device's culture.
            tempRecord.x1 = float.Parse(node.SelectSingleNode("x1").InnerText, CultureInfo.InvariantCulture);
            tempRecord.y1 = float.Parse(node.SelectSingleNode("y1").InnerText, CultureInfo.InvariantCulture);
            tempRecord.z1 = float.Parse(node.SelectSingleNode("z1").InnerText, CultureInfo.InvariantCulture);

            // Point 2 goes to index 1 of the target array, and the pattern continues up to point 8
            // at index 7.
            tempRecord.x2 = float.Parse(node.SelectSingleNode("x2").InnerText, CultureInfo.InvariantCulture);
            tempRecord.y2 = float.Parse(node.SelectSingleNode("y2").InnerText, CultureInfo.InvariantCulture);
            tempRecord.z2 = float.Parse(node.SelectSingleNode("z2").InnerText, CultureInfo.InvariantCulture);

            tempRecord.x3 = float.Parse(node.SelectSingleNode("x3").InnerText, CultureInfo.InvariantCulture);
            tempRecord.y3 = float.Parse(node.SelectSingleNode("y3").InnerText, CultureInfo.InvariantCulture);
            tempRecord.z3 = float.Parse(node.SelectSingleNode("z3").InnerText, CultureInfo.InvariantCulture);

            tempRecord.x4 = float.Parse(node.SelectSingleNode("x4").InnerText, CultureInfo.InvariantCulture);
            tempRecord.y4 = float.Parse(node.SelectSingleNode("y4").InnerText, CultureInfo.InvariantCulture);
            tempRecord.z4 = float.Parse(node.SelectSingleNode("z4").InnerText, CultureInfo.InvariantCulture);

            tempRecord.x5 = float.Parse(node.SelectSingleNode("x5").InnerText, CultureInfo.InvariantCulture);
            tempRecord.y5 = float.Parse(node.SelectSingleNode("y5").InnerText, CultureInfo.InvariantCulture);
            tempRecord.z5 = float.Parse(node.SelectSingleNode("z5").InnerText, CultureInfo.InvariantCulture);

            tempRecord.x6 = float.Parse(node.SelectSingleNode("x6").InnerText, CultureInfo.InvariantCulture);
            tempRecord.y6 = float.Parse(node.SelectSingleNode("y6").InnerText, CultureInfo.InvariantCulture);
            tempRecord.z6 = float.Parse(node.SelectSingleNode("z6").InnerText, CultureInfo.InvariantCulture);

            tempRecord.x7 = float.Parse(node.SelectSingleNode("x7").InnerText, CultureInfo.InvariantCulture);
            tempRecord.y7 = float.Parse(node.SelectSingleNode("y7").InnerText, CultureInfo.InvariantCulture);
            tempRecord.z7 = float.Parse(node.SelectSingleNode("z7").InnerText, CultureInfo.InvariantCulture);

            tempRecord.x8 = float.Parse(node.SelectSingleNode("x8").InnerText, CultureInfo.InvariantCulture);
            tempRecord.y8 = float.Parse(node.SelectSingleNode("y8").InnerText, CultureInfo.InvariantCulture);
            tempRecord.z8 = float.Parse(node.SelectSingleNode("z8").InnerText, CultureInfo.InvariantCulture);

            // setPos reads the tempRecord field rather than a parameter. It must run after all 24
            // values are assigned and before the next element overwrites them.
            setPos();

        }

        // All ten calls come after the loop because each reads arrays that only a fully parsed
        // file has filled. Each call also moves its counter from 0 to 1, so the next call to the
        // same method uses the second layout.
        grp1Set();
        grp2Set();
        grp3Set();
        grp4Set();
        // grp5Set to grp10Set have only two layouts, so after these first calls each has one
        // layout left.
        grp5Set();
        grp6Set();
        grp7Set();
        grp8Set();
        grp9Set();
        grp10Set();
    }

    /// <summary>
    /// Copies the current tempRecord into the layout array for its id: id n fills group(n+1)Pos
    /// with points 1 to 8 in order. Each call builds a new array and replaces any earlier one for
    /// that id.
    /// </summary>
    void setPos()
    {
        // The chain compares Id with 0 to 69 in turn. An Id outside that range, such as -1 or 70,
        // matches no branch, and the element is dropped without an error.
        if (tempRecord.Id == 0)
        {
            // Point k of the record becomes index k-1. This array from id 0 is the first layout of
            // groups[0].
            group1Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 1)
        {
            // id 1 gives the first layout of groups[1]; ids 2 to 9 follow the same pattern for
            // groups[2] to groups[9].
            group2Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 2)
        {
            group3Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 3)
        {
            group4Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 4)
        {
            group5Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 5)
        {
            group6Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 6)
        {
            group7Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 7)
        {
            group8Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 8)
        {
            group9Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 9)
        {
            group10Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 10)
        {
            // id 10 starts the second layouts. It feeds grp1Set's second call, and ids 11 to 19
            // feed the second calls of grp2Set to grp10Set.
            group11Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 11)
        {
            group12Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 12)
        {
            group13Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 13)
        {
            group14Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 14)
        {
            group15Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 15)
        {
            group16Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 16)
        {
            group17Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 17)
        {
            group18Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 18)
        {
            group19Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 19)
        {
            // id 19 is the second layout of groups[9] and the last layout grp10Set can use.
            group20Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 20)
        {
            // id 20 starts the third layouts, which grp1Set uses on its third call; ids 21 to 23
            // do the same for grp2Set to grp4Set.
            group21Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 21)
        {
            group22Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 22)
        {
            group23Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 23)
        {
            // id 23 is the highest id that any grpNSet method in this class reads.
            group24Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 24)
        {
            // ids 24 to 69 fill public arrays that other code can reach through instance.
            group25Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 25)
        {
            group26Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 26)
        {
            group27Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 27)
        {
            group28Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 28)
        {
            group29Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 29)
        {
            group30Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 30)
        {
            group31Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 31)
        {
            group32Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 32)
        {
            group33Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 33)
        {
            group34Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 34)
        {
            group35Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 35)
        {
            group36Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 36)
        {
            group37Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 37)
        {
            group38Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 38)
        {
            group39Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 39)
        {
            group40Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 40)
        {
            group41Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 41)
        {
            group42Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 42)
        {
            group43Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 43)
        {
            group44Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 44)
        {
            group45Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 45)
        {
            group46Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 46)
        {
            group47Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 47)
        {
            group48Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 48)
        {
            group49Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 49)
        {
            group50Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 50)
        {
            group51Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 51)
        {
            group52Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 52)
        {
            group53Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 53)
        {
            group54Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 54)
        {
            group55Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 55)
        {
            group56Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 56)
        {
            group57Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 57)
        {
            group58Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 58)
        {
            group59Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 59)
        {
            group60Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 60)
        {
            group61Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 61)
        {
            group62Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 62)
        {
            group63Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 63)
        {
            group64Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 64)
        {
            group65Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 65)
        {
            group66Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 66)
        {
            group67Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 67)
        {
            group68Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 68)
        {
            group69Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }
        else if (tempRecord.Id == 69)
        {
            // id 69 is the last id mapped to an array.
            group70Pos = new Vector3[] { new Vector3(tempRecord.x1, tempRecord.y1, tempRecord.z1), new Vector3(tempRecord.x2, tempRecord.y2, tempRecord.z2), new Vector3(tempRecord.x3, tempRecord.y3, tempRecord.z3), new Vector3(tempRecord.x4, tempRecord.y4, tempRecord.z4), new Vector3(tempRecord.x5, tempRecord.y5, tempRecord.z5), new Vector3(tempRecord.x6, tempRecord.y6, tempRecord.z6), new Vector3(tempRecord.x7, tempRecord.y7, tempRecord.z7), new Vector3(tempRecord.x8, tempRecord.y8, tempRecord.z8) };
        }

    }
    /// <summary>
    /// Builds the override path from Unity's per-user persistent data folder and fileName, with no
    /// extension added. For theme 1 the path ends in "/level2Data". Awake must have set fileName
    /// first.
    /// </summary>
    string getPath()
    {
        return Application.persistentDataPath + "/" + fileName;
    }
    // Update is called once per frame
    void Update ()
    {
        
	}

    /// <summary>
    /// Turns on every child of groups[0] and moves it to the next layout for that group: group1Pos
    /// on the first call, group11Pos on the second and group21Pos on the third. Start makes the
    /// first call.
    /// </summary>
    public void grp1Set()
    {
        // Index into groups; each grpNSet method hard-codes N-1 here.
        int groupNo = 0;
        // The size comes from group1Pos, so group1Pos must be filled even on the calls that copy
        // from another array. Inside this method the name setPos means this local array, not the
        // setPos method.
        Vector3[] setPos = new Vector3[group1Pos.Length];
        // The counter picks the source before it is incremented, so the first call, at count 0,
        // copies the first layout.
        if (grp1Inc == 0)
        {
            for (int i = 0; i < group1Pos.Length; i++)
            {
                setPos[i] = group1Pos[i];
            }
        }
        else if (grp1Inc == 1)
        {
            // Copies group11Pos using group1Pos's length as the bound. Arrays built by the setPos
            // method all hold eight points, so the two bounds match.
            for (int i = 0; i < group1Pos.Length; i++)
            {
                setPos[i] = group11Pos[i];
            }
        }
        else if (grp1Inc == 2)
        {
            // Count 2, the third call. A count of 3 or more matches no branch, so setPos keeps its
            // default zero vectors: children land at (0, 4, 5.5) and the last child at (100, 4,
            // 5.5).
            for (int i = 0; i < group1Pos.Length; i++)
            {
                setPos[i] = group21Pos[i];
            }
        }
        // Incremented after the choice and before placement, so a call that copies nothing still
        // advances the count.
        grp1Inc += 1;
        // Loops over children, not points. A group with fewer than eight children leaves the
        // remaining points unused, one with more than eight throws at setPos[8], and a group with
        // no children places nothing but still advances the count.
        for (int i = 0; i < groups[groupNo].transform.childCount; i++)
        {
            // Each child is turned on before it moves, so children that were inactive reappear at
            // their new place.
            groups[groupNo].transform.GetChild(i).gameObject.active = true;
            // childCount is read again on every pass; only the child with the highest sibling
            // index takes the x offset.
            if (i == groups[groupNo].transform.childCount-1)
            {
                // For the last child, all three offsets apply. In an eight-child group with point
                // 8 at (-3, 0, 10), that child lands at (97, 4, 15.5).
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x + xoff, setPos[i].y + yoff, setPos[i].z + zoff);
            }
            else
            {
                // Every other child keeps its layout x and gets only the y and z offsets, so point
                // 1 at (1, 2, 0) lands at (1, 6, 5.5).
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x, setPos[i].y + yoff, setPos[i].z + zoff);
            }
        }
    }
    /// <summary>
    /// Does the same for groups[1], stepping through group2Pos, group12Pos and group22Pos (ids 1,
    /// 11 and 21) on its first three calls.
    /// </summary>
    public void grp2Set()
    {
        int groupNo = 1;
        // The bound comes from group2Pos, which must be filled before any call to this method.
        Vector3[] setPos = new Vector3[group2Pos.Length];

        // The call from Start arrives with count 0, so it places the group at group2Pos.
        if (grp2Inc == 0)
        {
            for (int i = 0; i < group2Pos.Length; i++)
            {
                setPos[i] = group2Pos[i];
            }
        }
        else if(grp2Inc == 1)
        {
            // The second call copies group12Pos, which the element with id 11 filled.
            for (int i = 0; i < group2Pos.Length; i++)
            {
                setPos[i] = group12Pos[i];
            }
        }
        else if (grp2Inc == 2)
        {
            // The third call copies group22Pos, from id 21. Later calls copy nothing and place
            // children at the bare offsets.
            for (int i = 0; i < group2Pos.Length; i++)
            {
                setPos[i] = group22Pos[i];
            }
        }
        // The count is kept in a field, so it carries over from one call to the next.
        grp2Inc += 1;
        

        // transform.position is a world-space position, so the points and offsets are world
        // coordinates however the parent group is placed or rotated.
        for (int i = 0; i < groups[groupNo].transform.childCount; i++)
        {
            groups[groupNo].transform.GetChild(i).gameObject.active = true;
            if (i == groups[groupNo].transform.childCount - 1)
            {
                // Only the last child gets xoff added to x.
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x + xoff, setPos[i].y + yoff, setPos[i].z + zoff);
            }
            else
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x, setPos[i].y + yoff, setPos[i].z + zoff);
            }
        }
    }
    /// <summary>
    /// Does the same for groups[2], with layouts group3Pos, group13Pos and group23Pos from ids 2,
    /// 12 and 22.
    /// </summary>
    public void grp3Set()
    {
        int groupNo = 2;
        // Sized by the first layout's length, eight when setPos built it.
        Vector3[] setPos = new Vector3[group3Pos.Length];
        // Count 0 means the first call, which Start makes.
        if (grp3Inc == 0)
        {
            for (int i = 0; i < group3Pos.Length; i++)
            {
                setPos[i] = group3Pos[i];
            }
        }
        else if (grp3Inc == 1)
        {
            // Second call: group13Pos.
            for (int i = 0; i < group3Pos.Length; i++)
            {
                setPos[i] = group13Pos[i];
            }
        }
        else if (grp3Inc == 2)
        {
            // Third and last branch; from the fourth call on, setPos stays all zero.
            for (int i = 0; i < group3Pos.Length; i++)
            {
                setPos[i] = group23Pos[i];
            }
        }
        // Advances even when no branch matched, so the count only grows.
        grp3Inc += 1;
        

        // Children are visited in sibling order from GetChild(0), and child i takes point i+1 of
        // the layout.
        for (int i = 0; i < groups[groupNo].transform.childCount; i++)
        {
            groups[groupNo].transform.GetChild(i).gameObject.active = true;
            if (i == groups[groupNo].transform.childCount - 1)
            {
                // The last child's x is shifted by xoff, 100.
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x + xoff, setPos[i].y + yoff, setPos[i].z + zoff);
            }
            else
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x, setPos[i].y + yoff, setPos[i].z + zoff);
            }
        }
    }
    /// <summary>
    /// Does the same for groups[3], with ids 3, 13 and 23. This is the last method with a third
    /// layout.
    /// </summary>
    public void grp4Set()
    {
        int groupNo = 3;
        // group4Pos must be filled before any call, since its length sizes this array.
        Vector3[] setPos = new Vector3[group4Pos.Length];
        if (grp4Inc == 0)
        {
            for (int i = 0; i < group4Pos.Length; i++)
            {
                setPos[i] = group4Pos[i];
            }
        }
        else if (grp4Inc == 1)
        {
            // The second call copies group14Pos, from id 13.
            for (int i = 0; i < group4Pos.Length; i++)
            {
                setPos[i] = group14Pos[i];
            }
        }
        else if (grp4Inc == 2)
        {
            // The third call copies group24Pos, from id 23, the highest id any method here reads.
            for (int i = 0; i < group4Pos.Length; i++)
            {
                setPos[i] = group24Pos[i];
            }
        }
        // After the third call the count is 3, and later calls fall through every branch.
        grp4Inc += 1;
        

        // Child i always takes setPos[i], so the order of children in the hierarchy decides which
        // point each one gets.
        for (int i = 0; i < groups[groupNo].transform.childCount; i++)
        {
            groups[groupNo].transform.GetChild(i).gameObject.active = true;
            if (i == groups[groupNo].transform.childCount - 1)
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x + xoff, setPos[i].y + yoff, setPos[i].z + zoff);
            }
            else
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x, setPos[i].y + yoff, setPos[i].z + zoff);
            }
        }
    }
    /// <summary>
    /// groups[4] has only two layouts, group5Pos (id 4) and group15Pos (id 14); from the third call
    /// on, no branch copies anything.
    /// </summary>
    public void grp5Set()
    {
        int groupNo = 4;
        // Sized by group5Pos, which must be filled even on the second call.
        Vector3[] setPos = new Vector3[group5Pos.Length];

        // The first call, from Start, arrives with count 0.
        if (grp5Inc == 0)
        {
            for (int i = 0; i < group5Pos.Length; i++)
            {
                setPos[i] = group5Pos[i];
            }
        }
        else if (grp5Inc == 1)
        {
            // This is the second and last branch. A count of 2 or more leaves setPos all zero,
            // placing children at (0, 4, 5.5) and the last child at (100, 4, 5.5).
            for (int i = 0; i < group5Pos.Length; i++)
            {
                setPos[i] = group15Pos[i];
            }
        }
        // Incremented whether or not a branch copied anything.
        grp5Inc += 1;
        

        // A group with more than eight children throws at setPos[8] before all its children are
        // placed; children placed earlier stay where they were moved.
        for (int i = 0; i < groups[groupNo].transform.childCount; i++)
        {
            groups[groupNo].transform.GetChild(i).gameObject.active = true;
            if (i == groups[groupNo].transform.childCount - 1)
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x + xoff, setPos[i].y + yoff, setPos[i].z + zoff);
            }
            else
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x, setPos[i].y + yoff, setPos[i].z + zoff);
            }
        }
    }
    /// <summary>
    /// Two-layout version for groups[5]: group6Pos from id 5, then group16Pos from id 15.
    /// </summary>
    public void grp6Set()
    {
        int groupNo = 5;
        // The length comes from group6Pos, so id 5 must have been parsed.
        Vector3[] setPos = new Vector3[group6Pos.Length];
        
        if (grp6Inc == 0)
        {
            for (int i = 0; i < group6Pos.Length; i++)
            {
                setPos[i] = group6Pos[i];
            }
        }
        else if (grp6Inc == 1)
        {
            for (int i = 0; i < group6Pos.Length; i++)
            {
                // The second call uses group16Pos; there is no third branch.
                setPos[i] = group16Pos[i];
            }
        }
        // From here on, the count grows past the branches that copy.
        grp6Inc += 1;
        

        // Each child is turned on, then moved; the last one also takes xoff.
        for (int i = 0; i < groups[groupNo].transform.childCount; i++)
        {
            groups[groupNo].transform.GetChild(i).gameObject.active = true;
            if (i == groups[groupNo].transform.childCount - 1)
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x + xoff, setPos[i].y + yoff, setPos[i].z + zoff);
            }
            else
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x, setPos[i].y + yoff, setPos[i].z + zoff);
            }
        }
    }
    /// <summary>
    /// Two-layout version for groups[6]: ids 6 and 16.
    /// </summary>
    public void grp7Set()
    {
        int groupNo = 6;
        // group7Pos sets the size, eight points when setPos built it.
        Vector3[] setPos = new Vector3[group7Pos.Length];
        
        if (grp7Inc == 0)
        {
            for (int i = 0; i < group7Pos.Length; i++)
            {
                setPos[i] = group7Pos[i];
            }
        }
        else if (grp7Inc == 1)
        {
            for (int i = 0; i < group7Pos.Length; i++)
            {
                // The second call copies group17Pos.
                setPos[i] = group17Pos[i];
            }
        }
        // A third call finds count 2, matches no branch and places children at the offsets alone.
        grp7Inc += 1;

        for (int i = 0; i < groups[groupNo].transform.childCount; i++)
        {
            groups[groupNo].transform.GetChild(i).gameObject.active = true;
            if (i == groups[groupNo].transform.childCount - 1)
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x + xoff, setPos[i].y + yoff, setPos[i].z + zoff);
            }
            else
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x, setPos[i].y + yoff, setPos[i].z + zoff);
            }
        }
    }
    /// <summary>
    /// Two-layout version for groups[7]: ids 7 and 17.
    /// </summary>
    public void grp8Set()
    {
        int groupNo = 7;
        Vector3[] setPos = new Vector3[group8Pos.Length];
        // The first call copies group8Pos.
        if (grp8Inc == 0)
        {
            for (int i = 0; i < group8Pos.Length; i++)
            {
                setPos[i] = group8Pos[i];
            }
        }
        else if (grp8Inc == 1)
        {
            for (int i = 0; i < group8Pos.Length; i++)
            {
                // The second call copies group18Pos.
                setPos[i] = group18Pos[i];
            }
        }
        // The counter is private and only increases, so a layout cannot be revisited through this
        // method.
        grp8Inc += 1;
        

        for (int i = 0; i < groups[groupNo].transform.childCount; i++)
        {
            groups[groupNo].transform.GetChild(i).gameObject.active = true;
            if (i == groups[groupNo].transform.childCount - 1)
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x + xoff, setPos[i].y + yoff, setPos[i].z + zoff);
            }
            else
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x, setPos[i].y + yoff, setPos[i].z + zoff);
            }
        }
    }
    /// <summary>
    /// Two-layout version for groups[8]: ids 8 and 18.
    /// </summary>
    public void grp9Set()
    {
        int groupNo = 8;
        Vector3[] setPos = new Vector3[group9Pos.Length];
        
        if (grp9Inc == 0)
        {
            for (int i = 0; i < group9Pos.Length; i++)
            {
                // The first call copies group9Pos.
                setPos[i] = group9Pos[i];
            }
        }
        else if (grp9Inc == 1)
        {
            for (int i = 0; i < group9Pos.Length; i++)
            {
                // The second call copies group19Pos.
                setPos[i] = group19Pos[i];
            }
        }
        // Advances the count for the next call.
        grp9Inc += 1;
        

        // Points are world positions plus offsets; the parent's transform does not change where
        // the children end up.
        for (int i = 0; i < groups[groupNo].transform.childCount; i++)
        {
            groups[groupNo].transform.GetChild(i).gameObject.active = true;
            if (i == groups[groupNo].transform.childCount - 1)
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x + xoff, setPos[i].y + yoff, setPos[i].z + zoff);
            }
            else
            {
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x, setPos[i].y + yoff, setPos[i].z + zoff);
            }
        }
    }
    /// <summary>
    /// Two-layout version for groups[9], the last index Start uses, with ids 9 and 19.
    /// </summary>
    public void grp10Set()
    {
        int groupNo = 9;
        // Sized by group10Pos, so id 9 must have been parsed.
        Vector3[] setPos = new Vector3[group10Pos.Length];
        if (grp10Inc == 0)
        {
            for (int i = 0; i < group10Pos.Length; i++)
            {
                // The first call, from Start, places groups[9] at group10Pos.
                setPos[i] = group10Pos[i];
            }
        }
        else if (grp10Inc == 1)
        {
            for (int i = 0; i < group10Pos.Length; i++)
            {
                // The second call copies group20Pos, from id 19.
                setPos[i] = group20Pos[i];
            }
        }
        // Incremented before placement, like in the other nine methods.
        grp10Inc += 1;

        for (int i = 0; i < groups[groupNo].transform.childCount; i++)
        {
            groups[groupNo].transform.GetChild(i).gameObject.active = true;
            if (i == groups[groupNo].transform.childCount - 1)
            {
                // The last child takes x + 100, y + 4 and z + 5.5.
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x + xoff, setPos[i].y + yoff, setPos[i].z + zoff);
            }
            else
            {
                // The other children take y + 4 and z + 5.5 and keep their layout x.
                groups[groupNo].transform.GetChild(i).transform.position = new Vector3(setPos[i].x, setPos[i].y + yoff, setPos[i].z + zoff);
            }
        }
    }
}
