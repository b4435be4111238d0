/*
 * Runs a six-slot save selection screen built from PlayerPrefs keys suffixed with the slot number.
 * Update redraws every slot each frame once the "iGUI"-tagged object exists, but only after Start
 * has filled the 1-based button and label arrays that disp_pics indexes. A start click stores the
 * slot under "indexRootNo" and, after a short delay, opens character creation for an empty slot or
 * the saved scene for a filled one. A delete click opens a confirmation panel. OK erases that
 * slot's keys and reloads this screen. NG just hides the panel.
 */
using UnityEngine;
using iGUI;

public class iGUICode_SelectSave : MonoBehaviour
{
	[HideInInspector]
	public iGUIRoot root1;
	[HideInInspector]
	public iGUIImage StartButton1;
	[HideInInspector]
	public iGUIImage StartButton2;
	[HideInInspector]
	public iGUIImage StartButton3;
	[HideInInspector]
	public iGUIImage StartButton4;
	[HideInInspector]
	public iGUIImage StartButton5;
	[HideInInspector]
	public iGUIImage StartButton6;
	[HideInInspector]
	public iGUIImage DelButton1;
	[HideInInspector]
	public iGUIImage DelButton2;
	[HideInInspector]
	public iGUIImage DelButton3;
	[HideInInspector]
	public iGUIImage DelButton4;
	[HideInInspector]
	public iGUIImage DelButton5;
	[HideInInspector]
	public iGUIImage DelButton6;
	[HideInInspector]
	public iGUILabel Label1;
	[HideInInspector]
	public iGUILabel Label2;
	[HideInInspector]
	public iGUILabel Label3;
	[HideInInspector]
	public iGUILabel Label4;
	[HideInInspector]
	public iGUILabel Label5;
	[HideInInspector]
	public iGUILabel Label6;
	[HideInInspector]
	public iGUILabel LabelAsk;
	[HideInInspector]
	public iGUIPanel AskDel;
	[HideInInspector]
	public iGUIImage OKButton;
	[HideInInspector]
	public iGUIImage NGButton;
	/// <summary>
	/// Slot number 1–6 from the most recent start or delete click. OKButton_Click and LoadScene
	/// both read it, so a confirmed delete always targets the slot whose delete button was clicked
	/// last.
	/// </summary>
	private int indexRootNo;
	private GameObject mainObj;
	private int intLang;
	/// <summary>
	/// Set in Awake and returned by getInstance; if several components exist, the last one to wake
	/// is returned.
	/// </summary>
	private static iGUICode_SelectSave instance;
	[HideInInspector]
	private iGUIImage[] StartButtons = new iGUIImage[7];
	[HideInInspector]
	private iGUIImage[] DelButtons = new iGUIImage[7];
	[HideInInspector]
	private iGUILabel[] Labels = new iGUILabel[7];
	
	void Awake()
	{
		instance = this;
	}
	
