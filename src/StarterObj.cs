/*
 * Marks one tutorial step as a trigger zone. Update enables cld while StarterKit's doFlag equals
 * flagNo. The player entering it then stops moving, sees Comment or CommentEng by language, and
 * doFlag advances to flagNo + 1. With a flagNo of -1, the zone fires at any step and never
 * advances it.
 */
using UnityEngine;

public class StarterObj : MonoBehaviour {
	
	GameObject starterRoot;
	StarterKit starterKit;

	GameObject rootObject;
	HeroController heroController;
	GUI_Menu gui_menu;
	GameObject mainGUI;
	
	public Collider cld;
	public int flagNo;
	public string Comment = string.Empty;
	public string CommentEng = string.Empty;
	
	private bool DispDoing = false;
	
	void Start () {
	}
	
	void Update () {
		if(starterRoot == null) {
			starterRoot = GameObject.FindWithTag("StarterKit");
			if(starterRoot == null) {
				return;
			}
			starterKit = starterRoot.GetComponent<StarterKit>();
		}
		
		if(rootObject == null) {
			rootObject = GameObject.FindWithTag("Player");
			if(rootObject == null) {
				return;
			}
			heroController = rootObject.GetComponent<HeroController>();
		}
		
		if(mainGUI == null) {
			mainGUI = GameObject.FindWithTag("GUI");
			if(mainGUI == null) {
				return;
			}
			gui_menu = mainGUI.GetComponent<GUI_Menu>();
		}
		
		// This reasserts the comment window every frame until TimeDown clears DispDoing, two
		// seconds after a trigger.
		if(DispDoing == true) {
			gui_menu.commentWinDisp = true;
		}

		if(starterKit.doFlag != flagNo) {
			return;
		}
		
		if(cld != null) {
			cld.enabled = true;
		}
	}
	
	void TimeDown() {
		DispDoing = false;
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.tag != "Player") {
			return;
		}
		if(flagNo != -1) {
			if(starterKit.doFlag != flagNo) {
				return;
			}
		}
		
		heroController.ResetMove();
		
		// An empty Comment shows nothing and leaves doFlag unchanged.
		if(Comment != string.Empty) {
			if(heroController.lang == 1) {
				gui_menu.commentStr = Comment;
			}
			else {
				gui_menu.commentStr = CommentEng;
			}
			DispDoing = true;
			gui_menu.commentWinDisp = true;
			if(flagNo != -1) {
				starterKit.doFlag = flagNo + 1;
			}
			Invoker.InvokeDelayed(TimeDown, 2.0f);
		}
	}
}
