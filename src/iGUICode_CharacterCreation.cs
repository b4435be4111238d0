/*
 * Runs a character-creation screen whose buttons step an index through the hero list of the
 * SelectCharacter component on the object tagged Player, which Update looks up on its first
 * frames. Each step reads the class's unlock entry from PlayerPrefs, shows the lock image or
 * enables OK, refreshes the preview model and gender, and rewrites the name and description labels
 * in Japanese or English. OK writes a new save slot under keys ending in the slot number from
 * "indexRootNo", then after 0.1 s passes the start scene through "LoadScene" and opens
 * "Kamisibai". Every click handler uses SelChar, so it depends on Update having found the Player
 * object first.
 */
using UnityEngine;
using iGUI;

public class iGUICode_CharacterCreation : MonoBehaviour {
	[HideInInspector]
	public iGUILabel DefName;
	[HideInInspector]
	public iGUILabel Kaisetu;

	[HideInInspector]
	public iGUIImage ButtonBef;
	[HideInInspector]
	public iGUIImage ButtonAft;
	[HideInInspector]
	public iGUIImage ButtonOK;
	
	[HideInInspector]
	public iGUIImage Man;
	[HideInInspector]
	public iGUIImage Woman;
	[HideInInspector]
	public iGUIImage LockClass;

	[HideInInspector]
	public iGUIRoot root1;

	[HideInInspector]
	public iGUIImage Back;

	/// <summary>
	/// Position in SelChar.hero, wrapped at both ends by the arrow handlers; DispClass has text for
	/// values 0 to 9 only.
	/// </summary>
	private int indexHero = 0;
	
	/// <summary>
	/// Chosen gender, sent to SelChar again after each hero change and saved as "True" or "False"
	/// by OK.
	/// </summary>
	private bool boolWomen = false;
	
	private GameObject mainObj;
	private SelectCharacter SelChar;
	
	/// <summary>
	/// Set by DispClass: true for classes 0, 2, 4, 6 and 8 and false for 1, 3, 5, 7 and 9. OK uses
	/// it to pick the start map and the "Fuction" values. For an index above 9 it keeps its last
	/// value.
	/// </summary>
	private bool flgZen = false;
	
	/// <summary>
	/// Slot number read in ButtonOK_Click and reused by LoadScene to read back the scene that was
	/// just saved.
	/// </summary>
	private int indexRootNo = 1;
	
	/// <summary>
	/// "sound" preference, 3 when unset, divided by 5 for playback volume, so 3 gives 0.6.
	/// </summary>
	private int volume = 3;
	
	/// <summary>
	/// Set in Awake, so the most recently awakened screen is what getInstance returns.
	/// </summary>
	private static iGUICode_CharacterCreation instance;

	private void Awake()
    {
        instance = this;
    }
	
	private void Start()
	{
		volume=PlayerPrefs.GetInt("sound" ,3);
		
		// Scales a 23-point font to screen width, with 570 px as the base: a 1140 px screen gives
		// 46.
		int intSize = (int)(23 * (Screen.width / 570f));
		DefName.style.fontSize = intSize;
		Kaisetu.style.fontSize = intSize;
		
		// Shows class 0's text at start. DoLockClass is not called here, so the lock image and OK
		// button keep their scene state until the first arrow press.
		DispClass();
	}

	private void Update()
	{
		// The lookup repeats each frame while mainObj is null. The handlers below read SelChar, so
		// they need this to have succeeded.
		if(mainObj==null)
		{
			mainObj = GameObject.FindWithTag("Player");
			SelChar = mainObj.GetComponent<SelectCharacter>();
		}

		// GetKey fires on every frame the key is held, loading the save-select scene.
		if (Input.GetKey(KeyCode.Escape)) {
			Application.LoadLevel("SelectSave");
		}
	}

	public static iGUICode_CharacterCreation getInstance()
    {
        return instance;
    }

	/// <summary>
	/// Key numbers are 1-based, so index 3 reads "UnlockClass[4]". A missing key reads as "False".
	/// Only the exact string "False" locks the class, and any other stored text counts as unlocked.
	/// </summary>
	private void DoLockClass(int intIndex)
	{
		string strLock = PlayerPrefs.GetString ("UnlockClass[" + (intIndex + 1) + "]", "False");
		
		// Resets to unlocked first so a lock shown for the previous class does not carry over.
		LockClass.setEnabled(false);
		ButtonOK.setEnabled(true);
		
		// Classes 0, 2 and 6 are unlocked whatever the stored value is.
		if(intIndex == 0 || intIndex == 2 || intIndex == 6)strLock = "True";
		
		if(strLock == "False")
		{
			LockClass.setEnabled(true);
			ButtonOK.setEnabled(false);
		}
	}