	void Start ()
	{
		// The confirmation panel stays hidden until a delete button is clicked.
		AskDel.setEnabled(false);
		
		int  intFontSize;
		// Scales the label font from 20 at a 570-pixel-wide screen, truncated to int: a 1140-pixel
		// width gives 40, a 1000-pixel width gives 35.08, so 35. The question label gets double.
		intFontSize = (int)(20f * (Screen.width / 570f));
		Label1.style.fontSize = intFontSize;
		Label2.style.fontSize = intFontSize;
		Label3.style.fontSize = intFontSize;
		Label4.style.fontSize = intFontSize;
		Label5.style.fontSize = intFontSize;
		Label6.style.fontSize = intFontSize;
		LabelAsk.style.fontSize = intFontSize * 2;
		
		// 配列に格納
		StartButtons[1] = StartButton1;
		StartButtons[2] = StartButton2;
		StartButtons[3] = StartButton3;
		StartButtons[4] = StartButton4;
		StartButtons[5] = StartButton5;
		StartButtons[6] = StartButton6;
		
		DelButtons[1] = DelButton1;
		DelButtons[2] = DelButton2;
		DelButtons[3] = DelButton3;
		DelButtons[4] = DelButton4;
		DelButtons[5] = DelButton5;
		DelButtons[6] = DelButton6;
		
		Labels[1] = Label1;
		Labels[2] = Label2;
		Labels[3] = Label3;
		Labels[4] = Label4;
		Labels[5] = Label5;
		Labels[6] = Label6;
		
		// 言語選択
		intLang = PlayerPrefs.GetInt("Lang", 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The tag lookup repeats every frame until it succeeds, and nothing is drawn before then.
		if (mainObj == null) {
			mainObj = GameObject.FindWithTag("iGUI");
		}
		
		if (mainObj != null) {
			// 表示
			disp_pics ();
		}
		
		// Escキー押されたらタイトルへ
		if (Input.GetKey(KeyCode.Escape))
		{
			// The "Finish"-tagged object is destroyed before going back to the title, the same as
			// in Back_Click.
			GameObject objFinish = GameObject.FindWithTag("Finish");
			if( objFinish != null ) {
				Destroy(objFinish);
			}
			
			Application.LoadLevel("TitleScene");
		}
	}
	
	void disp_pics()
	{
		// A slot counts as filled only when "Enable Load[n]" is the string "True"; a missing key
		// reads as "False".
		for(int i=1; i<7; i++)
		{
			if (PlayerPrefs.GetString("Enable Load[" + i + "]", "False") == "True")
			{
				// ----------キャラ画像----------
				if (PlayerPrefs.GetInt("pSelect[" + i + "]", 1) == 0) {
					// A "pSelect" value of 0–9 picks the portrait pair, defaulting to 1 when
					// missing. A missing or "False" "Woman" value picks the male image. Any other
					// pSelect value leaves the button image as it was.
					if (PlayerPrefs.GetString("Woman[" + i + "]", "False") == "False") {
						StartButtons[i].image = PlayerPics.Instance.MAN_WAR;
					} else {
						StartButtons[i].image = PlayerPics.Instance.WOMAN_WAR;
					}
				} else if (PlayerPrefs.GetInt("pSelect[" + i + "]", 1) == 1) {
					if (PlayerPrefs.GetString("Woman[" + i + "]", "False") == "False") {
						StartButtons[i].image = PlayerPics.Instance.MAN_ASN;
					} else {
						StartButtons[i].image = PlayerPics.Instance.WOMAN_ASN;
					}
				} else if (PlayerPrefs.GetInt("pSelect[" + i + "]", 1) == 2) {
					if (PlayerPrefs.GetString("Woman[" + i + "]", "False") == "False") {
						StartButtons[i].image = PlayerPics.Instance.MAN_CLR;
					} else {
						StartButtons[i].image = PlayerPics.Instance.WOMAN_CLR;
					}
				} else if (PlayerPrefs.GetInt("pSelect[" + i + "]", 1) == 3) {
					if (PlayerPrefs.GetString("Woman[" + i + "]", "False") == "False") {
						StartButtons[i].image = PlayerPics.Instance.MAN_NEC;
					} else {
						StartButtons[i].image = PlayerPics.Instance.WOMAN_NEC;
					}
				} else if (PlayerPrefs.GetInt("pSelect[" + i + "]", 1) == 4) {
					if (PlayerPrefs.GetString("Woman[" + i + "]", "False") == "False") {
						StartButtons[i].image = PlayerPics.Instance.MAN_WIZ;
					} else {
						StartButtons[i].image = PlayerPics.Instance.WOMAN_WIZ;
					}
				} else if (PlayerPrefs.GetInt("pSelect[" + i + "]", 1) == 5) {
					if (PlayerPrefs.GetString("Woman[" + i + "]", "False") == "False") {
						StartButtons[i].image = PlayerPics.Instance.MAN_WLK;
					} else {
						StartButtons[i].image = PlayerPics.Instance.WOMAN_WLK;
					}
				} else if (PlayerPrefs.GetInt("pSelect[" + i + "]", 1) == 6) {
					if (PlayerPrefs.GetString("Woman[" + i + "]", "False") == "False") {
						StartButtons[i].image = PlayerPics.Instance.MAN_DRU;
					} else {
						StartButtons[i].image = PlayerPics.Instance.WOMAN_DRU;
					}
				} else if (PlayerPrefs.GetInt("pSelect[" + i + "]", 1) == 7) {
					if (PlayerPrefs.GetString("Woman[" + i + "]", "False") == "False") {
						StartButtons[i].image = PlayerPics.Instance.MAN_SHM;
					} else {
						StartButtons[i].image = PlayerPics.Instance.WOMAN_SHM;
					}
				} else if (PlayerPrefs.GetInt("pSelect[" + i + "]", 1) == 8) {
					if (PlayerPrefs.GetString("Woman[" + i + "]", "False") == "False") {
						StartButtons[i].image = PlayerPics.Instance.MAN_PAL;
					} else {
						StartButtons[i].image = PlayerPics.Instance.WOMAN_PAL;
					}
				} else if (PlayerPrefs.GetInt("pSelect[" + i + "]", 1) == 9) {
					if (PlayerPrefs.GetString("Woman[" + i + "]", "False") == "False") {
						StartButtons[i].image = PlayerPics.Instance.MAN_DK;
					} else {
						StartButtons[i].image = PlayerPics.Instance.WOMAN_DK;
					}
				}
				
				// 表示用ラベル
				if(intLang == 1 )
				{
					// With level 5 stored, the label reads "レベル5 " or "LEVEL:5 " followed by the
					// stored name. A missing level shows 1 and a missing name adds nothing after
					// the space.
					Labels[i].label.text = "レベル" + PlayerPrefs.GetInt("pLv[" + i + "]", 1) + " " + PlayerPrefs.GetString("pName[" + i + "]", "");
				}else {
					Labels[i].label.text = "LEVEL:" + PlayerPrefs.GetInt("pLv[" + i + "]", 1) + " " + PlayerPrefs.GetString("pName[" + i + "]", "");
				}
				// Labels are enabled only for filled slots. This method never disables a label, so
				// a label shows or hides for an empty slot as the scene was set up.
				Labels[i].setEnabled(true);
			} else {
				// Empty slots lose their delete button.
				DelButtons[i].setEnabled(false);
			}
		}
	}
	
	public static iGUICode_SelectSave getInstance() {
		return instance;
	}
	
	/// <summary>
	/// Each handler passes its fixed slot number; the caller argument is unused.
	/// </summary>
	public void StartButton1_Click(iGUIImage caller){
		StartButton_Click(1);
	}
	
	public void StartButton2_Click(iGUIImage caller){
		StartButton_Click(2);
	}
	
	public void StartButton3_Click(iGUIImage caller){
		StartButton_Click(3);
	}
	
	public void StartButton4_Click(iGUIImage caller){
		StartButton_Click(4);
	}
	
	public void StartButton5_Click(iGUIImage caller){
		StartButton_Click(5);
	}
	
	public void StartButton6_Click(iGUIImage caller){
		StartButton_Click(6);
	}
	
	/// <summary>
	/// The slot number and "Basyo[n]" = "Bind" are written before the branch, so both target scenes
	/// can read them. A missing "Enable Load" key is not "True" and leads to character creation.
	/// Invoke runs the named method after 0.3 seconds.
	/// </summary>
	private void StartButton_Click(int intIndex){
		indexRootNo = intIndex;
		PlayerPrefs.SetInt("indexRootNo", indexRootNo);
		PlayerPrefs.SetString("Basyo["+indexRootNo+"]","Bind");
		if( PlayerPrefs.GetString("Enable Load["+indexRootNo+"]") != "True" ) {
			Invoke("CCScene", 0.3f );		
		} else {
			Invoke("LoadScene", 0.3f );		
		}
	}
	
	public void DelButton1_Click(iGUIImage caller){
		DelButton_Click(1);
	}
	
	public void DelButton2_Click(iGUIImage caller){
		DelButton_Click(2);
	}
	
	public void DelButton3_Click(iGUIImage caller){
		DelButton_Click(3);
	}
	
	public void DelButton4_Click(iGUIImage caller){
		DelButton_Click(4);
	}
	
	public void DelButton5_Click(iGUIImage caller){
		DelButton_Click(5);
	}
	
	public void DelButton6_Click(iGUIImage caller){
		DelButton_Click(6);
	}
	
	/// <summary>
	/// Nothing is deleted here; the slot is only remembered until OK or NG is clicked.
	/// </summary>
	private void DelButton_Click(int intIndex){
		indexRootNo = intIndex;
		AskDel.setEnabled(true);
	}
	
	/// <summary>
	/// Hiding the panel leaves indexRootNo unchanged; the next start or delete click overwrites it.
	/// </summary>
	public void NGButton_Click(iGUIImage caller){
		AskDel.setEnabled(false);
	}
	
	public void OKButton_Click(iGUIImage caller){
		// Removing "Enable Load[n]" is what makes the slot read as empty when this screen reloads.
		// The remaining keys clear the character's stats, items and settings for that slot.
		Debug.Log("RemoveDatas:" + indexRootNo);
		PlayerPrefs.DeleteKey("Enable Load[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("pName[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("pLv[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("pHP[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("pMeisei[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("pExp[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("pStat[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("alreadyApply[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("DirectionalLight[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("timerWorldFlg["+indexRootNo+"]");
		
		// Clears 48 bag entries, each stored as seven separate keys.
		for (int i = 0; i < 48; i++)
		{
			PlayerPrefs.DeleteKey("Bag_Item_ID[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Bag_Item_Amount[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Bag_Equip_Type[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Bag_Link_Index[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Bag_Is_Item[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Bag_Type_Skill[" + indexRootNo + "][" + i + "]");
PlayerPrefs.DeleteKey("Bag_Add_Effect["+indexRootNo+"]["+i+"]");
		}
		// Clears up to 504 quest entries. It stops at the first index whose item ID reads as the
		// -2 default, meaning missing or stored as -2, so later indexes are not visited.
		for (int i = 0; i < 504; i++)
		{
			if(PlayerPrefs.GetInt("Quest_Item_ID[" + indexRootNo + "][" + i + "]", -2) == -2) { break; }
			PlayerPrefs.DeleteKey("Quest_Item_ID[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Quest_Item_Amount[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Quest_Equip_Type[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Quest_Link_Index[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Quest_Is_Item[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Quest_Type_Skill[" + indexRootNo + "][" + i + "]");
PlayerPrefs.DeleteKey("Quest_Add_Effect["+indexRootNo+"]["+i+"]");
		}
		
		// Clears six hotkey entries with seven keys each.
		for (int i = 0; i < 6; i++)
		{
			PlayerPrefs.DeleteKey("HotKey_Item_ID[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("HotKey_Item_Amount[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("HotKey_Equip_Type[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("HotKey_Link_Index[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("HotKey_Is_Item[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("HotKey_Type_Skill[" + indexRootNo + "][" + i + "]");
PlayerPrefs.DeleteKey("Hotkey_Add_Effect["+indexRootNo+"]["+i+"]");
		}
		// Clears eight equipment entries. The same index also clears skill points under ids
		// 1001–1008, 2001–2008 and 3001–3008. For example, i = 0 clears ids 1001, 2001 and 3001.
		for (int i = 0; i < 8; i++)
		{
			PlayerPrefs.DeleteKey("Equip_Item_ID[" + indexRootNo + "][" + i + "]");
			PlayerPrefs.DeleteKey("Equip_Type[" + indexRootNo + "][" + i + "]");
PlayerPrefs.DeleteKey("Equip_Add_Effect["+indexRootNo+"]["+i+"]");
			PlayerPrefs.DeleteKey("Skill_Point[" + indexRootNo + "][" + (1001 + i) + "]");
			PlayerPrefs.DeleteKey("Skill_Point[" + indexRootNo + "][" + (2001 + i) + "]");
			PlayerPrefs.DeleteKey("Skill_Point[" + indexRootNo + "][" + (3001 + i) + "]");
		}
		PlayerPrefs.DeleteKey("SkillResetTime[" + indexRootNo + "]");
		
		// Clears the twelve "Fuction" keys, indexes 0 to 11.
		for (int i = 0; i < 12; i++)
		{
			PlayerPrefs.DeleteKey("Fuction[" + indexRootNo + "][" + i + "]");
		}
		
		PlayerPrefs.DeleteKey("DefAtk[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("DefDef[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("DefHit[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("DefSpd[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("DefPoint[" + indexRootNo + "]");
		PlayerPrefs.DeleteKey("SceneName[" + indexRootNo + "]");
		
		// Reloading this scene rebuilds every slot from the now-changed PlayerPrefs.
		Application.LoadLevel("SelectSave");
	}
	
	/// <summary>
	/// Called through Invoke by name from StartButton_Click, so renaming it breaks that call
	/// silently.
	/// </summary>
	private void CCScene(){
		Application.LoadLevel("CharacterCreation");
	}
	
	/// <summary>
	/// Called through Invoke by name. It hands the saved scene name to the "ChangeScene" scene
	/// through the "LoadScene" key, after destroying the "Finish"-tagged object.
	/// </summary>
	private void LoadScene(){
		//破壊
		GameObject objFinish = GameObject.FindWithTag("Finish");
		if( objFinish != null ) {
			Destroy(objFinish);
		}
		
		// 保存されたシーン名を渡してシーン切替へ
		string strLoadScene = PlayerPrefs.GetString("SceneName["+indexRootNo+"]");
		PlayerPrefs.SetString("LoadScene",strLoadScene);
		Application.LoadLevel("ChangeScene");
	}
	
	/// <summary>
	/// Follows the same return-to-title steps as the Escape key in Update.
	/// </summary>
	public void Back_Click(iGUIImage caller){
		// 破壊
		GameObject objFinish = GameObject.FindWithTag("Finish");
		if( objFinish != null ) {
			Destroy(objFinish);
		}
		Application.LoadLevel("TitleScene");
	}
}
