/*
 * Runs a scripted tutorial as numbered dialogue pages. On each GUI pass it draws a portrait, a
 * text box, the page's text and sometimes a pointer arrow. The value of dialog picks the page.
 * MouseClick, which every page except the last calls, moves to the next page on a left click, with
 * a short cooldown. Some pages also set screen names and flags on the tutMenu found in Awake, so
 * the scene must contain a tutMenu before page 7 is reached.
 */
using UnityEngine;

[System.Serializable]
public class TutorialShop : MonoBehaviour 
{
	/// <summary>
	/// All GUI coordinates are laid out for a screen 800 pixels high and scaled by Screen.height
	/// divided by this value. For example, at 1080 pixels high the scale is 1.35, so the portrait
	/// at x=850 is drawn at x=1147.5.
	/// </summary>
	public float nativeVerticalResolution = 800;
	/// <summary>
	/// Index of the page being shown, 0 to 25. Because it is public, the Inspector value sets the
	/// starting page. Values outside 0 to 25 match no case, so nothing is drawn and nothing can
	/// advance.
	/// </summary>
	public int dialog =0;
	/// <summary>
	/// Minimum number of seconds between two page advances.
	/// </summary>
	private float dialogRate = 0.1f;
	/// <summary>
	/// Time.time before which a click is ignored. It starts at 0, so the first click always counts.
	/// </summary>
	private float nextDialog = 0 ;
	
	/// <summary>
	/// Target of the flag and screen writes made from page 7 onward. It is looked up once and never
	/// refreshed.
	/// </summary>
	private tutMenu menu;
	
	/// <summary>
	/// Style used for every dialogue text label. Portrait, box and arrow labels are drawn without
	/// it.
	/// </summary>
	public GUIStyle myStyle;
	
	/// <summary>
	/// Portrait textures. Each page picks one and draws it at (850,300).
	/// </summary>
	public Texture2D colinNormal;
	public Texture2D colinPointing;
	public Texture2D colinScared;
	
	/// <summary>
	/// Arrow textures. Pages that point at a menu element draw one at a position chosen for that
	/// page.
	/// </summary>
	public Texture2D mouseLeft;
	public Texture2D mouseRight;
	public Texture2D mouseUp;
	public Texture2D mouseDown;
	
	/// <summary>
	/// Text box backgrounds. Background 1 is drawn lower, at y=380, on the shop and status pages.
	/// Background 2 is drawn at y=230, and at the top on page 20.
	/// </summary>
	public Texture2D dialogBackground1;
	public Texture2D dialogBackground2;
	
	public void Awake()
	{
		// Looks up one active tutMenu in the scene. If there is none, menu stays null and the
		// first page that touches it throws.
		menu = (tutMenu) FindObjectOfType(typeof(tutMenu));
	}
	public void Update()
	{	
		// Set on every frame, so the cursor is locked again even if something else releases it.
		Screen.lockCursor = true;
	}
	public void OnGUI ()
	{
		
		// A uniform scale with no translation or rotation. Every Rect below is in 800-high space,
		// and horizontal positions scale by the same height ratio, not by screen width.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(Screen.height/nativeVerticalResolution,Screen.height/nativeVerticalResolution,1));
		
		// OnGUI can run several times per frame, once per GUI event. The menu writes and play
		// calls inside a case therefore repeat on every pass while that page is showing, not just
		// once when the page is entered.
		switch(dialog)
		{
			// introduction
			case 0:
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(370,250,500,400),"Hi, Lucy! I'm the dean of\nthis school! I'm here to\nintroduce about our\nschool.\nPlease follow me!",myStyle);
				// The advance happens only after this page has been drawn in this pass. The new
				// page is drawn on the next OnGUI call.
				MouseClick();
				break;
				
			case 1:
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(370,250,500,400),"Ah! Please don't tell me\nyou're having problems\nwith your students?\nThe department\nassured me.",myStyle);
				MouseClick();
				break;
				