	/* OnClick iGUIImage Control */
	public void ButtonBef_Click(iGUIImage caller) 
	{
		goSound();
		
		indexHero--;
		// Wraps backward: with 10 heroes, stepping back from 0 gives 9.
		if(indexHero < 0)indexHero = SelChar.hero.Length - 1;
		
		// Order is lock check, then model, then gender reapplied on the new model, then labels and
		// flgZen.
		DoLockClass(indexHero);

		SelChar.UpdateHero(indexHero);
		SelChar.ChangeWoman(boolWomen);
		
		DispClass ();
	}
	/* OnClick iGUIImage Control */
	public void ButtonAft_Click(iGUIImage caller) 
	{
		goSound();
		
		indexHero++;
		// Wraps forward: with 10 heroes, index 10 becomes 0.
		if(indexHero >= SelChar.hero.Length)indexHero = 0;
		
		DoLockClass(indexHero);

		SelChar.UpdateHero(indexHero);
		SelChar.ChangeWoman(boolWomen);
		
		DispClass ();
	}

	/// <summary>
	/// "Lang" equal to 1 selects Japanese text, and any other value selects English. Each branch
	/// sets the name label, the description label and flgZen together, so flgZen always matches the
	/// displayed class.
	/// </summary>
	private void DispClass()
	{
		if (PlayerPrefs.GetInt ("Lang", 0) == 1) {
			// Warrior
			if (indexHero == 0) {
				DefName.label.text = "ウォリアー";
				Kaisetu.label.text = "（初心者向け）\n" + "勇猛な戦士\n" + "鋼の肉体と鉄の精神で敵の中を突き進む\n" + "主に火属性を使いこなす\n\n" + "STR重視で育てよう";
				flgZen = true;
			}
			// Assassin
			else if (indexHero == 1) {
				DefName.label.text = "アサシン";
				Kaisetu.label.text = "隠密の忍者\n" + "高速に繰り出すその攻撃は誰にも見えない\n" + "主に火属性を使いこなす\n\n" + "SPD重視で育てよう";
				flgZen = false;
			}
			// Cleric
			else if (indexHero == 2) {
				DefName.label.text = "クレリック";
				Kaisetu.label.text = "（中級者向け）\n" + "神に仕える聖者\n" + "相手の精神に訴え、悔い改めさせる\n" + "主に水属性を使いこなす\n\n" + "HIT重視で育てよう";
				flgZen = true;
			}
			// Necro
			else if (indexHero == 3) {
				DefName.label.text = "ネクロマンサー";
				Kaisetu.label.text = "死者の国より蘇りし者\n" + "黄泉より悪魔を召喚し従わせる\n" + "主に水属性を使いこなす\n\n" + "HIT重視で育てよう";
				flgZen = false;
			}
			// Wizard
			else if (indexHero == 4) {
				DefName.label.text = "ウィザード";
				Kaisetu.label.text = "魔法のエキスパート\n" + "鍛えられた魔法は周りにいる者全てを焼きつくす\n" + "主に火属性を使いこなす\n\n" + "HIT重視で育てよう";
				flgZen = true;
			}
			// Warlock
			else if (indexHero == 5) {
				DefName.label.text = "ウォーロック";
				Kaisetu.label.text = "呪いの魔法使い\n" + "知の暗殺者とも呼ばれ魔法と毒の融合による攻撃を得意とする\n" + "主に木属性を使いこなす\n\n" + "HIT重視で育てよう";
				flgZen = false;
			}
			// Druid
			else if (indexHero == 6) {
				DefName.label.text = "ドルイド";
				Kaisetu.label.text = "（上級者向け）\n" + "森の守人\n" + "自然を愛し、動物をペットにして戦う\n" + "主に木属性を使いこなす\n\n" + "SPD重視で育てよう";
				flgZen = true;
			}
			// Shaman
			else if (indexHero == 7) {
				DefName.label.text = "シャーマン";
				Kaisetu.label.text = "呪術の長\n" + "闇に揺らめく炎の精霊の力を借りて\n夜の間だけ自らの姿を変貌させられる\n" + "主に火属性を使いこなす\n\n" + "SPD重視で育てよう";
				flgZen = false;
			}
			// Paladin
			else if (indexHero == 8) {
				DefName.label.text = "パラディン";
				Kaisetu.label.text = "神に仕える剣人\n" + "正義の為にはその生命を捧げる事もいとわない\n" + "主に水属性を使いこなす\n\n" + "STR重視で育てよう";
				flgZen = true;
			}
			// DeathKnight
			else if (indexHero == 9) {
				DefName.label.text = "デスナイト";
				Kaisetu.label.text = "別名、紅の剣\n" + "血塗られた剣の呪いを我が力とし己の欲望の為だけに生きる\n" + "主に火属性を使いこなす\n\n" + "STR重視で育てよう";
				flgZen = false;
			}
		} else {
			// Warrior
			if (indexHero == 0) {
				DefName.label.text = "Warrior";
				Kaisetu.label.text = "（Beginner）\n" + "Doughty warrior\n" + "It rushes through the enemy in the spirit of flesh and iron steel\n" + "Taming mainly fire attribute\n" + "Grow in STR";
				flgZen = true;
			}
			// Assassin
			else if (indexHero == 1) {
				DefName.label.text = "Assassin";
				Kaisetu.label.text = "Covert Ninja\n" + "The attack does not appear to anyone to pay out fast\n" + "Taming mainly fire attribute\n" + "Grow in SPD";
				flgZen = false;
			}
			// Cleric
			else if (indexHero == 2) {
				DefName.label.text = "Cleric";
				Kaisetu.label.text = "（Intermediate）\n" + "Saints to serve God\n" + "The appeal to the spirit of the opponent , and repentance\n" + "Taming mainly water attribute\n" + "Graw in HIT";
				flgZen = true;
			}
			// Necro
			else if (indexHero == 3) {
				DefName.label.text = "Necromancer";
				Kaisetu.label.text = "Resurrection from the country of the dead and who\n" + "Conform to summon a demon from Hades\n" + "Taming mainly water attribute\n" + "Graw in HIT";
				flgZen = false;
			}
			// Wizard
			else if (indexHero == 4) {
				DefName.label.text = "Wizard";
				Kaisetu.label.text = "Magic of expert\n" + "It is tempered magic devour all who are around\n" + "Taming mainly fire attribute\n" + "Graw in HIT";
				flgZen = true;
			}
			// Warlock
			else if (indexHero == 5) {
				DefName.label.text = "Warlock";
				Kaisetu.label.text = "Witch curse\n" + "It is also known as the assassin of knowledge to be good at attack by fusion of magic and poison\n" + "Taming mainly tree attribute\n" + "Graw in HIT";
				flgZen = false;
			}
			// Druid
			else if (indexHero == 6) {
				DefName.label.text = "Druid";
				Kaisetu.label.text = "（Expert）\n" + "Defense person of forest\n" + "love nature , to apply a field with fellow animals\n" + "Taming mainly tree attribute\n" + "Graw in SPD";
				flgZen = true;
			}
			// Shaman
			else if (indexHero == 7) {
				DefName.label.text = "Shaman";
				Kaisetu.label.text = "Vertex of magic\n" + "Borrowed the spirit of the power of wavering in the darkness flame\n" + "Makeover only during the night\n" + "Taming mainly fire attribute\n" + "Graw in SPD";
				flgZen = false;
			}
			// Paladin
			else if (indexHero == 8) {
				DefName.label.text = "Paladin";
				Kaisetu.label.text = "Sword to serve God\n" + "not willing also to devote its life for justice\n" + "Taming mainly water attribute\n" + "Graw in STR";
				flgZen = true;
			}
			// DeathKnight
			else if (indexHero == 9) {
				DefName.label.text = "DeathKnight";
				Kaisetu.label.text = "Alias \u200B\u200B, red sword\n" + "The curse of the bloody sword and my strength to live only for his own desire\n" + "Taming mainly fire attribute\n" + "Graw in STR";
				flgZen = false;
			}
		}
	}

