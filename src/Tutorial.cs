/*
 * Runs the classroom tutorial as a chain of numbered steps: on every OnGUI pass, the dialog index
 * picks which portrait, speech box and hint arrows are drawn and which scene components are
 * switched on or off. A step moves on in one of three ways. mouseLeftClick advances on a debounced
 * left click. Some steps check game state or keys directly. The disableMouseClick coroutine
 * advances after one second, but only if the step before armed disableMouse. Awake must run first,
 * because it caches the components the steps read and write. The last step waits for the formula
 * to be finished, then marks the tutorial done once and calls Win.
 */
#pragma warning disable 168
#pragma warning disable 219

using System;
using UnityEngine;
[Serializable]
public class Tutorial : MonoBehaviour {
    /// <summary>
    /// Screen height the GUI layout is authored for. OnGUI scales every rect by Screen.height
    /// divided by this value, so on a 1080-pixel-high screen every coordinate is multiplied by 1.35
    /// and the portrait drawn at x 880 lands near x 1188.
    /// </summary>
    public float nativeVerticalResolution = 800f;
    /// <summary>
    /// Current step, read by the switch in OnGUI; this class only ever adds one to it. Because the
    /// field is public, a value set in the Inspector replaces the 0 initializer. A step that
    /// advances through disableMouseClick also needs the step before it to have set disableMouse,
    /// or it never moves on.
    /// </summary>
    public int dialog = 0;
    /// <summary>
    /// Minimum gap in seconds between two click-driven advances; mouseLeftClick keeps the next
    /// allowed time in nextDialog.
    /// </summary>
    private float dialogRate = 0.1f;
    private float nextDialog = 0f;
    /// <summary>
    /// Scene components found by type in Awake; a field whose type is absent from the scene stays
    /// null, and the first step that touches it throws.
    /// </summary>
    private tutLvlMngr lvlMngr;
    private tutNormalStu normalStu;
    private tutStuMode stuMode;
    private tutTeacher teacher;
    private FormulaChar formula;
    private tutFormulaInfo formulaInfo;
    private tutFatboy fat;
    /// <summary>
    /// myStyle draws the speech text. specialStyle draws key names on top of that text, in the same
    /// rect.
    /// </summary>
    public GUIStyle myStyle;
    public GUIStyle specialStyle;
    /// <summary>
    /// Colin portraits, always drawn at (880, 220); each step picks the normal, pointing or scared
    /// one.
    /// </summary>
    public Texture2D colinNormal;
    public Texture2D colinPointing;
    public Texture2D colinScared;
    /// <summary>
    /// Arrow textures drawn at fixed spots to point at parts of the screen named in the speech
    /// text.
    /// </summary>
    public Texture2D mouseLeft;
    public Texture2D mouseRight;
    public Texture2D mouseUp;
    public Texture2D mouseDown;
    public Texture2D dialogBackground1;
    public Texture2D dialogBackground2;
    /// <summary>
    /// Object found by the name Status(Clone); LoadScene sets the tutorial flags on its
    /// StatusScript.
    /// </summary>
    private GameObject gameStatus;
    /// <summary>
    /// Set by step 30 and cleared by the first LoadScene call. Step 31 keeps calling LoadScene on
    /// every pass, so this flag makes the finish run only once.
    /// </summary>
    private bool loadOnce;
    /// <summary>
    /// One-shot flag linking a step that sets it (4, 8, 12, 16, 24) to the step that follows, which
    /// starts disableMouseClick. Only the first coroutine that finds it true schedules an advance,
    /// so the many OnGUI passes of that next step add just one to dialog.
    /// </summary>
    private bool disableMouse = false;