			case 2:
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(370,250,500,400),"Oh - fine. I suppose\nit can't hurt to show\nyou the ropes, as it\nwere. You could say\nthis school... deviates\nfrom the norm.",myStyle);
				MouseClick();
				break;
				
			case 3:
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(370,250,500,400),"So! This is your\nfully-automated base\nof operations - very\nnicely put together,\ndon't you think?",myStyle);
				MouseClick();
				break;
				
			case 4:
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(370,250,500,400),"Here you can see the\nclasses you have\ntaught, and those you\nhave yet to teach. ",myStyle);
				// Pointer for the class list, shown only while this page is up.
				GUI.Label(new Rect(300,103,mouseLeft.width,mouseLeft.height),mouseLeft);
	
				MouseClick();
				break;
				
			case 5:
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(370,250,500,400),"To review a class, or\nproceed with your\nday's teaching duties,\nselect a class from the\nlist, and then click\n'GAME START'.",myStyle);
				GUI.Label(new Rect(560,615,mouseRight.width,mouseRight.height),mouseRight);
				MouseClick();
				break;
				
			// shop menu
			case 6:
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(370,250,500,400),"For now, we will\nleave classes aside;\nI will show you our\nSkills Shop.",myStyle);
				
				MouseClick();
				break;
				
			case 7:
				// From here on the tutorial runs on the shop screen. The lower box at y=380 keeps
				// the text clear of the upper part of the screen.
				menu.guiStatus="Shop";
				menu.playShopOnce();
				GUI.Label(new Rect(850, 300,colinScared.width,colinScared.height),colinScared);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"Now I'm not saying\ncorporal punishment\nis condoned by the\ndepartment, but they\ncertainly look the\nother way here.",myStyle);
				
				MouseClick();
				break;
				
			case 8:
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"If you'd direct your\ngaze to the bottom of\nthe menu, you may\nsee a 'POINTS' counter.\nIt's just a reward\nsystem for you.",myStyle);
				GUI.Label(new Rect(220,640,mouseDown.width,mouseDown.height),mouseDown);
				MouseClick();
				break;
				
			case 9:
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"With the points, you\nmay purchase varieties\nof skills and items\nthat are useful when\ndealing with - ahem -\ndifficult students.",myStyle);
				GUI.Label(new Rect(220,640,mouseDown.width,mouseDown.height),mouseDown);		
				MouseClick();
				break;
				
			case 10:
				// Turned on for this page only. Page 11 turns it off again, while the other flags
				// set on later pages are never cleared here.
				menu.isPoint=true;
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"The price of each skill\nis visible. These points\nwill be deducted when\nyou purchase a\ncertain skill.",myStyle);
				GUI.Label(new Rect(360,103,mouseRight.width,mouseRight.height),mouseRight);	
				MouseClick();
				break;
				
			case 11:
				menu.isPoint=false;
				// isDetail is set on this page, and page 12 then sets isDetailClick. Reaching page
				// 12 therefore needs the detail state already in place.
				menu.isDetail = true;
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"Each skill has a\ndescription that may\nbe accessed by\nclicking on the\ncorresponding\n'DETAILS' button.",myStyle);
				GUI.Label(new Rect(550,55,mouseDown.width,mouseDown.height),mouseDown);	
				MouseClick();
				break;
				
			case 12:
				// The description shown on this page depends on tutMenu acting on this flag. This
				// script only sets it.
				menu.isDetailClick = true;
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"Here is the description\nof your selected skill.",myStyle);
				GUI.Label(new Rect(160,350,mouseDown.width,mouseDown.height),mouseDown);	
				MouseClick();
				break;
			
			case 13:
				// The same pairing as isDetail and isDetailClick. The buy control is enabled on
				// this page and its click is set on page 14.
				menu.isBuy = true;
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"And you may\npurchase the skill\nwith the 'BUY' button\nto the right.",myStyle);
				GUI.Label(new Rect(740,103,mouseLeft.width,mouseLeft.height),mouseLeft);	
				MouseClick();
				break;
			
			case 14:
				menu.isBuyClick = true;
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				// The sentence deliberately runs on into page 15's text. Both pages must stay in
				// sequence if pages are added or removed.
				GUI.Label(new Rect(370,400,500,400),"You will notice once\nskills are purchased,\ntheir corresponding\noptions are no\nlonger available. Your\npoint balance also",myStyle);
				GUI.Label(new Rect(220,640,mouseDown.width,mouseDown.height),mouseDown);	
				MouseClick();
				break;
				
			case 15:
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"decreases, according\nto the amount you\nhave spent, of course,\nas a teacher of\nmathematics, you\nshould know that!",myStyle);
				GUI.Label(new Rect(220,640,mouseDown.width,mouseDown.height),mouseDown);				
				MouseClick();
				break;
				
			// status
			case 16:
				// Switches the menu to the status screen. Like the other screen switches, it is
				// reasserted on every pass while this page shows.
				menu.guiStatus="Status";
				menu.playStatusOnce();
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"Once skills have been\npurchased, they are\ntransferred to your\npersonal status\nscreen to suit your\nevery need.",myStyle);

				MouseClick();
				break;
				
			case 17:
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"The four slots list\nyour currently\nequipped skills -\nsadly, the department\nwas quite adamant\nabout that limit.",myStyle);
				MouseClick();
				break;
				
			case 18:
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"Chalk Throwing is\nthe fundamental\nskill; it'd be a crime to\ntake that away from\nyou. You are thus left\nwith three slots.",myStyle);
				GUI.Label(new Rect(350,140,mouseLeft.width,mouseLeft.height),mouseLeft);
				MouseClick();
				break;
				
			case 19:
				// Flags the slot area so the menu can show it before page 20 picks a slot.
				menu.isSlot = true;
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"To equip or change\na skill, click on an\nempty slot, or the slot\nyou wish to change.",myStyle);
				GUI.Label(new Rect(350,190,mouseLeft.width,mouseLeft.height),mouseLeft);
				MouseClick();
				break;
				
			case 20:
				// Forces slot 1 as the selected slot, and page 21 then sets the equip click. The
				// equip step always applies to that slot.
				menu.selectedSkillSlot = 1;
				menu.isEquip = true;
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				// Only this page moves the box to the top, at (375,20) with text at (400,40). The
				// lower part of the screen stays visible for the equip list and the arrow at
				// y=390.
				GUI.Label(new Rect(375, 20 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(400,40,500,400),"You should now see\na list of skills you\nhave purchased. To\nequip a skill to the\nselected slot,\nclick 'EQUIP'.",myStyle);
				GUI.Label(new Rect(550,390,mouseRight.width,mouseRight.height),mouseRight);
				MouseClick();
				break;
				
			case 21:
				menu.isEquipClick = true;
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 380 ,dialogBackground1.width,dialogBackground1.height),dialogBackground1);
				GUI.Label(new Rect(370,400,500,400),"And there you go -\nthe skill is equipped\nand ready for use.",myStyle);
				GUI.Label(new Rect(350,190,mouseLeft.width,mouseLeft.height),mouseLeft);
				MouseClick();
				break;
			
			// report
			case 22:
				menu.guiStatus = "Report";
				menu.playReportOnce();
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				// This text continues on page 23, in the same way as pages 14 and 15.
				GUI.Label(new Rect(370,250,500,400),"I've also provided you\nwith dossiers on some\nof the, shall we say,\nmore exuberant\nstudents. They are all\navailable in the",myStyle);
				MouseClick();
				break;
				
			case 23:
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(370,250,500,400),"final menu, 'REPORT'.\nAny other relevant\ndata you come across\nwill be stored here.",myStyle);
				MouseClick();
				break;
				
			// game start
			case 24:
				// Returns to the main screen and sets isStart, and page 25 sets isStartClick. What
				// happens next is up to tutMenu.
				menu.guiStatus = "Main";
				menu.playMainOnce();
				menu.isStart = true;
				GUI.Label(new Rect(850, 300,colinNormal.width,colinNormal.height),colinNormal);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(370,250,500,400),"All that aside, it's\nnear time for class.\nI wish you the\nbest of luck!",myStyle);
				GUI.Label(new Rect(560,615,mouseRight.width,mouseRight.height),mouseRight);
				MouseClick();
				break;
				
			// The final page has no MouseClick call, so dialog stays at 25. The tutorial cannot
			// advance past "Loading...".
			case 25:
				menu.isStartClick = true;
				GUI.Label(new Rect(850, 300,colinPointing.width,colinPointing.height),colinPointing);
				GUI.Label(new Rect(345, 230 ,dialogBackground2.width,dialogBackground2.height),dialogBackground2);
				GUI.Label(new Rect(370,250,500,400),"Loading...",myStyle);
				break;
			
		}
	}
	/// <summary>
	/// Advances dialog by one when the Fire1 button goes down, but only once the cooldown has
	/// passed. Because OnGUI runs several times in a frame and GetButtonDown stays true for that
	/// whole frame, the cooldown stops a single click from skipping pages. Example: a click at
	/// Time.time 5.00 sets nextDialog to 5.10 and moves dialog from 3 to 4. The next pass in the
	/// same frame checks 5.00 &gt; 5.10, gets false, and leaves dialog at 4.
	/// </summary>
	public void MouseClick()
	{
		if(Input.GetButtonDown("Fire1") && Time.time > nextDialog)
		{
			// This must be set before the next OnGUI pass in the same frame, because that pass
			// compares the same Time.time against it.
			nextDialog = Time.time + dialogRate;
			dialog++;
		}
	}
	public void Main(){}
	
}