	/* OnClick iGUIImage Control */
	public void Back_Click(iGUIImage caller)
	{
		goSound();
		
		// Removes the object tagged Finish, if there is one, before leaving. LoadScene does the
		// same.
		GameObject objfinish = GameObject.FindWithTag("Finish");
		if(objfinish != null)Destroy(objfinish);
		
		Application.LoadLevel("TitleScene");
	}
	
	/* OnClick iGUIImage Control */
	public void ButtonOK_Click(iGUIImage caller) 
	{
		goSound();
		
		// Disabling the pressed button stops a second press during the 0.1 s wait before the scene
		// change.
		caller.setEnabled (false);
		
		// Slot defaults to 1. With slot 2, for example, keys are written as "pLv[2]" and
		// "Woman[2]".
		indexRootNo = PlayerPrefs.GetInt ("indexRootNo", 1);
		
		// Create Player Data
		if (boolWomen)
			PlayerPrefs.SetString ("Woman[" + indexRootNo + "]", "True");
		else
			PlayerPrefs.SetString ("Woman[" + indexRootNo + "]", "False");
		
		// Saves the label text, so the stored name is in whichever language was active.
		PlayerPrefs.SetString ("pName[" + indexRootNo + "]", DefName.label.text);

		PlayerPrefs.SetInt ("pSelect[" + indexRootNo + "]", indexHero);
		PlayerPrefs.SetFloat ("Hougaku[" + indexRootNo + "]", 0);
		PlayerPrefs.SetString ("Basyo[" +indexRootNo + "]", "Bind");
		PlayerPrefs.SetFloat ("DirectionalLight[" +indexRootNo + "]", 0.7f);
		// Starting values for the new slot: level 1, no experience, 10000 HP and 0 for "pMeisei".
		PlayerPrefs.SetInt ("timerWorldFlg[" +indexRootNo + "]", 1);
		
		PlayerPrefs.SetInt ("pLv["+indexRootNo + "]", 1);
		PlayerPrefs.SetFloat ("pExp["+indexRootNo + "]", 0f);
		PlayerPrefs.SetInt ("pHP["+indexRootNo + "]", 10000);
		PlayerPrefs.SetInt ("pMeisei["+indexRootNo + "]", 0);
		
		// Camera
		if(PlayerPrefs.GetFloat ("Camera", -100) == 100f)PlayerPrefs.SetFloat ("Camera", 88f);
		
		// Entry 0 of the slot's thirteen "Fuction" values is 0 for every class, and entries 1 to
		// 12 come from the branch below.
		PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 0 + "]", 0);
		
