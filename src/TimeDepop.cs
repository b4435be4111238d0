/*
 * Counts depopTimer down only while the player is inside this trigger. Leaving the trigger pauses
 * the countdown without resetting it. When the timer drops below zero, the comment is shown
 * through GUI_Menu, in comment when HeroController.lang is 1 and in commentEng otherwise, and this
 * object is destroyed.
 */
using UnityEngine;

public class TimeDepop : MonoBehaviour {

	public string comment = string.Empty;
	public string commentEng = string.Empty;

	public float depopTimer;
	private bool doing;

	private GameObject rootObject;

	private GameObject mainGUI;
	private HeroController heroController;
	private GUI_Menu gui_menu;

	void Update () {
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

				Destroy(gameObject);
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
