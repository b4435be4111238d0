/*
 * Works like a trigger-timed countdown. While the player stays inside the trigger, depopTimer runs
 * down and pauses when the player leaves. Once it falls below zero, the language-chosen comment is
 * shown and the render object is activated. flgFinish then makes every later Update return at
 * once, so the object stays in the scene and fires only once.
 */
using UnityEngine;

public class TimePop : MonoBehaviour {
	
	public GameObject render;
	public string comment = string.Empty;
	public string commentEng = string.Empty;
	
	public float depopTimer;
	private bool doing;

	private GameObject rootObject;

	private GameObject mainGUI;
	private HeroController heroController;
	private GUI_Menu gui_menu;

	private bool flgFinish = false;
	
	void Update () {
		if(flgFinish) return;

		if(mainGUI == null){
			mainGUI = GameObject.FindWithTag("GUI");
			gui_menu = mainGUI.GetComponent<GUI_Menu>();
		}
		
		if(rootObject == null){
			rootObject = GameObject.FindWithTag("Player");
			heroController = rootObject.GetComponent<HeroController>();
		}

		if(doing){
			depopTimer -= Time.deltaTime;
			
			if(depopTimer < 0){
				//表示するコメントがあれば表示
				if(comment != string.Empty){
					if(heroController.lang == 1){
						gui_menu.commentStr = comment;
					}else{
						gui_menu.commentStr = commentEng;
					}
					gui_menu.commentWinDisp = true;
				}
					
				// render is switched on regardless of whether a comment was shown.
				render.SetActive(true);

				flgFinish = true;
				return;
			}
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			doing = true;
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.tag == "Player"){
			doing = false;
		}
	}
}
