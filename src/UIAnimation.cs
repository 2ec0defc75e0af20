/*
 * Moves the Button on this GameObject between the anchored position it has at Start and a
 * configured target, and scales its image, using LeanTween. Start caches the Button, fills in the
 * target axes that are not being animated from the current position, records the resting position,
 * and can play the forward move at once. StartAnimation and ReverseAnimation both go through
 * moveButton, which records the direction in STATE and picks the ease set in the Inspector for
 * that direction. curState lets other code ask which direction was last requested. The zoom and
 * reset methods act on the same rectTransform without touching STATE.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UIAnimation : MonoBehaviour
{

    public delegate void EventDelegate(BaseEventData baseEvent);

    /// <summary>
    /// Members mirror LeanTweenType names one for one, so a chosen value maps to the ease of the
    /// same name in moveButton.
    /// </summary>
    public enum animationType
    {
        notUsed,
        linear,
        easeOutQuad,
        easeInQuad,
        easeInOutQuad,
        easeInCubic,
        easeOutCubic,
        easeInOutCubic,
        easeInQuart,
        easeOutQuart,
        easeInOutQuart,
        easeInQuint,
        easeOutQuint,
        easeInOutQuint,
        easeInSine,
        easeOutSine,
        easeInOutSine,
        easeInExpo,
        easeOutExpo,
        easeInOutExpo,
        easeInCirc,
        easeOutCirc,
        easeInOutCirc,
        easeInBounce,
        easeOutBounce,
        easeInOutBounce,
        easeInBack,
        easeOutBack,
        easeInOutBack,
        easeInElastic,
        easeOutElastic,
        easeInOutElastic,
        easeSpring,
        easeShake,
        punch,
        once,
        clamp,
        pingPong,
        animationCurve
    };

    /// <summary>
    /// Assigned only in Start from GetComponent, so every public method here depends on Start
    /// having run on a GameObject that has a Button; all motion and scaling goes to this button's
    /// image rectTransform.
    /// </summary>
    Button but;
    /// <summary>
    /// These values are what moveButton receives and what STATE holds; any value other than
    /// StartAnim is handled as the reverse direction.
    /// </summary>
    private const int StartAnim = 1;
    private const int ReverseAnim = 2;

    /// <summary>
    /// When set, Start plays the forward move as soon as the starting position has been recorded,
    /// so the button animates without any outside call.
    /// </summary>
    public bool MoveStart;
    /// <summary>
    /// x and y choose which axes of pos are used as given; with only one set, Start replaces the
    /// other axis with the current position, and with both or neither set, pos is used unchanged.
    /// </summary>
    [Header("Position Setting")]
    public bool x;
    public bool y;
    /// <summary>
    /// Forward target in anchored coordinates, the same space as startPos; only the axes enabled by
    /// x and y keep their Inspector values after Start.
    /// </summary>
    public Vector2 pos;
    /// <summary>
    /// time is the duration in seconds of every move and zoom tween, while resetScale uses its own
    /// fixed second; delay applies to moves only, since the zoom and reset-scale calls pass a delay
    /// of zero.
    /// </summary>
    [Header("Tween Setting")]
    public float time;
    public float delay;

    /// <summary>
    /// Ease for the move toward pos; the default notUsed is still passed to LeanTween as
    /// LeanTweenType.notUsed, and the move call is made either way.
    /// </summary>
    [Header("Start Animation")]
    public animationType animationIn = animationType.notUsed;

    /// <summary>
    /// Ease for the move back to startPos, chosen independently of animationIn, so the outward and
    /// return motions may differ.
    /// </summary>
    [Header("Reverse Animation")]
    public animationType animationReverse = animationType.notUsed;

    /// <summary>
    /// Holds StartAnim or ReverseAnim; it changes only in Start and moveButton.
    /// </summary>
    int STATE;
    /// <summary>
    /// Resting anchored position captured once in Start; ReverseAnimation tweens toward it and
    /// resetAnimation snaps to it, and nothing else here updates it.
    /// </summary>
    Vector2 startPos;
    bool changeScale = false;
    // Use this for initialization
    void Start()
    {
        // The Button and its image must exist on this GameObject, because every later line reads
        // but.image.rectTransform.
        but = GetComponent<Button>();
        // Starting in the reverse state means curState(ReverseAnim) is true before any animation
        // has been requested, and it stays true if MoveStart is off.
        STATE = ReverseAnim;
        // With both axes enabled there is nothing to fill in, and pos is used exactly as set in
        // the Inspector.
        if (x && y)
        {

        }
        else if (x)
        {
            // Only x animates, so the target keeps the current y: anchoredPosition (0, -50) and
            // pos (300, 0) give pos (300, -50), a purely horizontal move.
            pos.y = but.image.rectTransform.anchoredPosition.y;
        }
        else if (y)
        {
            // Only y animates, so the target keeps the current x: anchoredPosition (20, 0) and pos
            // (0, 400) give pos (20, 400), a purely vertical move.
            pos.x = but.image.rectTransform.anchoredPosition.x;
        }
        // Read before StartAnimation is called below, so the return point is the placement from
        // the scene, not a point partway through a tween.
        startPos = but.image.rectTransform.anchoredPosition;
        // Must stay after but and startPos are set, because moveButton reads but and a later
        // reverse move reads startPos.
        if (MoveStart)
        {
            StartAnimation();
        }
    }

    /// <summary>
    /// Reports whether the last requested direction equals state, with StartAnim = 1 and
    /// ReverseAnim = 2. STATE changes when a move is requested, not when it finishes, so this can
    /// be true while the tween is still running or waiting out delay.
    /// </summary>
    public bool curState(int state)
    {
        if (STATE == state)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Public entry for the forward move toward pos; it sets STATE to StartAnim even when the
    /// button is already at the target.
    /// </summary>
    public void StartAnimation()
    {
        moveButton(StartAnim);
    }

    /// <summary>
    /// Moves back to the position recorded in Start using animationReverse, and sets STATE to
    /// ReverseAnim.
    /// </summary>
    public void ReverseAnimation()
    {
        moveButton(ReverseAnim);
    }

    /// <summary>
    /// Assigns the position directly without LeanTween, so the jump is instant and STATE is left as
    /// it was; nothing here cancels a move tween that is already running.
    /// </summary>
    public void resetAnimation()
    {
        but.image.rectTransform.anchoredPosition = startPos;
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Scales relative to the scale at the moment of the call, so factors compound: from (1, 1, 1),
    /// ZoomIn(1.2) targets (1.2, 1.2, 1.2), and a second call made after that completes targets
    /// (1.44, 1.44, 1.44). A call made mid-tween multiplies whatever scale the tween has reached.
    /// The zoom uses time but starts with no delay.
    /// </summary>
    public void ZoomIn(float scale)
    {
        LeanTween.scale(but.image.rectTransform, but.image.rectTransform.localScale * scale, time).setDelay(0);
    }

    /// <summary>
    /// Same formula as ZoomIn, so the factor alone decides the direction: 0.5 halves the current
    /// scale and a value above 1 enlarges it.
    /// </summary>
    public void ZoomOut(float scale)
    {
        LeanTween.scale(but.image.rectTransform, but.image.rectTransform.localScale * scale, time).setDelay(0);
    }

    /// <summary>
    /// Returns to unit scale over one second rather than time, with no delay, whatever ZoomIn or
    /// ZoomOut have done before.
    /// </summary>
    public void resetScale()
    {
        LeanTween.scale(but.image.rectTransform, new Vector3(1, 1, 1), 1).setDelay(0);
    }
    /// <summary>
    /// Records the requested direction in STATE, then starts one LeanTween move on the image's
    /// rectTransform. For StartAnim it moves toward pos using animationIn; for any other value it
    /// moves toward startPos using animationReverse. Every branch uses the same time and delay and
    /// differs only in the ease passed to setEase.
    /// </summary>
    void moveButton(int state)
    {
        // Set before the tween is created, so curState reflects the request immediately.
        STATE = state;
        // Only the exact value StartAnim selects the forward move; ReverseAnim and any other
        // integer take the else branch and return to startPos.
        if (state == StartAnim)
        {
            // The branches test the members alphabetically rather than in enum order; the
            // conditions are exclusive, so the order does not change which branch runs. Each
            // declared member has a branch, and a value outside the declared members matches none
            // and starts no tween.
            if (animationIn == animationType.animationCurve)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.animationCurve);
            }
            else if (animationIn == animationType.clamp)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.clamp);
            }
            else if (animationIn == animationType.easeInBack)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInBack);
            }
            else if (animationIn == animationType.easeInBounce)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInBounce);
            }
            else if (animationIn == animationType.easeInCirc)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInCirc);
            }
            else if (animationIn == animationType.easeInCubic)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInCubic);
            }
            else if (animationIn == animationType.easeInElastic)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInElastic);
            }
            else if (animationIn == animationType.easeInExpo)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInExpo);
            }
            else if (animationIn == animationType.easeInOutBack)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInOutBack);
            }
            else if (animationIn == animationType.easeInOutBounce)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInOutBounce);
            }
            else if (animationIn == animationType.easeInOutCirc)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInOutCirc);
            }
            else if (animationIn == animationType.easeInOutCubic)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInOutCubic);
            }
            else if (animationIn == animationType.easeInOutElastic)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInOutElastic);
            }
            else if (animationIn == animationType.easeInOutExpo)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInOutExpo);
            }
            else if (animationIn == animationType.easeInOutQuad)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInOutQuad);
            }
            else if (animationIn == animationType.easeInOutQuart)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInOutQuart);
            }
            else if (animationIn == animationType.easeInOutQuint)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInOutQuint);
            }
            else if (animationIn == animationType.easeInOutSine)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInOutSine);
            }
            else if (animationIn == animationType.easeInQuad)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInQuad);
            }
            else if (animationIn == animationType.easeInQuart)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInQuart);
            }
            else if (animationIn == animationType.easeInQuint)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInQuint);
            }
            else if (animationIn == animationType.easeInSine)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeInSine);
            }
            else if (animationIn == animationType.easeOutBack)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeOutBack);
            }
            else if (animationIn == animationType.easeOutBounce)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeOutBounce);
            }
            else if (animationIn == animationType.easeOutCirc)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeOutCirc);
            }
            else if (animationIn == animationType.easeOutCubic)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeOutCubic);
            }
            else if (animationIn == animationType.easeOutElastic)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeOutElastic);
            }
            else if (animationIn == animationType.easeOutExpo)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeOutExpo);
            }
            else if (animationIn == animationType.easeOutQuad)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeOutQuad);
            }
            else if (animationIn == animationType.easeOutQuart)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeOutQuart);
            }
            else if (animationIn == animationType.easeOutQuint)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeOutQuint);
            }
            else if (animationIn == animationType.easeOutSine)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeOutSine);
            }
            else if (animationIn == animationType.easeShake)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeShake);
            }
            else if (animationIn == animationType.easeSpring)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.easeSpring);
            }
            else if (animationIn == animationType.linear)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.linear);
            }
            else if (animationIn == animationType.notUsed)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.notUsed);
            }
            else if (animationIn == animationType.once)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.once);
            }
            else if (animationIn == animationType.pingPong)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.pingPong);
            }
            else if (animationIn == animationType.punch)
            {
                LeanTween.move(but.image.rectTransform, pos, time).setDelay(delay).setEase(LeanTweenType.punch);
            }

        }
        else
        {
            // The reverse branches mirror the forward ones with animationReverse and startPos, so
            // a change to how one ease is applied needs the matching edit in both halves.
            if (animationReverse == animationType.animationCurve)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.animationCurve);
            }
            else if (animationReverse == animationType.clamp)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.clamp);
            }
            else if (animationReverse == animationType.easeInBack)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInBack);
            }
            else if (animationReverse == animationType.easeInBounce)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInBounce);
            }
            else if (animationReverse == animationType.easeInCirc)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInCirc);
            }
            else if (animationReverse == animationType.easeInCubic)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInCubic);
            }
            else if (animationReverse == animationType.easeInElastic)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInElastic);
            }
            else if (animationReverse == animationType.easeInExpo)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInExpo);
            }
            else if (animationReverse == animationType.easeInOutBack)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInOutBack);
            }
            else if (animationReverse == animationType.easeInOutBounce)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInOutBounce);
            }
            else if (animationReverse == animationType.easeInOutCirc)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInOutCirc);
            }
            else if (animationReverse == animationType.easeInOutCubic)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInOutCubic);
            }
            else if (animationReverse == animationType.easeInOutElastic)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInOutElastic);
            }
            else if (animationReverse == animationType.easeInOutExpo)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInOutExpo);
            }
            else if (animationReverse == animationType.easeInOutQuad)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInOutQuad);
            }
            else if (animationReverse == animationType.easeInOutQuart)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInOutQuart);
            }
            else if (animationReverse == animationType.easeInOutQuint)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInOutQuint);
            }
            else if (animationReverse == animationType.easeInOutSine)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInOutSine);
            }
            else if (animationReverse == animationType.easeInQuad)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInQuad);
            }
            else if (animationReverse == animationType.easeInQuart)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInQuart);
            }
            else if (animationReverse == animationType.easeInQuint)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInQuint);
            }
            else if (animationReverse == animationType.easeInSine)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeInSine);
            }
            else if (animationReverse == animationType.easeOutBack)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeOutBack);
            }
            else if (animationReverse == animationType.easeOutBounce)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeOutBounce);
            }
            else if (animationReverse == animationType.easeOutCirc)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeOutCirc);
            }
            else if (animationReverse == animationType.easeOutCubic)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeOutCubic);
            }
            else if (animationReverse == animationType.easeOutElastic)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeOutElastic);
            }
            else if (animationReverse == animationType.easeOutExpo)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeOutExpo);
            }
            else if (animationReverse == animationType.easeOutQuad)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeOutQuad);
            }
            else if (animationReverse == animationType.easeOutQuart)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeOutQuart);
            }
            else if (animationReverse == animationType.easeOutQuint)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeOutQuint);
            }
            else if (animationReverse == animationType.easeOutSine)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeOutSine);
            }
            else if (animationReverse == animationType.easeShake)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeShake);
            }
            else if (animationReverse == animationType.easeSpring)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.easeSpring);
            }
            else if (animationReverse == animationType.linear)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.linear);
            }
            else if (animationReverse == animationType.notUsed)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.notUsed);
            }
            else if (animationReverse == animationType.once)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.once);
            }
            else if (animationReverse == animationType.pingPong)
            {
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.pingPong);
            }
            else if (animationReverse == animationType.punch)
            {
                // punch is the last branch; if animationReverse held a value outside the declared
                // members, the method would end here with STATE already set to the reverse
                // direction but no tween started.
                LeanTween.move(but.image.rectTransform, startPos, time).setDelay(delay).setEase(LeanTweenType.punch);
            }
        }
    }

}