		// Both the current scene and the bind scene start at "_map_start" when flgZen is true and
		// at "_map_47" when it is false.
		if(flgZen)
		{
			PlayerPrefs.SetString ("SceneName["+indexRootNo+"]", "_map_start");
			PlayerPrefs.SetString ("BindScene["+indexRootNo+"]", "_map_start");
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 1 + "]", 50);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 2 + "]", 80);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 3 + "]", 90);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 4 + "]", 90);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 5 + "]", 60);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 6 + "]", 10);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 7 + "]", 10);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 8 + "]", 10);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 9 + "]", 10);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 10 + "]", 10);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 11 + "]", 30);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 12 + "]", 30);
		}
		else
		{
			PlayerPrefs.SetString ("SceneName["+indexRootNo+"]", "_map_47");
			PlayerPrefs.SetString ("BindScene["+indexRootNo+"]", "_map_47");
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 1 + "]", 50);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 2 + "]", 50);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 3 + "]", 10);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 4 + "]", 10);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 5 + "]", 60);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 6 + "]", 90);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 7 + "]", 10);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 8 + "]", 90);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 9 + "]", 90);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 10 + "]", 60);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 11 + "]", 30);
			PlayerPrefs.SetInt ("Fuction["+indexRootNo + "][" + 12 + "]", 30);
		}
		
		// Sets SpawnPointHero's static flag before any scene change.
		SpawnPointHero.enableLoadData = true;
		// Invoke finds LoadScene by its name string, so renaming the method silently stops the
		// load.
		Invoke ("LoadScene", 0.1f);
	}
	
	private void LoadScene()
	{
		GameObject objfinish = GameObject.FindWithTag("Finish");
		if(objfinish != null)Destroy(objfinish);
		
		// Reads back the scene saved a moment ago and hands it to the next scene through the
		// shared "LoadScene" key.
		string strBasyo = PlayerPrefs.GetString ("SceneName[" + indexRootNo + "]");
		PlayerPrefs.SetString ("LoadScene", strBasyo);
		Application.LoadLevel("Kamisibai");
	}

	/* OnClick iGUIImage Control */
	public void Man_Click(iGUIImage caller) 
	{
		goSound();
		
		boolWomen = false;
		SelChar.ChangeWoman (boolWomen);
	}
	
	/* OnClick iGUIImage Control */
	public void Woman_Click(iGUIImage caller) 
	{
		goSound();
		
		boolWomen = true;
		SelChar.ChangeWoman (boolWomen);
	}

	/// <summary>
	/// Plays the SelectCharacter button clip at this object's position, scaled by volume/5, and
	/// needs SelChar to be set.
	/// </summary>
	private void goSound()
	{
		AudioSource.PlayClipAtPoint(SelChar.sfxButton, transform.position, volume/5f);
	}
}
