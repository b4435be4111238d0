/*
 * Advances StarterKit's doFlag from flagNo to flagNo + 1 once the hero targets this object, after
 * finding StarterKit, Player and GUI by tag, retrying each frame.
 */
using UnityEngine;

public class TargetCheck : MonoBehaviour {
	
	GameObject starterRoot;
	StarterKit starterKit;

	GameObject rootObject;
	// 攻撃対象選択
	HeroController heroController;
	GUI_Menu gui_menu;
	GameObject mainGUI;
	
	public int flagNo;
	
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
		
		// 狙ってるターゲットがこれだったら会話を進める
		
		//現在のターゲットが自分だったら
		if(heroController.target == null) { return; }
		// Instance IDs are compared with this GameObject's, and only while doFlag equals flagNo,
		// so this advances the step at most once.
		if(heroController.target.GetInstanceID() == this.gameObject.GetInstanceID() && starterKit.doFlag == flagNo) {
			starterKit.doFlag = flagNo + 1;
		}
	}
}
