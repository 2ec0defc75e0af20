/*
 * Main-menu controller. Start looks up the UIAnimation on the play button and on the first three
 * drawer buttons, then connects each button's click to a handler. Each drawer button works as a
 * toggle: opening it plays its own animation and reverses the other drawers and the play button,
 * and closing it reverses it and replays the play button. Pressing Escape quits the application,
 * the same as the exit button.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonScript : MonoBehaviour
{

		const int StartAnim = 1;
		const int ReverseAnim = 2;
		public Button Playbut;
		public Button Exitbut;
		/// <summary>
		/// Start reads indexes 0, 1 and 2, so this array needs at least three buttons, and each of
		/// them needs a UIAnimation.
		/// </summary>
		public Button[] drawerBut;
		public RectTransform drawww;
		public Button exit;	
		UIAnimation play;
		UIAnimation info ;
		UIAnimation set;
		UIAnimation con ;

		// Use this for initialization
		void Start ()
		{
				//drawerbut reference
				play = Playbut.GetComponent<UIAnimation> (); 
				info = drawerBut [0].GetComponent<UIAnimation> ();
				set = drawerBut [1].GetComponent<UIAnimation> ();
				con = drawerBut [2].GetComponent<UIAnimation> ();
		
				//call back functions
				Playbut.onClick.AddListener (() => {
						PlayButClick ();
				});
		
				drawerBut [0].onClick.AddListener (() => {
						drawerBut1Click ();
				});
		
				drawerBut [1].onClick.AddListener (() => {
						drawerBut2Click ();
				});
		
		
				drawerBut [2].onClick.AddListener (() => {
						drawerBut3Click ();
				});
		
		
				exit.onClick.AddListener (() => {
						exitClick ();
				}
				);
		
		
		}
	public void clickUrl (string url){
		Application.OpenURL(url);
	}
		void PlayButClick ()
		{
		// The scene is loaded by name, so a scene called "LevelScene" has to be in the build
		// settings.
		Application.LoadLevel ("LevelScene");
		}
	

	void CloseButClick ()
	{
	}

	void drawerBut1Click ()
	{
		// This is the branch taken when info reports the ReverseAnim state. It opens this drawer
		// and closes the other two and the play button, so at most one drawer is open at a time.
		if (info.curState (ReverseAnim)) {
			
			info.StartAnimation ();
			con.ReverseAnimation ();
			set.ReverseAnimation ();
			play.ReverseAnimation();
		} else {
			
			info.ReverseAnimation ();
			play.StartAnimation();
		}
	}

	void drawerBut2Click ()
	{
		
		if (set.curState (ReverseAnim)) {
			info.ReverseAnimation ();
			con.ReverseAnimation ();
			set.StartAnimation ();
			play.ReverseAnimation();
		} else {
			set.ReverseAnimation ();
			play.StartAnimation();
		}
	}

	void drawerBut3Click ()
	{
		
		if (con.curState (ReverseAnim)) {
			info.ReverseAnimation ();
			con.StartAnimation ();
			set.ReverseAnimation ();
			play.ReverseAnimation ();
		} else {
			con.ReverseAnimation ();
			play.StartAnimation ();
		}
	}

	public void infoButReset(){
	}

	public void SettingButReset(){
	}

	public void ConnectButReset(){
	}

		void exitClick ()
		{
				Application.Quit ();
		}


		void Update ()
		{
				if (Input.GetKeyDown (KeyCode.Escape)) {
						exitClick ();
				}
		}
}