    /// <summary>
    /// Caches the tutorial components before any GUI pass. It sets charAmountLimit to 0 so no
    /// formula characters are allowed until step 4 opens it, and flags the tutTeacher on the object
    /// named teacher as being in the tutorial.
    /// </summary>
    public void Awake() {
        lvlMngr = (tutLvlMngr)UnityEngine.Object.FindObjectOfType(typeof(tutLvlMngr));
        lvlMngr.charAmountLimit = 0;
        normalStu = (tutNormalStu)UnityEngine.Object.FindObjectOfType(typeof(tutNormalStu));
        stuMode = (tutStuMode)UnityEngine.Object.FindObjectOfType(typeof(tutStuMode));
        this.teacher = (tutTeacher)UnityEngine.Object.FindObjectOfType(typeof(tutTeacher));
        formula = (FormulaChar)UnityEngine.Object.FindObjectOfType(typeof(FormulaChar));
        formulaInfo = (tutFormulaInfo)UnityEngine.Object.FindObjectOfType(typeof(tutFormulaInfo));
        fat = (tutFatboy)UnityEngine.Object.FindObjectOfType(typeof(tutFatboy));
        ((tutTeacher)(UnityEngine.GameObject.Find("teacher").GetComponent(typeof(tutTeacher)))).isTut = true;
        gameStatus = UnityEngine.GameObject.Find("Status(Clone)");
    }
    public void OnGUI() {
        // Scales the whole GUI uniformly by the ratio of screen height to authored height.
        // Screen.height is an int, but dividing by the float field gives a float, so a 600-pixel
        // screen gives 0.75 rather than 0.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3((Screen.height / nativeVerticalResolution), (Screen.height / nativeVerticalResolution), 1));
        // Each case is one step. OnGUI runs several times per frame (at least a layout and a
        // repaint pass). Every statement in a case therefore repeats on each pass while that step
        // is current, including component toggles, coroutine starts and value writes.
        switch (dialog) {
        case 0: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Ah - hello! I'm Colin,\nprincipal of this house of\nhorrors. Welcome to your\nclassroom.", myStyle);
            // Steps that end this way advance through mouseLeftClick, which ignores further clicks
            // for dialogRate seconds. This stops the several GUI passes of one frame from skipping
            // a step.
            mouseLeftClick();
        }
            break;
        case 1: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinScared.width, colinScared.height), colinScared);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "I'm just here to run\nthrough a few guidelines\nbefore the students\nget...excitable.", myStyle);
            mouseLeftClick();
        }
            break;
        case 2: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "You can see a formula\nat the top of the board.\nThis formula must be\ntaught to the class \nsymbol-by-symbol\nbefore class is over.", myStyle);
            GUI.Label(new Rect(350, 60, mouseUp.width, mouseUp.height), mouseUp);
            GUI.Label(new Rect(40, 580, mouseDown.width, mouseDown.height), mouseDown);
            mouseLeftClick();
        }
            break;
        case 3: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Well, I think you'd better\nhave a try to understand\nhow to teach in our\nschool.", myStyle);
            mouseLeftClick();
        }
            break;
        // Hands-on step: the cursor is freed and up to 4 formula characters are allowed. The step
        // moves on without a click as soon as formulaInfo.total is 3 or less, immediately if it
        // already is. It also arms disableMouse for step 5.
        case 4: {
            Screen.lockCursor = false;
            disableMouse = true;
            lvlMngr.charAmountLimit = 4;
            if (!(formulaInfo.total > 3)) {
                ++dialog;
            }
            break;
        }
        case 5: {
            Screen.lockCursor = true;
            lvlMngr.charAmountLimit = 0;
            // Raises the bonus bar to at least 70 so the fire readout being described is visibly
            // filled: 40 becomes 70, while 85 stays 85.
            if (!(lvlMngr.bonusBar > 70)) {
                lvlMngr.bonusBar = 70;
            }
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "The fire readout is\naffected by your\ncombo number and\nwhen it fills, the reward\nsystem will be enabled.", myStyle);
            GUI.Label(new Rect(250, 60, mouseLeft.width, mouseLeft.height), mouseLeft);
            GUI.Label(new Rect(990, 5, mouseRight.width, mouseRight.height), mouseRight);
            // Shows the text for one second while clicks are ignored, then disableMouseClick moves
            // to step 6. Step 6 repeats the same text and waits for a click, so the message cannot
            // be clicked away during its first second. Steps 13/14, 17/18 and 25/26 use the same
            // pairing.
            StartCoroutine(disableMouseClick());
        }
            break;
        case 6: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "The fire readout is\naffected by your\ncombo number and\nwhen it fills, the reward\nsystem will be enabled.", myStyle);
            GUI.Label(new Rect(250, 60, mouseLeft.width, mouseLeft.height), mouseLeft);
            GUI.Label(new Rect(990, 5, mouseRight.width, mouseRight.height), mouseRight);
            mouseLeftClick();
        }
            break;
        case 7: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "There are four different\nrewards. When the fire\nfills, you can press\nASDF to trigger.", myStyle);
            GUI.Label(new Rect(290, 470, mouseLeft.width, mouseLeft.height), mouseLeft);
            mouseLeftClick();
        }
            break;
        case 8: {
            Screen.lockCursor = true;
            disableMouse = true;
            // Pins the bar at maxBonus on every pass for as long as it is nonzero, so the player
            // stays on fire during this step; a bar that is already 0 is left empty.
            if (lvlMngr.bonusBar != 0) {
                lvlMngr.bonusBar = lvlMngr.maxBonus;
            }
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Now you are on fire, try\nto trigger one reward.\n(Press              or   )", myStyle);
            // Drawn in the same rect as the main text; the leading newlines and spaces place the
            // key names in the gaps left blank in the myStyle string. Editing either string means
            // realigning the other. Steps 12, 16, 19, 22 and 28 use the same overlay.
            GUI.Label(new Rect(445, 360, 500, 400), "\n\n            A, S, D     F", specialStyle);
            // GetKey tests whether a key is held, so holding any of A, S, D or F during a GUI pass
            // moves on to step 9.
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.F)) {
                ++dialog;
            }
            break;
        }
        // Blank pause with no portrait or text. It ends only through the one-second
        // disableMouseClick wait armed by step 8, then step 10 shows.
        case 9: {
            Screen.lockCursor = true;
            StartCoroutine(disableMouseClick());
        }
            break;
        case 10: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "These rewards are\nalways helpful. Make\ngood use of them!", myStyle);
            mouseLeftClick();
        }
            break;
        case 11: {
            Screen.lockCursor = true;
            lvlMngr.charAmountLimit = 0;
            // Both calls repeat on every GUI pass while this step is current, so GetSleep is
            // started as a new coroutine on normalStu on each pass.
            normalStu.StartCoroutine(normalStu.GetSleep());
            stuMode.initialMode();
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "During the class, the\nstudent will sleep or\nplay games. And when\nthe readout fills, they\nwill start to attck you!", myStyle);
            GUI.Label(new Rect(250, 260, mouseLeft.width, mouseLeft.height), mouseLeft);
            mouseLeftClick();
        }
            break;
        // Makes the student angry through the tutStuMode found under the object named fatboy, a
        // lookup separate from the cached stuMode field. Holding space moves on to step 13.
        case 12: {
            Screen.lockCursor = true;
            disableMouse = true;
            ((tutStuMode)UnityEngine.GameObject.Find("fatboy").GetComponentInChildren(typeof(tutStuMode))).isAngry = true;
            ((tutStuMode)UnityEngine.GameObject.Find("fatboy").GetComponentInChildren(typeof(tutStuMode))).angryFace = true;
            GUI.Label(new Rect(880, 220, colinScared.width, colinScared.height), colinScared);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Ah! Watch out, your\nstudents have become\naggressive - press\n             to turn around\nand face them!", myStyle);
            GUI.Label(new Rect(445, 360, 500, 400), "\n\n\nSPACE", specialStyle);
            if (Input.GetKey("space")) {
                ++dialog;
            }
            break;
        }
        // Switches from the blackboard view to the first-person teacher view. The teacher camera,
        // skill GUI, crosshair, FPS and cursor-lock displays go on, the mini camera and bonus GUI
        // go off, and the blackboard controlSpeed is set to 0. Step 29 undoes each of these
        // toggles.
        case 13: {
            Screen.lockCursor = true;
            ((MouseLook)(UnityEngine.GameObject.Find("teacher").GetComponent("MouseLook"))).enabled = true;
            ((skillGUI)(UnityEngine.GameObject.Find("teacher").GetComponent("skillGUI"))).enabled = true;
            ((tutBonusGUI)(UnityEngine.GameObject.Find("teacher").GetComponent("tutBonusGUI"))).enabled = false;
            ((UnityEngine.Camera)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(UnityEngine.Camera)))).enabled = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).enabled = true;
            ((UnityEngine.Camera)(UnityEngine.GameObject.Find("miniCamera").GetComponent(typeof(UnityEngine.Camera)))).enabled = false;
            ((tutLvlMngr)(UnityEngine.GameObject.Find("blackboard").GetComponent(typeof(tutLvlMngr)))).controlSpeed = 0;
            ((GUITexture)(UnityEngine.GameObject.Find("Crosshair").GetComponent(typeof(GUITexture)))).enabled = true;
            ((HideCrosshairWhenPaused)(UnityEngine.GameObject.Find("Crosshair").GetComponent("HideCrosshairWhenPaused"))).enabled = true;
            ((GUIText)(UnityEngine.GameObject.Find("FPS").GetComponent(typeof(GUIText)))).enabled = true;
            ((FPSCounter)(UnityEngine.GameObject.Find("FPS").GetComponent("FPSCounter"))).enabled = true;
            ((GUIText)(UnityEngine.GameObject.Find("LockCursor").GetComponent(typeof(GUIText)))).enabled = true;
            ((lockCursor)(UnityEngine.GameObject.Find("LockCursor").GetComponent("lockCursor"))).enabled = true;
            ((MouseLook)(UnityEngine.GameObject.Find("teacher").GetComponent("MouseLook"))).enabled = false;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).enabled = false;
            // MouseLook and changeWeapon are switched on and then off again within the same pass.
            // The net effect is that the view changes, but looking and using skills stay frozen
            // while Colin speaks.
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Hi there, this is the\nclassroom. I'm hoping\nit is all you expected?", myStyle);
            // Timed advance armed by step 12; step 14 then repeats this text and waits for a
            // click.
            StartCoroutine(disableMouseClick());
        }
            break;
        case 14: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Hi there, this is the\nclassroom. I'm hoping\nit is all you expected?", myStyle);
            mouseLeftClick();
        }
            break;
        case 15: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Look! A student is\nsleeping. His little yellow\nface icon shows that\nhe is not listening to\nyou.", myStyle);
            mouseLeftClick();
        }
            break;
        case 16: {
            Screen.lockCursor = true;
            disableMouse = true;
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Wake the layabout up!\nThrow a piece of chalk\nat him! (Simply aim and\nclick\n               )", myStyle);
            GUI.Label(new Rect(445, 360, 500, 400), "\n\n\n        LEFT MOUSE\nBUTTON", specialStyle);
            mouseLeftClick();
        }
            break;
        // Lets the player aim and throw chalk at the sleeping student: looking and the weapon are
        // on, with switching and blocking barred. Nothing advances while normalStu.sleeping is
        // true. Once it turns false, control is frozen, both bars are lifted and the success text
        // shows. The wait armed by step 16 then moves on to step 18 one second later.
        case 17: {
            Screen.lockCursor = true;
            ((MouseLook)(UnityEngine.GameObject.Find("teacher").GetComponent("MouseLook"))).enabled = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).enabled = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noSwitch = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noBlock = true;
            if (!normalStu.sleeping) {
                ((MouseLook)(UnityEngine.GameObject.Find("teacher").GetComponent("MouseLook"))).enabled = false;
                ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).enabled = false;
                ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noSwitch = false;
                ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noBlock = false;
                GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
                GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
                GUI.Label(new Rect(445, 360, 500, 400), "Good job!\nThat's got him behaving!", myStyle);
                StartCoroutine(disableMouseClick());
            }
        }
        
        break;
        case 18: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Good job!\nThat's got him behaving!", myStyle);
            mouseLeftClick();
        }
            break;
        case 19: {
            Screen.lockCursor = true;
            // Sets attackOnce on the fat student on every pass of this step, before step 20 starts
            // his attack.
            fat.attackOnce = true;
            GUI.Label(new Rect(880, 220, colinScared.width, colinScared.height), colinScared);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Ouch! Recognise the\nbig one? He looks ready\nto throw things. Prepare to\ndefend yourself! (Click\n                                         )", myStyle);
            GUI.Label(new Rect(445, 360, 500, 400), "\n\n\n\nRIGHT MOUSE BUTTON", specialStyle);
            mouseLeftClick();
        }
            break;
        // Blocking practice: looking and the weapon are on, with shooting and switching barred.
        // The fat student's Attack coroutine is started on each GUI pass. The step advances once
        // the teacher's blockAnimation reports successBlock. Blocking is possible because step 17
        // cleared noBlock when the student woke.
        case 20: {
            Screen.lockCursor = true;
            ((MouseLook)(UnityEngine.GameObject.Find("teacher").GetComponent("MouseLook"))).enabled = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).enabled = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noShoot = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noSwitch = true;
            fat.StartCoroutine(fat.Attack());
            if (((UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(blockAnimation))) as blockAnimation).successBlock) {
                ++dialog;
            }
            break;
        }
        case 21: {
            Screen.lockCursor = true;
            ((MouseLook)(UnityEngine.GameObject.Find("teacher").GetComponent("MouseLook"))).enabled = false;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noBlock = true;
            // Sends the fat student back to idle and sets noBlock again. changeWeapon stays
            // enabled, but switching is still barred from step 20 until step 22 lifts that bar.
            fat.Idle();
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Cool! Here is a list\nof your skills, with\nthe currently selected\nskill highlighted. You\ncan press ASDF to\nswitch your skills.", myStyle);
            GUI.Label(new Rect(250, 470, mouseLeft.width, mouseLeft.height), mouseLeft);
            mouseLeftClick();
        }
            break;
        case 22: {
            Screen.lockCursor = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noSwitch = false;
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Now try to switch\nto your second skill!\n(Press    )", myStyle);
            GUI.Label(new Rect(445, 360, 500, 400), "\n\n           S", specialStyle);
            // Advances only when selectedWeapon is exactly 4; any other selection keeps this step
            // waiting.
            if ((((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).selectedWeapon == 4)) {
                ++dialog;
            }
            break;
        }
        case 23: {
            Screen.lockCursor = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).enabled = false;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noSwitch = true;
            // Writes 80 to the fat student's hitPoints on every pass, so he enters step 24 with
            // that value whatever happened earlier.
            fat.hitPoints = 80;
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Excellent! Why don't you\ntest out that new skill -\nteach the pudgy one a\nlesson! (Be aware that\nskills other than Chalk\nThrowing costs SP!)", myStyle);
            mouseLeftClick();
        }
            break;
        // Free combat: arms disableMouse for step 25 and turns looking and shooting back on, then
        // waits for fat.die. The fatboy's angry flags are cleared in the same pass that advances,
        // so he is calm from step 25 on.
        case 24: {
            Screen.lockCursor = true;
            disableMouse = true;
            ((MouseLook)(UnityEngine.GameObject.Find("teacher").GetComponent("MouseLook"))).enabled = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).enabled = true;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noShoot = false;
            if (fat.die) {
                ((tutStuMode)(UnityEngine.GameObject.Find("fatboy").GetComponentInChildren(typeof(tutStuMode)))).isAngry = false;
                ((tutStuMode)(UnityEngine.GameObject.Find("fatboy").GetComponentInChildren(typeof(tutStuMode)))).angryFace = false;
                ++dialog;
            }
            break;
        }
        // Closes the formula again and freezes looking, the weapon and shooting before the timed
        // advance armed by step 24; step 26 repeats the text for a click.
        case 25: {
            Screen.lockCursor = true;
            lvlMngr.charAmountLimit = 0;
            ((MouseLook)(UnityEngine.GameObject.Find("teacher").GetComponent("MouseLook"))).enabled = false;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).enabled = false;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).noShoot = true;
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Nicely done! Now that\nthey're well-behaved -\nnote the green face icons -\nyou're safe for a while.", myStyle);
            StartCoroutine(disableMouseClick());
        }
            break;
        case 26: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Nicely done! Now that\nthey're well-behaved -\nnote the green face icons -\nyou're safe for a while.", myStyle);
            mouseLeftClick();
        }
            break;
        case 27: {
            Screen.lockCursor = true;
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "Take note that students\nwith red face icons are\naggressive. Aggression can\nspread amongst the class\nif there is even a single\naggressive student.", myStyle);
            mouseLeftClick();
        }
            break;
        case 28: {
            Screen.lockCursor = true;
            lvlMngr.charAmountLimit = 0;
            GUI.Label(new Rect(880, 220, colinPointing.width, colinPointing.height), colinPointing);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "So make sure all students\nhave green icons before\nturning back to blackboard,\nyou'll thank me later!\n(Press             to turn back)", myStyle);
            GUI.Label(new Rect(445, 360, 500, 400), "\n\n\n\n           SPACE", specialStyle);
            // Holding space moves on to step 29, which restores the blackboard view.
            if (Input.GetKey("space")) {
                ++dialog;
            }
            break;
        }
        // Undoes step 13. The mini camera goes back on and controlSpeed returns to 1. The teacher
        // camera, skill GUI, weapon, crosshair, FPS and cursor-lock displays go off, and the bonus
        // GUI comes back on.
        case 29: {
            Screen.lockCursor = true;
            ((MouseLook)(UnityEngine.GameObject.Find("teacher").GetComponent("MouseLook"))).enabled = false;
            ((skillGUI)(UnityEngine.GameObject.Find("teacher").GetComponent("skillGUI"))).enabled = false;
            ((tutBonusGUI)(UnityEngine.GameObject.Find("teacher").GetComponent("tutBonusGUI"))).enabled = true;
            ((Camera)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(Camera)))).enabled = false;
            ((changeWeapon)(UnityEngine.GameObject.Find("teacher").GetComponentInChildren(typeof(changeWeapon)))).enabled = false;
            ((UnityEngine.Camera)(UnityEngine.GameObject.Find("miniCamera").GetComponent(typeof(UnityEngine.Camera)))).enabled = true;
            // Resets the mini camera to the startPos and startRot held by its miniCamera
            // component, so the blackboard view reopens at that pose; both writes repeat on each
            // pass of this step.
            UnityEngine.GameObject.Find("miniCamera").transform.position = ((miniCamera)(UnityEngine.GameObject.Find("miniCamera").GetComponent(typeof(miniCamera)))).startPos;
            UnityEngine.GameObject.Find("miniCamera").transform.rotation = ((miniCamera)(UnityEngine.GameObject.Find("miniCamera").GetComponent(typeof(miniCamera)))).startRot;
            ((tutLvlMngr)(UnityEngine.GameObject.Find("blackboard").GetComponent(typeof(tutLvlMngr)))).controlSpeed = 1;
            ((GUITexture)(UnityEngine.GameObject.Find("Crosshair").GetComponent(typeof(GUITexture)))).enabled = false;
            ((HideCrosshairWhenPaused)(UnityEngine.GameObject.Find("Crosshair").GetComponent("HideCrosshairWhenPaused"))).enabled = false;
            ((GUIText)(UnityEngine.GameObject.Find("FPS").GetComponent(typeof(GUIText)))).enabled = false;
            ((FPSCounter)(UnityEngine.GameObject.Find("FPS").GetComponent("FPSCounter"))).enabled = false;
            ((GUIText)(UnityEngine.GameObject.Find("LockCursor").GetComponent(typeof(GUIText)))).enabled = false;
            ((lockCursor)(UnityEngine.GameObject.Find("LockCursor").GetComponent("lockCursor"))).enabled = false;
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "The department has\nassured me you are\na fine teacher, with\na reputation for fixing\nany 'problems' that\nmay arise in the", myStyle);
            mouseLeftClick();
        }
            break;
        case 30: {
            Screen.lockCursor = true;
            // Arms the one-time finish that step 31 triggers through LoadScene.
            loadOnce = true;
            GUI.Label(new Rect(880, 220, colinNormal.width, colinNormal.height), colinNormal);
            GUI.Label(new Rect(405, 330, dialogBackground1.width, dialogBackground1.height), dialogBackground1);
            GUI.Label(new Rect(445, 360, 500, 400), "classroom. I dearly\nhope you live up to\nyour recommendation.\nGood Luck!\n(Complete the formula\nto finish this tutorial)", myStyle);
            mouseLeftClick();
        }
            break;
        // Final step: the cursor is freed and up to 8 formula characters are allowed, and
        // LoadScene runs when formulaInfo.total is 0 or less. dialog stays at 31 afterwards, so
        // this branch keeps running and calling LoadScene; loadOnce limits the finish to the first
        // call.
        case 31: {
            Screen.lockCursor = false;
            lvlMngr.charAmountLimit = 8;
            if (!(formulaInfo.total > 0)) {
                LoadScene();
            }
            break;
        }
        }
    }
    /// <summary>
    /// Advances one step on a left-button press. Time.time holds one value for a whole frame, so
    /// after the first advance sets nextDialog 0.1 s ahead, later GUI passes in that frame fail the
    /// check. For example, a click at 12.00 s moves dialog from 2 to 3 and blocks further clicks
    /// until after 12.10 s.
    /// </summary>
    public void mouseLeftClick() {
        if (Input.GetButtonDown("Fire1") && (Time.time > nextDialog)) {
            nextDialog = Time.time + dialogRate;
            ++dialog;
        }
    }
    /// <summary>
    /// Started from OnGUI on every pass of a timed step. Only the first run that finds disableMouse
    /// true clears it, waits one second and adds one to dialog; the other runs yield one frame and
    /// end. If the flag was never set, the step never advances.
    /// </summary>
    public System.Collections.IEnumerator disableMouseClick() {
        if (disableMouse) {
            disableMouse = false;
            yield return new WaitForSeconds(1);
            ++dialog;
        }
        yield return null;
    }
    /// <summary>
    /// Finishes the tutorial once: sets tutCompleted true and isTut false on the StatusScript of
    /// the Status(Clone) object, then calls Win on the level manager. Unless step 30 has set
    /// loadOnce, a call here does nothing.
    /// </summary>
    public void LoadScene() {
        if (loadOnce) {
            loadOnce = false;
            ((StatusScript)(gameStatus.GetComponent(typeof(StatusScript)))).tutCompleted = true;
            ((StatusScript)(gameStatus.GetComponent(typeof(StatusScript)))).isTut = false;
            lvlMngr.Win();
        }
    }
    public void Main() {}
}
