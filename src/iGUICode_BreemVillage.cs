/*
 * Declares the state of a Unity MonoBehaviour that drives an iGUI interface: references to labels,
 * images, buttons, panels, progress bars and gauges grouped by screen (bag, storage, item making,
 * equipment, skills, books, quests, maps, shop, settings, pop-up windows and the on-screen status
 * display), plus a few scene objects and components it works with. Almost every widget field is
 * public but marked HideInInspector, so other scripts can reach it and Unity still serializes it,
 * though it is hidden in the Inspector. The private fields are not serialized by Unity, so they
 * hold only runtime state such as timers, indexes, cached lists and the currently selected item.
 * Because the class is partial, every field declared here belongs to the single
 * iGUICode_BreemVillage type and is visible to any other partial declaration of it. A private
 * static field holds one instance reference shared across the whole process.
 */
using UnityEngine;
using iGUI;
using System.Collections.Generic;




/**
 * @class iGUICode_BreemVillage
 * @brief iGUIのBreem(死後の世界)クラス
 */
public partial class iGUICode_BreemVillage : MonoBehaviour {
	#region var
		/// <summary>
		/// From here on, [HideInInspector] with public is the pattern: Unity keeps serializing the
		/// field, so a reference stored in the scene survives reloads, but the field no longer
		/// appears in the Inspector. A wrong or empty reference is therefore invisible in the
		/// editor, and is only seen when code reads the field.
		/// </summary>
		[HideInInspector]public iGUIIntHorizontalSlider intHorizontalSlider1;

		/// <summary>
		/// Generic widget fields with numbered default-style names; each is a separate reference,
		/// and nothing here ties them to a particular screen.
		/// </summary>
		[HideInInspector]public iGUIContainer ScreenContainer;
		[HideInInspector]public iGUIDropDownList dropDownList1;
		[HideInInspector]public iGUINumberField numberField1;
		[HideInInspector]public iGUISwitch switch1;
		[HideInInspector]public iGUICheckboxGroup checkboxGroup1;
		[HideInInspector]public iGUIListBox listBox1;
		[HideInInspector]public iGUILabel label1;
		/// <summary>
		/// One title label per screen; the prefixes line up with the panels declared below (Bag,
		/// Shop, Skill, Book, Quest, MapAll, Souko, SoukoMake), so a rename on one side should be
		/// matched on the other.
		/// </summary>
		[HideInInspector]public iGUILabel BagName;
		[HideInInspector]public iGUILabel ShopsName;
		[HideInInspector]public iGUILabel SkillName;
		[HideInInspector]public iGUILabel BookName;
		[HideInInspector]public iGUILabel QuestName;
		[HideInInspector]public iGUILabel MapAllName;
		[HideInInspector]public iGUILabel SoukoName;
		[HideInInspector]public iGUILabel SoukoMakeName;
		[HideInInspector]public iGUIButton button2;
		/// <summary>
		/// HakobiOk and AskOk share prefixes with HakobiWin/HakobiStr and AskWin/AskStr further
		/// down, which keeps each window's confirm button, panel and text easy to find as a set.
		/// </summary>
		[HideInInspector]public iGUIButton HakobiOk;
		[HideInInspector]public iGUIButton AskOk;
		[HideInInspector]public iGUIButton button1;
		[HideInInspector]public iGUIPanel panel2;
		[HideInInspector]public iGUIPanel panel1;
		[HideInInspector]public iGUIImage image2;
		[HideInInspector]public iGUIImage image1;
		/// <summary>
		/// MapOn, MapOff and MapAll are images, not buttons, so any reaction to touching them has
		/// to come from code that handles image input, not from a button callback.
		/// </summary>
		[HideInInspector]public iGUIImage MapOn;
		[HideInInspector]public iGUIImage MapOff;
		[HideInInspector]public iGUIImage MapAll;
		/// <summary>
		/// Daytime is an image; the TexDay and TexNight textures declared near the end of the field
		/// list are the public Inspector-visible textures that sit beside it.
		/// </summary>
		[HideInInspector]public iGUIImage Daytime;
		/// <summary>
		/// Koko and StopDoku are plain image references with no default; they stay null unless set
		/// in the scene or by code.
		/// </summary>
		[HideInInspector]public iGUIImage Koko;
		[HideInInspector]public iGUIImage StopDoku;
		/// <summary>
		/// root1 is held as an iGUIRoot, the iGUI type that sits at the top of a widget tree,
		/// separately from the individual widgets below it.
		/// </summary>
		[HideInInspector]public iGUIRoot root1;
		/// <summary>
		/// These are stored as GameObjects, not as specific components, so code that needs an
		/// AudioSource or other component on them has to fetch it with GetComponent each time or
		/// cache it elsewhere.
		/// </summary>
		[HideInInspector]public GameObject rootObjectSound;
		[HideInInspector]public GameObject rootObject;
		[HideInInspector]public GameObject rootObjectPet;
		/// <summary>
		/// The cameras are also held as GameObjects, so Camera properties such as field of view or
		/// culling are reached through the object's Camera component, not through these fields
		/// directly.
		/// </summary>
		[HideInInspector]public GameObject mainCamera;
		[HideInInspector]public GameObject minimapCamera;
		[HideInInspector]public GameObject minimapCamera2;
		[HideInInspector]public GameObject mainGUI;

		/// <summary>
		/// Unlike the camera fields, these are typed component references, so members of MouseOrbit
		/// and GUI_Menu can be called on them directly once assigned.
		/// </summary>
		[HideInInspector]public MouseOrbit mouseOrbit;
		[HideInInspector]public GUI_Menu gui_menu;

		/// <summary>
		/// A public bool that starts false; being public, any other script holding this component
		/// can read or flip it.
		/// </summary>
		[HideInInspector]public bool DisplayMenu;

		// 傭兵のYES
		[HideInInspector]public iGUIButton YouheiOk1;
		/// <summary>
		/// Three separate confirm buttons in the Youhei group; the numbers are part of the field
		/// names, so code has to refer to each button by name rather than by index.
		/// </summary>
		[HideInInspector]public iGUIButton YouheiOk2;
		[HideInInspector]public iGUIButton YouheiOk3;
	
		// 傭兵アイコン
		[HideInInspector]public iGUIImage Hougaku;
	
		/// 傭兵を忘れる
		[HideInInspector]public iGUIImage RemoveYouhei;

		/// <summary>
		/// StopCamera and EveryplayStart are images like the menu icons, and are unassigned until
		/// the scene or code supplies them.
		/// </summary>
		[HideInInspector]public iGUIImage StopCamera;

		/// <summary>
		/// everyplayTime, a private float declared further down, shares this prefix and starts at
		/// 0.
		/// </summary>
		[HideInInspector]public iGUIImage EveryplayStart;

		/// UI関係
		[HideInInspector]public iGUIPanel Bag;
		/// <summary>
		/// Full-screen panels, one per menu screen; each widget group below (bag slots, storage
		/// slots, skill points, book and quest tiles) lives under one of these panels in the iGUI
		/// hierarchy set up in the scene.
		/// </summary>
		[HideInInspector]public iGUIPanel Souko;
		[HideInInspector]public iGUIPanel SoukoMake;
		[HideInInspector]public iGUIPanel Equip;
		[HideInInspector]public iGUIPanel Skill;
		[HideInInspector]public iGUIPanel Book;
		[HideInInspector]public iGUIPanel Quest;
		[HideInInspector]public iGUIPanel MapAllArea;
		[HideInInspector]public iGUIPanel Shop;

	// 設定
	[HideInInspector]public iGUIPanel Setting;

	/// 音楽
	[HideInInspector]public iGUIImage   MusicVolume1;
	/// <summary>
	/// MusicVolume1 through MusicVolume5 give five image references for the music setting, numbered
	/// in their names rather than held in an array.
	/// </summary>
	[HideInInspector]public iGUIImage   MusicVolume2;
	[HideInInspector]public iGUIImage   MusicVolume3;
	[HideInInspector]public iGUIImage   MusicVolume4;
	[HideInInspector]public iGUIImage   MusicVolume5;
	/// <summary>
	/// Private, so Unity does not serialize it: it starts at 2 every time the component is created,
	/// whatever was set in an earlier session, unless code loads a stored value into it.
	/// </summary>
	private int MusicVolume = 2;
	/// <summary>
	/// An AudioSource reference that sits with the music images; it is null until the scene or code
	/// assigns it.
	/// </summary>
	[HideInInspector]public AudioSource musics;

	/// 効果音
	[HideInInspector]public iGUIImage   SoundVolume1;
	[HideInInspector]public iGUIImage   SoundVolume2;
	[HideInInspector]public iGUIImage   SoundVolume3;
	[HideInInspector]public iGUIImage   SoundVolume4;
	[HideInInspector]public iGUIImage   SoundVolume5;
	/// <summary>
	/// Same treatment as MusicVolume: a private int that starts at 2 on each creation and is not
	/// kept by Unity serialization.
	/// </summary>
	private int SoundVolume = 2;
	/// <summary>
	/// A typed SoundManager reference that sits with the five SoundVolume images, kept apart from
	/// the music AudioSource above.
	/// </summary>
	[HideInInspector]public SoundManager sounds;

	////// セーブ
	[HideInInspector]public iGUIPanel Save;

	///GUIのみ
	[HideInInspector]public iGUIPanel MobGage;
	/// <summary>
	/// Two progress bars for hit points: MobHp sits in the MobGage panel declared just above it,
	/// and HpGage is separate.
	/// </summary>
	[HideInInspector]public iGUIProgressBar MobHp;
	[HideInInspector]public iGUIProgressBar HpGage;
	[HideInInspector]public iGUIImage  LabelImagePet;
	[HideInInspector]public iGUIProgressBar PetGage;
	/// <summary>
	/// CommentWinBk is an image kept beside the CommentWin panel, so the background can be changed
	/// without touching the panel itself.
	/// </summary>
	[HideInInspector]public iGUIPanel CommentWin;
	[HideInInspector]public iGUIImage CommentWinBk;
	/// <summary>
	/// Each pop-up panel from CommentWin to AskWin has a matching text label declared later
	/// (CommentStr, PrisonStr, LockpickStr, BindStr, YouheiStr, HakobiStr, AskStr); DeadWin's
	/// label, DeadStr, follows right after it.
	/// </summary>
	[HideInInspector]public iGUIPanel PrisonWin;
	[HideInInspector]public iGUIPanel LockpickWin;
	[HideInInspector]public iGUIPanel BindWin;
	[HideInInspector]public iGUIPanel YouheiWin;
	[HideInInspector]public iGUIPanel HakobiWin;
	[HideInInspector]public iGUIPanel AskWin;
	[HideInInspector]public iGUIPanel DeadWin;
	[HideInInspector]public  iGUILabel          DeadStr;
	/// <summary>
	/// Short stat labels Atk, Def, Speed and Hit, kept apart from the Summary set that follows.
	/// </summary>
	[HideInInspector]public  iGUILabel          Atk;
	[HideInInspector]public  iGUILabel          Def;
	[HideInInspector]public  iGUILabel          Speed;
	[HideInInspector]public  iGUILabel          Hit;
	/// <summary>
	/// The Summary labels use the short stat names (Atk, Def); the SummaryAttackL and
	/// SummaryDefendL sets further down use the long forms, so each set has to be looked up by its
	/// own spelling.
	/// </summary>
	[HideInInspector]public  iGUILabel			SummaryAtk;
	[HideInInspector]public  iGUILabel			SummaryDef;
	[HideInInspector]public  iGUILabel			SummarySpeed;
	[HideInInspector]public  iGUILabel			SummaryHit;
	/// <summary>
	/// MoveSpeed and Critical complete the stat labels with no Summary prefix.
	/// </summary>
	[HideInInspector]public  iGUILabel          MoveSpeed;
	[HideInInspector]public  iGUILabel                    Critical;

	/// <summary>
	/// Sa-suffixed twins of the Summary labels, one per stat, declared in the same stat order.
	/// </summary>
	[HideInInspector]public  iGUILabel          SummaryAttackSa;
	[HideInInspector]public  iGUILabel          SummaryDefendSa;
	[HideInInspector]public  iGUILabel          SummarySpeedSa;
	[HideInInspector]public  iGUILabel          SummaryHitSa;
	[HideInInspector]public  iGUILabel          MoveSpeedSa;
	/// <summary>
	/// L-suffixed labels for move speed and critical; the L forms for attack, defend, speed and hit
	/// come later, beside CurrentPoint.
	/// </summary>
	[HideInInspector]public  iGUILabel			MoveSpeedL;
	[HideInInspector]public  iGUILabel			CriticalSa;
	[HideInInspector]public  iGUILabel			CriticalL;

	// スロット
	[HideInInspector]public  iGUILabel			SoukoMakeSummaryAttack;
	/// <summary>
	/// The SoukoMake stat labels repeat the Summary, Sa and L layout, so the item-making screen has
	/// its own set, separate from the main stat screen's labels.
	/// </summary>
	[HideInInspector]public  iGUILabel			SoukoMakeSummaryDefend;
	[HideInInspector]public  iGUILabel			SoukoMakeSummarySpeed;
	[HideInInspector]public  iGUILabel			SoukoMakeSummaryHit;
	[HideInInspector]public  iGUILabel          SoukoMakeMoveSpeed;
	[HideInInspector]public  iGUILabel          SoukoMakeCritical;

	/// <summary>
	/// Sa-suffixed twins for the SoukoMake screen, in the same stat order as the main-screen Sa
	/// labels.
	/// </summary>
	[HideInInspector]public  iGUILabel          SoukoMakeSummaryAttackSa;
	[HideInInspector]public  iGUILabel          SoukoMakeSummaryDefendSa;
	[HideInInspector]public  iGUILabel          SoukoMakeSummarySpeedSa;
	[HideInInspector]public  iGUILabel          SoukoMakeSummaryHitSa;
	[HideInInspector]public  iGUILabel          SoukoMakeMoveSpeedSa;
	[HideInInspector]public  iGUILabel			SoukoMakeMoveSpeedL;
	[HideInInspector]public  iGUILabel			SoukoMakeCriticalSa;
	[HideInInspector]public  iGUILabel			SoukoMakeCriticalL;

	/// <summary>
	/// L-suffixed labels for the four SoukoMake stats attack, defend, speed and hit.
	/// </summary>
	[HideInInspector]public  iGUILabel			SoukoMakeSummaryAttackL;
	[HideInInspector]public  iGUILabel			SoukoMakeSummaryDefendL;
	[HideInInspector]public  iGUILabel			SoukoMakeSummarySpeedL;
	[HideInInspector]public  iGUILabel			SoukoMakeSummaryHitL;

	// ポイント
	[HideInInspector]public int CurrentPoint;
	/// <summary>
	/// These L labels sit next to CurrentPoint, a public int that is serialized by Unity, hidden in
	/// the Inspector, and 0 unless the scene or code sets it.
	/// </summary>
	[HideInInspector]public  iGUILabel			SummaryAttackL;
	[HideInInspector]public  iGUILabel			SummaryDefendL;
	[HideInInspector]public  iGUILabel			SummarySpeedL;
	[HideInInspector]public  iGUILabel			SummaryHitL;
	/// <summary>
	/// SummaryAttack and SummaryDefend are a second pair of summary labels, distinct from
	/// SummaryAtk and SummaryDef above despite their similar names.
	/// </summary>
	[HideInInspector]public  iGUILabel			SummaryAttack;
	[HideInInspector]public  iGUILabel			SummaryDefend;


	/// <summary>
	/// MapLabel and Saved are single text labels, each with no paired panel field of the same
	/// prefix.
	/// </summary>
	[HideInInspector]public  iGUILabel			MapLabel;

	[HideInInspector]public  iGUILabel			Saved;

	// バッグ
	[HideInInspector]public  iGUIImage			BagBlank1;
	/// <summary>
	/// BagBlank1 through BagBlank48 give 48 image references, one per bag cell, matching the 48
	/// BagItem and BagItemAmount pairs that follow.
	/// </summary>
	[HideInInspector]public  iGUIImage			BagBlank2;
	[HideInInspector]public  iGUIImage			BagBlank3;
	[HideInInspector]public  iGUIImage			BagBlank4;
	[HideInInspector]public  iGUIImage			BagBlank5;
	[HideInInspector]public  iGUIImage			BagBlank6;
	[HideInInspector]public  iGUIImage			BagBlank7;
	[HideInInspector]public  iGUIImage			BagBlank8;
	[HideInInspector]public  iGUIImage			BagBlank9;
	[HideInInspector]public  iGUIImage			BagBlank10;
	[HideInInspector]public  iGUIImage			BagBlank11;
	[HideInInspector]public  iGUIImage			BagBlank12;
	[HideInInspector]public  iGUIImage			BagBlank13;
	[HideInInspector]public  iGUIImage			BagBlank14;
	[HideInInspector]public  iGUIImage			BagBlank15;
	[HideInInspector]public  iGUIImage			BagBlank16;
	[HideInInspector]public  iGUIImage			BagBlank17;
	[HideInInspector]public  iGUIImage			BagBlank18;
	[HideInInspector]public  iGUIImage			BagBlank19;
	[HideInInspector]public  iGUIImage			BagBlank20;
	[HideInInspector]public  iGUIImage			BagBlank21;
	[HideInInspector]public  iGUIImage			BagBlank22;
	[HideInInspector]public  iGUIImage			BagBlank23;
	[HideInInspector]public  iGUIImage			BagBlank24;
	[HideInInspector]public  iGUIImage			BagBlank25;
	[HideInInspector]public  iGUIImage			BagBlank26;
	[HideInInspector]public  iGUIImage			BagBlank27;
	[HideInInspector]public  iGUIImage			BagBlank28;
	[HideInInspector]public  iGUIImage			BagBlank29;
	[HideInInspector]public  iGUIImage			BagBlank30;
	[HideInInspector]public  iGUIImage			BagBlank31;
	[HideInInspector]public  iGUIImage			BagBlank32;
	[HideInInspector]public  iGUIImage			BagBlank33;
	[HideInInspector]public  iGUIImage			BagBlank34;
	[HideInInspector]public  iGUIImage			BagBlank35;
	[HideInInspector]public  iGUIImage			BagBlank36;
	[HideInInspector]public  iGUIImage			BagBlank37;
	[HideInInspector]public  iGUIImage			BagBlank38;
	[HideInInspector]public  iGUIImage			BagBlank39;
	[HideInInspector]public  iGUIImage			BagBlank40;
	[HideInInspector]public  iGUIImage			BagBlank41;
	[HideInInspector]public  iGUIImage			BagBlank42;
	[HideInInspector]public  iGUIImage			BagBlank43;
	[HideInInspector]public  iGUIImage			BagBlank44;
	[HideInInspector]public  iGUIImage			BagBlank45;
	[HideInInspector]public  iGUIImage			BagBlank46;
	[HideInInspector]public  iGUIImage			BagBlank47;
	[HideInInspector]public  iGUIImage			BagBlank48;
	/// <summary>
	/// One selection-highlight image per grid screen (bag, storage, shop, quest); each is a single
	/// image, so only one highlight per screen can be shown at a time through these fields.
	/// </summary>
	[HideInInspector]public  iGUIImage          BagSelect;
	[HideInInspector]public  iGUIImage          SoukoSelect;
	[HideInInspector]public  iGUIImage          ShopSelect;
	[HideInInspector]public  iGUIImage          QuestSelect;
	/// <summary>
	/// Bag cells come as an image plus an amount label for each of the 48 slots, declared as
	/// alternating pairs, so slot n uses BagItemn and BagItemAmountn.
	/// </summary>
	[HideInInspector]public  iGUIImage			BagItem1;
	[HideInInspector]public  iGUILabel			BagItemAmount1;
	[HideInInspector]public  iGUIImage			BagItem2;
	[HideInInspector]public  iGUILabel			BagItemAmount2;
	[HideInInspector]public  iGUIImage			BagItem3;
	[HideInInspector]public  iGUILabel			BagItemAmount3;
	[HideInInspector]public  iGUIImage			BagItem4;
	[HideInInspector]public  iGUILabel			BagItemAmount4;
	[HideInInspector]public  iGUIImage			BagItem5;
	[HideInInspector]public  iGUILabel			BagItemAmount5;
	[HideInInspector]public  iGUIImage			BagItem6;
	[HideInInspector]public  iGUILabel			BagItemAmount6;
	[HideInInspector]public  iGUIImage			BagItem7;
	[HideInInspector]public  iGUILabel			BagItemAmount7;
	[HideInInspector]public  iGUIImage			BagItem8;
	[HideInInspector]public  iGUILabel			BagItemAmount8;
	[HideInInspector]public  iGUIImage			BagItem9;
	[HideInInspector]public  iGUILabel			BagItemAmount9;
	[HideInInspector]public  iGUIImage			BagItem10;
	[HideInInspector]public  iGUILabel			BagItemAmount10;
	[HideInInspector]public  iGUIImage			BagItem11;
	[HideInInspector]public  iGUILabel			BagItemAmount11;
	[HideInInspector]public  iGUIImage			BagItem12;
	[HideInInspector]public  iGUILabel			BagItemAmount12;
	[HideInInspector]public  iGUIImage			BagItem13;
	[HideInInspector]public  iGUILabel			BagItemAmount13;
	[HideInInspector]public  iGUIImage			BagItem14;
	[HideInInspector]public  iGUILabel			BagItemAmount14;
	[HideInInspector]public  iGUIImage			BagItem15;
	[HideInInspector]public  iGUILabel			BagItemAmount15;
	[HideInInspector]public  iGUIImage			BagItem16;
	[HideInInspector]public  iGUILabel			BagItemAmount16;
	[HideInInspector]public  iGUIImage			BagItem17;
	[HideInInspector]public  iGUILabel			BagItemAmount17;
	[HideInInspector]public  iGUIImage			BagItem18;
	[HideInInspector]public  iGUILabel			BagItemAmount18;
	[HideInInspector]public  iGUIImage			BagItem19;
	[HideInInspector]public  iGUILabel			BagItemAmount19;
	[HideInInspector]public  iGUIImage			BagItem20;
	[HideInInspector]public  iGUILabel			BagItemAmount20;
	[HideInInspector]public  iGUIImage			BagItem21;
	[HideInInspector]public  iGUILabel			BagItemAmount21;
	[HideInInspector]public  iGUIImage			BagItem22;
	[HideInInspector]public  iGUILabel			BagItemAmount22;
	[HideInInspector]public  iGUIImage			BagItem23;
	[HideInInspector]public  iGUILabel			BagItemAmount23;
	[HideInInspector]public  iGUIImage			BagItem24;
	[HideInInspector]public  iGUILabel			BagItemAmount24;
	[HideInInspector]public  iGUIImage			BagItem25;
	[HideInInspector]public  iGUILabel			BagItemAmount25;
	[HideInInspector]public  iGUIImage			BagItem26;
	[HideInInspector]public  iGUILabel			BagItemAmount26;
	[HideInInspector]public  iGUIImage			BagItem27;
	[HideInInspector]public  iGUILabel			BagItemAmount27;
	[HideInInspector]public  iGUIImage			BagItem28;
	[HideInInspector]public  iGUILabel			BagItemAmount28;
	[HideInInspector]public  iGUIImage			BagItem29;
	[HideInInspector]public  iGUILabel			BagItemAmount29;
	[HideInInspector]public  iGUIImage			BagItem30;
	[HideInInspector]public  iGUILabel			BagItemAmount30;
	[HideInInspector]public  iGUIImage			BagItem31;
	[HideInInspector]public  iGUILabel			BagItemAmount31;
	[HideInInspector]public  iGUIImage			BagItem32;
	[HideInInspector]public  iGUILabel			BagItemAmount32;
	[HideInInspector]public  iGUIImage			BagItem33;
	[HideInInspector]public  iGUILabel			BagItemAmount33;
	[HideInInspector]public  iGUIImage			BagItem34;
	[HideInInspector]public  iGUILabel			BagItemAmount34;
	[HideInInspector]public  iGUIImage			BagItem35;
	[HideInInspector]public  iGUILabel			BagItemAmount35;
	[HideInInspector]public  iGUIImage			BagItem36;
	[HideInInspector]public  iGUILabel			BagItemAmount36;
	[HideInInspector]public  iGUIImage			BagItem37;
	[HideInInspector]public  iGUILabel			BagItemAmount37;
	[HideInInspector]public  iGUIImage			BagItem38;
	[HideInInspector]public  iGUILabel			BagItemAmount38;
	[HideInInspector]public  iGUIImage			BagItem39;
	[HideInInspector]public  iGUILabel			BagItemAmount39;
	[HideInInspector]public  iGUIImage			BagItem40;
	[HideInInspector]public  iGUILabel			BagItemAmount40;
	[HideInInspector]public  iGUIImage			BagItem41;
	[HideInInspector]public  iGUILabel			BagItemAmount41;
	[HideInInspector]public  iGUIImage			BagItem42;
	[HideInInspector]public  iGUILabel			BagItemAmount42;
	[HideInInspector]public  iGUIImage			BagItem43;
	[HideInInspector]public  iGUILabel			BagItemAmount43;
	[HideInInspector]public  iGUIImage			BagItem44;
	[HideInInspector]public  iGUILabel			BagItemAmount44;
	[HideInInspector]public  iGUIImage			BagItem45;
	[HideInInspector]public  iGUILabel			BagItemAmount45;
	[HideInInspector]public  iGUIImage			BagItem46;
	[HideInInspector]public  iGUILabel			BagItemAmount46;
	[HideInInspector]public  iGUIImage			BagItem47;
	[HideInInspector]public  iGUILabel			BagItemAmount47;
	[HideInInspector]public  iGUIImage			BagItem48;
	[HideInInspector]public  iGUILabel			BagItemAmount48;
	/// <summary>
	/// Coin count and the Meisei label pair for the bag screen; BagMeiseiLabel is the text beside
	/// the BagMeisei value label.
	/// </summary>
	[HideInInspector]public  iGUILabel			BagCoinNumber;
	[HideInInspector]public  iGUILabel			BagMeisei;
	[HideInInspector]public  iGUILabel			BagMeiseiLabel;

	// 倉庫
	[HideInInspector]public  iGUIImage			SoukoBlank1;
	/// <summary>
	/// SoukoBlank1 through SoukoBlank48 mirror the bag's 48 blank cells for the storage screen.
	/// </summary>
	[HideInInspector]public  iGUIImage			SoukoBlank2;
	[HideInInspector]public  iGUIImage			SoukoBlank3;
	[HideInInspector]public  iGUIImage			SoukoBlank4;
	[HideInInspector]public  iGUIImage			SoukoBlank5;
	[HideInInspector]public  iGUIImage			SoukoBlank6;
	[HideInInspector]public  iGUIImage			SoukoBlank7;
	[HideInInspector]public  iGUIImage			SoukoBlank8;
	[HideInInspector]public  iGUIImage			SoukoBlank9;
	[HideInInspector]public  iGUIImage			SoukoBlank10;
	[HideInInspector]public  iGUIImage			SoukoBlank11;
	[HideInInspector]public  iGUIImage			SoukoBlank12;
	[HideInInspector]public  iGUIImage			SoukoBlank13;
	[HideInInspector]public  iGUIImage			SoukoBlank14;
	[HideInInspector]public  iGUIImage			SoukoBlank15;
	[HideInInspector]public  iGUIImage			SoukoBlank16;
	[HideInInspector]public  iGUIImage			SoukoBlank17;
	[HideInInspector]public  iGUIImage			SoukoBlank18;
	[HideInInspector]public  iGUIImage			SoukoBlank19;
	[HideInInspector]public  iGUIImage			SoukoBlank20;
	[HideInInspector]public  iGUIImage			SoukoBlank21;
	[HideInInspector]public  iGUIImage			SoukoBlank22;
	[HideInInspector]public  iGUIImage			SoukoBlank23;
	[HideInInspector]public  iGUIImage			SoukoBlank24;
	[HideInInspector]public  iGUIImage			SoukoBlank25;
	[HideInInspector]public  iGUIImage			SoukoBlank26;
	[HideInInspector]public  iGUIImage			SoukoBlank27;
	[HideInInspector]public  iGUIImage			SoukoBlank28;
	[HideInInspector]public  iGUIImage			SoukoBlank29;
	[HideInInspector]public  iGUIImage			SoukoBlank30;
	[HideInInspector]public  iGUIImage			SoukoBlank31;
	[HideInInspector]public  iGUIImage			SoukoBlank32;
	[HideInInspector]public  iGUIImage			SoukoBlank33;
	[HideInInspector]public  iGUIImage			SoukoBlank34;
	[HideInInspector]public  iGUIImage			SoukoBlank35;
	[HideInInspector]public  iGUIImage			SoukoBlank36;
	[HideInInspector]public  iGUIImage			SoukoBlank37;
	[HideInInspector]public  iGUIImage			SoukoBlank38;
	[HideInInspector]public  iGUIImage			SoukoBlank39;
	[HideInInspector]public  iGUIImage			SoukoBlank40;
	[HideInInspector]public  iGUIImage			SoukoBlank41;
	[HideInInspector]public  iGUIImage			SoukoBlank42;
	[HideInInspector]public  iGUIImage			SoukoBlank43;
	[HideInInspector]public  iGUIImage			SoukoBlank44;
	[HideInInspector]public  iGUIImage			SoukoBlank45;
	[HideInInspector]public  iGUIImage			SoukoBlank46;
	[HideInInspector]public  iGUIImage			SoukoBlank47;
	[HideInInspector]public  iGUIImage			SoukoBlank48;
	/// <summary>
	/// 48 image and amount pairs for storage, laid out the same way as the bag, so the same slot
	/// number maps to the same position on both screens.
	/// </summary>
	[HideInInspector]public  iGUIImage			SoukoItem1;
	[HideInInspector]public  iGUILabel			SoukoItemAmount1;
	[HideInInspector]public  iGUIImage			SoukoItem2;
	[HideInInspector]public  iGUILabel			SoukoItemAmount2;
	[HideInInspector]public  iGUIImage			SoukoItem3;
	[HideInInspector]public  iGUILabel			SoukoItemAmount3;
	[HideInInspector]public  iGUIImage			SoukoItem4;
	[HideInInspector]public  iGUILabel			SoukoItemAmount4;
	[HideInInspector]public  iGUIImage			SoukoItem5;
	[HideInInspector]public  iGUILabel			SoukoItemAmount5;
	[HideInInspector]public  iGUIImage			SoukoItem6;
	[HideInInspector]public  iGUILabel			SoukoItemAmount6;
	[HideInInspector]public  iGUIImage			SoukoItem7;
	[HideInInspector]public  iGUILabel			SoukoItemAmount7;
	[HideInInspector]public  iGUIImage			SoukoItem8;
	[HideInInspector]public  iGUILabel			SoukoItemAmount8;
	[HideInInspector]public  iGUIImage			SoukoItem9;
	[HideInInspector]public  iGUILabel			SoukoItemAmount9;
	[HideInInspector]public  iGUIImage			SoukoItem10;
	[HideInInspector]public  iGUILabel			SoukoItemAmount10;
	[HideInInspector]public  iGUIImage			SoukoItem11;
	[HideInInspector]public  iGUILabel			SoukoItemAmount11;
	[HideInInspector]public  iGUIImage			SoukoItem12;
	[HideInInspector]public  iGUILabel			SoukoItemAmount12;
	[HideInInspector]public  iGUIImage			SoukoItem13;
	[HideInInspector]public  iGUILabel			SoukoItemAmount13;
	[HideInInspector]public  iGUIImage			SoukoItem14;
	[HideInInspector]public  iGUILabel			SoukoItemAmount14;
	[HideInInspector]public  iGUIImage			SoukoItem15;
	[HideInInspector]public  iGUILabel			SoukoItemAmount15;
	[HideInInspector]public  iGUIImage			SoukoItem16;
	[HideInInspector]public  iGUILabel			SoukoItemAmount16;
	[HideInInspector]public  iGUIImage			SoukoItem17;
	[HideInInspector]public  iGUILabel			SoukoItemAmount17;
	[HideInInspector]public  iGUIImage			SoukoItem18;
	[HideInInspector]public  iGUILabel			SoukoItemAmount18;
	[HideInInspector]public  iGUIImage			SoukoItem19;
	[HideInInspector]public  iGUILabel			SoukoItemAmount19;
	[HideInInspector]public  iGUIImage			SoukoItem20;
	[HideInInspector]public  iGUILabel			SoukoItemAmount20;
	[HideInInspector]public  iGUIImage			SoukoItem21;
	[HideInInspector]public  iGUILabel			SoukoItemAmount21;
	[HideInInspector]public  iGUIImage			SoukoItem22;
	[HideInInspector]public  iGUILabel			SoukoItemAmount22;
	[HideInInspector]public  iGUIImage			SoukoItem23;
	[HideInInspector]public  iGUILabel			SoukoItemAmount23;
	[HideInInspector]public  iGUIImage			SoukoItem24;
	[HideInInspector]public  iGUILabel			SoukoItemAmount24;
	[HideInInspector]public  iGUIImage			SoukoItem25;
	[HideInInspector]public  iGUILabel			SoukoItemAmount25;
	[HideInInspector]public  iGUIImage			SoukoItem26;
	[HideInInspector]public  iGUILabel			SoukoItemAmount26;
	[HideInInspector]public  iGUIImage			SoukoItem27;
	[HideInInspector]public  iGUILabel			SoukoItemAmount27;
	[HideInInspector]public  iGUIImage			SoukoItem28;
	[HideInInspector]public  iGUILabel			SoukoItemAmount28;
	[HideInInspector]public  iGUIImage			SoukoItem29;
	[HideInInspector]public  iGUILabel			SoukoItemAmount29;
	[HideInInspector]public  iGUIImage			SoukoItem30;
	[HideInInspector]public  iGUILabel			SoukoItemAmount30;
	[HideInInspector]public  iGUIImage			SoukoItem31;
	[HideInInspector]public  iGUILabel			SoukoItemAmount31;
	[HideInInspector]public  iGUIImage			SoukoItem32;
	[HideInInspector]public  iGUILabel			SoukoItemAmount32;
	[HideInInspector]public  iGUIImage			SoukoItem33;
	[HideInInspector]public  iGUILabel			SoukoItemAmount33;
	[HideInInspector]public  iGUIImage			SoukoItem34;
	[HideInInspector]public  iGUILabel			SoukoItemAmount34;
	[HideInInspector]public  iGUIImage			SoukoItem35;
	[HideInInspector]public  iGUILabel			SoukoItemAmount35;
	[HideInInspector]public  iGUIImage			SoukoItem36;
	[HideInInspector]public  iGUILabel			SoukoItemAmount36;
	[HideInInspector]public  iGUIImage			SoukoItem37;
	[HideInInspector]public  iGUILabel			SoukoItemAmount37;
	[HideInInspector]public  iGUIImage			SoukoItem38;
	[HideInInspector]public  iGUILabel			SoukoItemAmount38;
	[HideInInspector]public  iGUIImage			SoukoItem39;
	[HideInInspector]public  iGUILabel			SoukoItemAmount39;
	[HideInInspector]public  iGUIImage			SoukoItem40;
	[HideInInspector]public  iGUILabel			SoukoItemAmount40;
	[HideInInspector]public  iGUIImage			SoukoItem41;
	[HideInInspector]public  iGUILabel			SoukoItemAmount41;
	[HideInInspector]public  iGUIImage			SoukoItem42;
	[HideInInspector]public  iGUILabel			SoukoItemAmount42;
	[HideInInspector]public  iGUIImage			SoukoItem43;
	[HideInInspector]public  iGUILabel			SoukoItemAmount43;
	[HideInInspector]public  iGUIImage			SoukoItem44;
	[HideInInspector]public  iGUILabel			SoukoItemAmount44;
	[HideInInspector]public  iGUIImage			SoukoItem45;
	[HideInInspector]public  iGUILabel			SoukoItemAmount45;
	[HideInInspector]public  iGUIImage			SoukoItem46;
	[HideInInspector]public  iGUILabel			SoukoItemAmount46;
	[HideInInspector]public  iGUIImage			SoukoItem47;
	[HideInInspector]public  iGUILabel			SoukoItemAmount47;
	[HideInInspector]public  iGUIImage			SoukoItem48;
	[HideInInspector]public  iGUILabel			SoukoItemAmount48;

	// 装備画面
	private List<Item_Data.Item> listSozaiA;
	/// <summary>
	/// The private item lists are not serialized and stay null until code assigns them, so reading
	/// Count or indexing before that raises a NullReferenceException.
	/// </summary>
	private List<Item_Data.Item> listSozaiC;

	/// <summary>
	/// Private ints that start at 0 on each creation; they sit with listSozaiA and listSozaiC and
	/// are not kept by Unity serialization.
	/// </summary>
	private int            intSozaiA;
	private int            intSozaiB;
	/// <summary>
	/// Three rows of six material images: SozaiA1 to A6, B1 to B6 and C1 to C6, 18 images in all.
	/// </summary>
	[HideInInspector]public  iGUIImage			SozaiA1;
	[HideInInspector]public  iGUIImage			SozaiA2;
	[HideInInspector]public  iGUIImage			SozaiA3;
	[HideInInspector]public  iGUIImage			SozaiA4;
	[HideInInspector]public  iGUIImage			SozaiA5;
	[HideInInspector]public  iGUIImage			SozaiA6;
	[HideInInspector]public  iGUIImage			SozaiB1;
	[HideInInspector]public  iGUIImage			SozaiB2;
	[HideInInspector]public  iGUIImage			SozaiB3;
	[HideInInspector]public  iGUIImage			SozaiB4;
	[HideInInspector]public  iGUIImage			SozaiB5;
	[HideInInspector]public  iGUIImage			SozaiB6;
	[HideInInspector]public  iGUIImage			SozaiC1;
	[HideInInspector]public  iGUIImage			SozaiC2;
	[HideInInspector]public  iGUIImage			SozaiC3;
	[HideInInspector]public  iGUIImage			SozaiC4;
	[HideInInspector]public  iGUIImage			SozaiC5;
	[HideInInspector]public  iGUIImage			SozaiC6;
	/// <summary>
	/// Souko1 through Souko18 pair an image with an amount label, 18 pairs in all, a smaller set
	/// than the 48 SoukoItem slots of the storage screen.
	/// </summary>
	[HideInInspector]public  iGUIImage			Souko1;
	[HideInInspector]public  iGUILabel			SoukoAmount1;
	[HideInInspector]public  iGUIImage			Souko2;
	[HideInInspector]public  iGUILabel			SoukoAmount2;
	[HideInInspector]public  iGUIImage			Souko3;
	[HideInInspector]public  iGUILabel			SoukoAmount3;
	[HideInInspector]public  iGUIImage			Souko4;
	[HideInInspector]public  iGUILabel			SoukoAmount4;
	[HideInInspector]public  iGUIImage			Souko5;
	[HideInInspector]public  iGUILabel			SoukoAmount5;
	[HideInInspector]public  iGUIImage			Souko6;
	[HideInInspector]public  iGUILabel			SoukoAmount6;
	[HideInInspector]public  iGUIImage			Souko7;
	[HideInInspector]public  iGUILabel			SoukoAmount7;
	[HideInInspector]public  iGUIImage			Souko8;
	[HideInInspector]public  iGUILabel			SoukoAmount8;
	[HideInInspector]public  iGUIImage			Souko9;
	[HideInInspector]public  iGUILabel			SoukoAmount9;
	[HideInInspector]public  iGUIImage			Souko10;
	[HideInInspector]public  iGUILabel			SoukoAmount10;
	[HideInInspector]public  iGUIImage			Souko11;
	[HideInInspector]public  iGUILabel			SoukoAmount11;
	[HideInInspector]public  iGUIImage			Souko12;
	[HideInInspector]public  iGUILabel			SoukoAmount12;
	[HideInInspector]public  iGUIImage			Souko13;
	[HideInInspector]public  iGUILabel			SoukoAmount13;
	[HideInInspector]public  iGUIImage			Souko14;
	[HideInInspector]public  iGUILabel			SoukoAmount14;
	[HideInInspector]public  iGUIImage			Souko15;
	[HideInInspector]public  iGUILabel			SoukoAmount15;
	[HideInInspector]public  iGUIImage			Souko16;
	[HideInInspector]public  iGUILabel			SoukoAmount16;
	[HideInInspector]public  iGUIImage			Souko17;
	[HideInInspector]public  iGUILabel			SoukoAmount17;
	[HideInInspector]public  iGUIImage			Souko18;
	[HideInInspector]public  iGUILabel			SoukoAmount18;
	/// <summary>
	/// Six equipment-slot images, EquipItem1 to EquipItem6.
	/// </summary>
	[HideInInspector]public  iGUIImage			EquipItem1;
	[HideInInspector]public  iGUIImage			EquipItem2;
	[HideInInspector]public  iGUIImage			EquipItem3;
	[HideInInspector]public  iGUIImage			EquipItem4;
	[HideInInspector]public  iGUIImage			EquipItem5;
	[HideInInspector]public  iGUIImage			EquipItem6;
	/// <summary>
	/// ItemEquip, ItemUse and ItemDrop are buttons, while ItemDrop2 is an image, so ItemDrop2
	/// cannot take a button click handler the way its neighbours can.
	/// </summary>
	[HideInInspector]public  iGUIButton	     	ItemEquip;
	[HideInInspector]public  iGUIButton	     	ItemUse;
	[HideInInspector]public  iGUIButton	     	ItemDrop;
	[HideInInspector]public  iGUIImage			ItemDrop2;
	/// <summary>
	/// Buttons that name the direction of an item transfer (to storage, to bag) and the make
	/// action.
	/// </summary>
	[HideInInspector]public  iGUIButton	    	SoukoTo;
	[HideInInspector]public  iGUIButton	    	BagTo;
	[HideInInspector]public  iGUIButton	    	ItemMake;

	/// <summary>
	/// Six image and amount pairs for a top row of bag items, separate from the 48-slot grid and
	/// from the six shortcut slots SItem1 to SItem6.
	/// </summary>
	[HideInInspector]public  iGUIImage			BagTopItem1;
	[HideInInspector]public  iGUILabel			BagTopItemAmount1;
	[HideInInspector]public  iGUIImage			BagTopItem2;
	[HideInInspector]public  iGUILabel			BagTopItemAmount2;
	[HideInInspector]public  iGUIImage			BagTopItem3;
	[HideInInspector]public  iGUILabel			BagTopItemAmount3;
	[HideInInspector]public  iGUIImage			BagTopItem4;
	[HideInInspector]public  iGUILabel			BagTopItemAmount4;
	[HideInInspector]public  iGUIImage			BagTopItem5;
	[HideInInspector]public  iGUILabel			BagTopItemAmount5;
	[HideInInspector]public  iGUIImage			BagTopItem6;
	[HideInInspector]public  iGUILabel			BagTopItemAmount6;

	// スキル画面
	[HideInInspector]public  iGUILabel			SkillLeft;
	/// <summary>
	/// 24 skill point labels arranged as rows A, B and C of eight each; the letter and number in
	/// the name are the only link between a label and its place in the grid.
	/// </summary>
	[HideInInspector]public  iGUILabel			SkillPointA1;
	[HideInInspector]public  iGUILabel			SkillPointA2;
	[HideInInspector]public  iGUILabel			SkillPointA3;
	[HideInInspector]public  iGUILabel			SkillPointA4;
	[HideInInspector]public  iGUILabel			SkillPointA5;
	[HideInInspector]public  iGUILabel			SkillPointA6;
	[HideInInspector]public  iGUILabel			SkillPointA7;
	[HideInInspector]public  iGUILabel			SkillPointA8;
	[HideInInspector]public  iGUILabel			SkillPointB1;
	[HideInInspector]public  iGUILabel			SkillPointB2;
	[HideInInspector]public  iGUILabel			SkillPointB3;
	[HideInInspector]public  iGUILabel			SkillPointB4;
	[HideInInspector]public  iGUILabel			SkillPointB5;
	[HideInInspector]public  iGUILabel			SkillPointB6;
	[HideInInspector]public  iGUILabel			SkillPointB7;
	[HideInInspector]public  iGUILabel			SkillPointB8;
	[HideInInspector]public  iGUILabel			SkillPointC1;
	[HideInInspector]public  iGUILabel			SkillPointC2;
	[HideInInspector]public  iGUILabel			SkillPointC3;
	[HideInInspector]public  iGUILabel			SkillPointC4;
	[HideInInspector]public  iGUILabel			SkillPointC5;
	[HideInInspector]public  iGUILabel			SkillPointC6;
	[HideInInspector]public  iGUILabel			SkillPointC7;
	[HideInInspector]public  iGUILabel			SkillPointC8;
	/// <summary>
	/// Text labels for the detail area: Comment and three AddEffect lines.
	/// </summary>
	[HideInInspector]public  iGUILabel			Comment;
	[HideInInspector]public  iGUILabel			AddEffect;
	[HideInInspector]public  iGUILabel			AddEffect2;
	[HideInInspector]public  iGUILabel			AddEffect3;
	/// <summary>
	/// Per-screen comment labels for storage and item making, kept apart from the main Comment
	/// label.
	/// </summary>
	[HideInInspector]public  iGUILabel			SoukoComment;
	[HideInInspector]public  iGUILabel			SoukoMakeComment;

	// 範囲外警告　
	[HideInInspector]public  iGUIPanel			BagAlert;
	/// <summary>
	/// Alert panels for storage, equipment and skills, joining BagAlert in the same group.
	/// </summary>
	[HideInInspector]public  iGUIPanel			SoukoAlert;
	[HideInInspector]public  iGUIPanel			EquipmentAlert;
	[HideInInspector]public  iGUIPanel			SkillAlert;

	/// <summary>
	/// ShopBlank1 through ShopBlank48 repeat the 48-cell blank grid for the shop.
	/// </summary>
	[HideInInspector]public  iGUIImage			ShopBlank1;
	[HideInInspector]public  iGUIImage			ShopBlank2;
	[HideInInspector]public  iGUIImage			ShopBlank3;
	[HideInInspector]public  iGUIImage			ShopBlank4;
	[HideInInspector]public  iGUIImage			ShopBlank5;
	[HideInInspector]public  iGUIImage			ShopBlank6;
	[HideInInspector]public  iGUIImage			ShopBlank7;
	[HideInInspector]public  iGUIImage			ShopBlank8;
	[HideInInspector]public  iGUIImage			ShopBlank9;
	[HideInInspector]public  iGUIImage			ShopBlank10;
	[HideInInspector]public  iGUIImage			ShopBlank11;
	[HideInInspector]public  iGUIImage			ShopBlank12;
	[HideInInspector]public  iGUIImage			ShopBlank13;
	[HideInInspector]public  iGUIImage			ShopBlank14;
	[HideInInspector]public  iGUIImage			ShopBlank15;
	[HideInInspector]public  iGUIImage			ShopBlank16;
	[HideInInspector]public  iGUIImage			ShopBlank17;
	[HideInInspector]public  iGUIImage			ShopBlank18;
	[HideInInspector]public  iGUIImage			ShopBlank19;
	[HideInInspector]public  iGUIImage			ShopBlank20;
	[HideInInspector]public  iGUIImage			ShopBlank21;
	[HideInInspector]public  iGUIImage			ShopBlank22;
	[HideInInspector]public  iGUIImage			ShopBlank23;
	[HideInInspector]public  iGUIImage			ShopBlank24;
	[HideInInspector]public  iGUIImage			ShopBlank25;
	[HideInInspector]public  iGUIImage			ShopBlank26;
	[HideInInspector]public  iGUIImage			ShopBlank27;
	[HideInInspector]public  iGUIImage			ShopBlank28;
	[HideInInspector]public  iGUIImage			ShopBlank29;
	[HideInInspector]public  iGUIImage			ShopBlank30;
	[HideInInspector]public  iGUIImage			ShopBlank31;
	[HideInInspector]public  iGUIImage			ShopBlank32;
	[HideInInspector]public  iGUIImage			ShopBlank33;
	[HideInInspector]public  iGUIImage			ShopBlank34;
	[HideInInspector]public  iGUIImage			ShopBlank35;
	[HideInInspector]public  iGUIImage			ShopBlank36;
	[HideInInspector]public  iGUIImage			ShopBlank37;
	[HideInInspector]public  iGUIImage			ShopBlank38;
	[HideInInspector]public  iGUIImage			ShopBlank39;
	[HideInInspector]public  iGUIImage			ShopBlank40;
	[HideInInspector]public  iGUIImage			ShopBlank41;
	[HideInInspector]public  iGUIImage			ShopBlank42;
	[HideInInspector]public  iGUIImage			ShopBlank43;
	[HideInInspector]public  iGUIImage			ShopBlank44;
	[HideInInspector]public  iGUIImage			ShopBlank45;
	[HideInInspector]public  iGUIImage			ShopBlank46;
	[HideInInspector]public  iGUIImage			ShopBlank47;
	[HideInInspector]public  iGUIImage			ShopBlank48;
	/// <summary>
	/// 48 shop image and amount pairs, laid out like the bag and storage grids.
	/// </summary>
	[HideInInspector]public  iGUIImage			ShopItem1;
	[HideInInspector]public  iGUILabel			ShopItemAmount1;
	[HideInInspector]public  iGUIImage			ShopItem2;
	[HideInInspector]public  iGUILabel			ShopItemAmount2;
	[HideInInspector]public  iGUIImage			ShopItem3;
	[HideInInspector]public  iGUILabel			ShopItemAmount3;
	[HideInInspector]public  iGUIImage			ShopItem4;
	[HideInInspector]public  iGUILabel			ShopItemAmount4;
	[HideInInspector]public  iGUIImage			ShopItem5;
	[HideInInspector]public  iGUILabel			ShopItemAmount5;
	[HideInInspector]public  iGUIImage			ShopItem6;
	[HideInInspector]public  iGUILabel			ShopItemAmount6;
	[HideInInspector]public  iGUIImage			ShopItem7;
	[HideInInspector]public  iGUILabel			ShopItemAmount7;
	[HideInInspector]public  iGUIImage			ShopItem8;
	[HideInInspector]public  iGUILabel			ShopItemAmount8;
	[HideInInspector]public  iGUIImage			ShopItem9;
	[HideInInspector]public  iGUILabel			ShopItemAmount9;
	[HideInInspector]public  iGUIImage			ShopItem10;
	[HideInInspector]public  iGUILabel			ShopItemAmount10;
	[HideInInspector]public  iGUIImage			ShopItem11;
	[HideInInspector]public  iGUILabel			ShopItemAmount11;
	[HideInInspector]public  iGUIImage			ShopItem12;
	[HideInInspector]public  iGUILabel			ShopItemAmount12;
	[HideInInspector]public  iGUIImage			ShopItem13;
	[HideInInspector]public  iGUILabel			ShopItemAmount13;
	[HideInInspector]public  iGUIImage			ShopItem14;
	[HideInInspector]public  iGUILabel			ShopItemAmount14;
	[HideInInspector]public  iGUIImage			ShopItem15;
	[HideInInspector]public  iGUILabel			ShopItemAmount15;
	[HideInInspector]public  iGUIImage			ShopItem16;
	[HideInInspector]public  iGUILabel			ShopItemAmount16;
	[HideInInspector]public  iGUIImage			ShopItem17;
	[HideInInspector]public  iGUILabel			ShopItemAmount17;
	[HideInInspector]public  iGUIImage			ShopItem18;
	[HideInInspector]public  iGUILabel			ShopItemAmount18;
	[HideInInspector]public  iGUIImage			ShopItem19;
	[HideInInspector]public  iGUILabel			ShopItemAmount19;
	[HideInInspector]public  iGUIImage			ShopItem20;
	[HideInInspector]public  iGUILabel			ShopItemAmount20;
	[HideInInspector]public  iGUIImage			ShopItem21;
	[HideInInspector]public  iGUILabel			ShopItemAmount21;
	[HideInInspector]public  iGUIImage			ShopItem22;
	[HideInInspector]public  iGUILabel			ShopItemAmount22;
	[HideInInspector]public  iGUIImage			ShopItem23;
	[HideInInspector]public  iGUILabel			ShopItemAmount23;
	[HideInInspector]public  iGUIImage			ShopItem24;
	[HideInInspector]public  iGUILabel			ShopItemAmount24;
	[HideInInspector]public  iGUIImage			ShopItem25;
	[HideInInspector]public  iGUILabel			ShopItemAmount25;
	[HideInInspector]public  iGUIImage			ShopItem26;
	[HideInInspector]public  iGUILabel			ShopItemAmount26;
	[HideInInspector]public  iGUIImage			ShopItem27;
	[HideInInspector]public  iGUILabel			ShopItemAmount27;
	[HideInInspector]public  iGUIImage			ShopItem28;
	[HideInInspector]public  iGUILabel			ShopItemAmount28;
	[HideInInspector]public  iGUIImage			ShopItem29;
	[HideInInspector]public  iGUILabel			ShopItemAmount29;
	[HideInInspector]public  iGUIImage			ShopItem30;
	[HideInInspector]public  iGUILabel			ShopItemAmount30;
	[HideInInspector]public  iGUIImage			ShopItem31;
	[HideInInspector]public  iGUILabel			ShopItemAmount31;
	[HideInInspector]public  iGUIImage			ShopItem32;
	[HideInInspector]public  iGUILabel			ShopItemAmount32;
	[HideInInspector]public  iGUIImage			ShopItem33;
	[HideInInspector]public  iGUILabel			ShopItemAmount33;
	[HideInInspector]public  iGUIImage			ShopItem34;
	[HideInInspector]public  iGUILabel			ShopItemAmount34;
	[HideInInspector]public  iGUIImage			ShopItem35;
	[HideInInspector]public  iGUILabel			ShopItemAmount35;
	[HideInInspector]public  iGUIImage			ShopItem36;
	[HideInInspector]public  iGUILabel			ShopItemAmount36;
	[HideInInspector]public  iGUIImage			ShopItem37;
	[HideInInspector]public  iGUILabel			ShopItemAmount37;
	[HideInInspector]public  iGUIImage			ShopItem38;
	[HideInInspector]public  iGUILabel			ShopItemAmount38;
	[HideInInspector]public  iGUIImage			ShopItem39;
	[HideInInspector]public  iGUILabel			ShopItemAmount39;
	[HideInInspector]public  iGUIImage			ShopItem40;
	[HideInInspector]public  iGUILabel			ShopItemAmount40;
	[HideInInspector]public  iGUIImage			ShopItem41;
	[HideInInspector]public  iGUILabel			ShopItemAmount41;
	[HideInInspector]public  iGUIImage			ShopItem42;
	[HideInInspector]public  iGUILabel			ShopItemAmount42;
	[HideInInspector]public  iGUIImage			ShopItem43;
	[HideInInspector]public  iGUILabel			ShopItemAmount43;
	[HideInInspector]public  iGUIImage			ShopItem44;
	[HideInInspector]public  iGUILabel			ShopItemAmount44;
	[HideInInspector]public  iGUIImage			ShopItem45;
	[HideInInspector]public  iGUILabel			ShopItemAmount45;
	[HideInInspector]public  iGUIImage			ShopItem46;
	[HideInInspector]public  iGUILabel			ShopItemAmount46;
	[HideInInspector]public  iGUIImage			ShopItem47;
	[HideInInspector]public  iGUILabel			ShopItemAmount47;
	[HideInInspector]public  iGUIImage			ShopItem48;
	[HideInInspector]public  iGUILabel			ShopItemAmount48;

	/// <summary>
	/// ShopComment and ShopCoinNumber sit outside the grid; the coin label is separate from
	/// BagCoinNumber, so the two screens each need their own update.
	/// </summary>
	[HideInInspector]public  iGUILabel			ShopComment;
	[HideInInspector]public  iGUILabel			ShopCoinNumber;
	// スキル
	[HideInInspector]public  iGUIImage			Skill1No1;
	/// <summary>
	/// Eight skills with three images each, named SkillnNom, 24 images in all.
	/// </summary>
	[HideInInspector]public  iGUIImage			Skill1No2;
	[HideInInspector]public  iGUIImage			Skill1No3;
	[HideInInspector]public  iGUIImage			Skill2No1;
	[HideInInspector]public  iGUIImage			Skill2No2;
	[HideInInspector]public  iGUIImage			Skill2No3;
	[HideInInspector]public  iGUIImage			Skill3No1;
	[HideInInspector]public  iGUIImage			Skill3No2;
	[HideInInspector]public  iGUIImage			Skill3No3;
	[HideInInspector]public  iGUIImage			Skill4No1;
	[HideInInspector]public  iGUIImage			Skill4No2;
	[HideInInspector]public  iGUIImage			Skill4No3;
	[HideInInspector]public  iGUIImage			Skill5No1;
	[HideInInspector]public  iGUIImage			Skill5No2;
	[HideInInspector]public  iGUIImage			Skill5No3;
	[HideInInspector]public  iGUIImage			Skill6No1;
	[HideInInspector]public  iGUIImage			Skill6No2;
	[HideInInspector]public  iGUIImage			Skill6No3;
	[HideInInspector]public  iGUIImage			Skill7No1;
	[HideInInspector]public  iGUIImage			Skill7No2;
	[HideInInspector]public  iGUIImage			Skill7No3;
	[HideInInspector]public  iGUIImage			Skill8No1;
	[HideInInspector]public  iGUIImage			Skill8No2;
	[HideInInspector]public  iGUIImage			Skill8No3;
	/// <summary>
	/// Buttons on the skill screen, separate from the 24 SkillPoint labels.
	/// </summary>
	[HideInInspector]public  iGUIButton			SkillSelectionPoint;
	[HideInInspector]public  iGUIButton			SkillReset;
	/// <summary>
	/// SkillComment is the skill screen's own text label, distinct from the general Comment label.
	/// </summary>
	[HideInInspector]public  iGUILabel			SkillComment;

	// 本棚
	[HideInInspector]public  iGUIImage			BookNo1;
	/// <summary>
	/// 24 BookNo images, each with a same-numbered BlindNo image declared right after the set.
	/// </summary>
	[HideInInspector]public  iGUIImage			BookNo2;
	[HideInInspector]public  iGUIImage			BookNo3;
	[HideInInspector]public  iGUIImage			BookNo4;
	[HideInInspector]public  iGUIImage			BookNo5;
	[HideInInspector]public  iGUIImage			BookNo6;
	[HideInInspector]public  iGUIImage			BookNo7;
	[HideInInspector]public  iGUIImage			BookNo8;
	[HideInInspector]public  iGUIImage			BookNo9;
	[HideInInspector]public  iGUIImage			BookNo10;
	[HideInInspector]public  iGUIImage			BookNo11;
	[HideInInspector]public  iGUIImage			BookNo12;
	[HideInInspector]public  iGUIImage			BookNo13;
	[HideInInspector]public  iGUIImage			BookNo14;
	[HideInInspector]public  iGUIImage			BookNo15;
	[HideInInspector]public  iGUIImage			BookNo16;
	[HideInInspector]public  iGUIImage			BookNo17;
	[HideInInspector]public  iGUIImage			BookNo18;
	[HideInInspector]public  iGUIImage			BookNo19;
	[HideInInspector]public  iGUIImage			BookNo20;
	[HideInInspector]public  iGUIImage			BookNo21;
	[HideInInspector]public  iGUIImage			BookNo22;
	[HideInInspector]public  iGUIImage			BookNo23;
	[HideInInspector]public  iGUIImage			BookNo24;
	/// <summary>
	/// BlindNo1 to BlindNo24 pair one-to-one by number with BookNo1 to BookNo24.
	/// </summary>
	[HideInInspector]public  iGUIImage			BlindNo1;
	[HideInInspector]public  iGUIImage			BlindNo2;
	[HideInInspector]public  iGUIImage			BlindNo3;
	[HideInInspector]public  iGUIImage			BlindNo4;
	[HideInInspector]public  iGUIImage			BlindNo5;
	[HideInInspector]public  iGUIImage			BlindNo6;
	[HideInInspector]public  iGUIImage			BlindNo7;
	[HideInInspector]public  iGUIImage			BlindNo8;
	[HideInInspector]public  iGUIImage			BlindNo9;
	[HideInInspector]public  iGUIImage			BlindNo10;
	[HideInInspector]public  iGUIImage			BlindNo11;
	[HideInInspector]public  iGUIImage			BlindNo12;
	[HideInInspector]public  iGUIImage			BlindNo13;
	[HideInInspector]public  iGUIImage			BlindNo14;
	[HideInInspector]public  iGUIImage			BlindNo15;
	[HideInInspector]public  iGUIImage			BlindNo16;
	[HideInInspector]public  iGUIImage			BlindNo17;
	[HideInInspector]public  iGUIImage			BlindNo18;
	[HideInInspector]public  iGUIImage			BlindNo19;
	[HideInInspector]public  iGUIImage			BlindNo20;
	[HideInInspector]public  iGUIImage			BlindNo21;
	[HideInInspector]public  iGUIImage			BlindNo22;
	[HideInInspector]public  iGUIImage			BlindNo23;
	[HideInInspector]public  iGUIImage			BlindNo24;


	// 本棚
	[HideInInspector]public  iGUILabel			BookComment;

	// クエブック

	[HideInInspector]public  iGUIImage			QuestL;
	/// <summary>
	/// Quest navigation and action images (left, right, whole map, drop) held beside QuestL.
	/// </summary>
	[HideInInspector]public  iGUIImage			QuestR;
	[HideInInspector]public  iGUIImage			QuestMapAll;
	[HideInInspector]public  iGUIImage			QuestDrop;

	/// <summary>
	/// 24 QuestNo images, each with a same-numbered QuestBlank image in the next block.
	/// </summary>
	[HideInInspector]public  iGUIImage			QuestNo1;
	[HideInInspector]public  iGUIImage			QuestNo2;
	[HideInInspector]public  iGUIImage			QuestNo3;
	[HideInInspector]public  iGUIImage			QuestNo4;
	[HideInInspector]public  iGUIImage			QuestNo5;
	[HideInInspector]public  iGUIImage			QuestNo6;
	[HideInInspector]public  iGUIImage			QuestNo7;
	[HideInInspector]public  iGUIImage			QuestNo8;
	[HideInInspector]public  iGUIImage			QuestNo9;
	[HideInInspector]public  iGUIImage			QuestNo10;
	[HideInInspector]public  iGUIImage			QuestNo11;
	[HideInInspector]public  iGUIImage			QuestNo12;
	[HideInInspector]public  iGUIImage			QuestNo13;
	[HideInInspector]public  iGUIImage			QuestNo14;
	[HideInInspector]public  iGUIImage			QuestNo15;
	[HideInInspector]public  iGUIImage			QuestNo16;
	[HideInInspector]public  iGUIImage			QuestNo17;
	[HideInInspector]public  iGUIImage			QuestNo18;
	[HideInInspector]public  iGUIImage			QuestNo19;
	[HideInInspector]public  iGUIImage			QuestNo20;
	[HideInInspector]public  iGUIImage			QuestNo21;
	[HideInInspector]public  iGUIImage			QuestNo22;
	[HideInInspector]public  iGUIImage			QuestNo23;
	[HideInInspector]public  iGUIImage			QuestNo24;
	/// <summary>
	/// QuestBlank1 to QuestBlank24 pair by number with QuestNo1 to QuestNo24; intQuestPage, a
	/// private int starting at 0, is declared with the private state further down.
	/// </summary>
	[HideInInspector]public  iGUIImage			QuestBlank1;
	[HideInInspector]public  iGUIImage			QuestBlank2;
	[HideInInspector]public  iGUIImage			QuestBlank3;
	[HideInInspector]public  iGUIImage			QuestBlank4;
	[HideInInspector]public  iGUIImage			QuestBlank5;
	[HideInInspector]public  iGUIImage			QuestBlank6;
	[HideInInspector]public  iGUIImage			QuestBlank7;
	[HideInInspector]public  iGUIImage			QuestBlank8;
	[HideInInspector]public  iGUIImage			QuestBlank9;
	[HideInInspector]public  iGUIImage			QuestBlank10;
	[HideInInspector]public  iGUIImage			QuestBlank11;
	[HideInInspector]public  iGUIImage			QuestBlank12;
	[HideInInspector]public  iGUIImage			QuestBlank13;
	[HideInInspector]public  iGUIImage			QuestBlank14;
	[HideInInspector]public  iGUIImage			QuestBlank15;
	[HideInInspector]public  iGUIImage			QuestBlank16;
	[HideInInspector]public  iGUIImage			QuestBlank17;
	[HideInInspector]public  iGUIImage			QuestBlank18;
	[HideInInspector]public  iGUIImage			QuestBlank19;
	[HideInInspector]public  iGUIImage			QuestBlank20;
	[HideInInspector]public  iGUIImage			QuestBlank21;
	[HideInInspector]public  iGUIImage			QuestBlank22;
	[HideInInspector]public  iGUIImage			QuestBlank23;
	[HideInInspector]public  iGUIImage			QuestBlank24;


	/// <summary>
	/// QuestComment is the quest screen's text label.
	/// </summary>
	[HideInInspector]public  iGUILabel			QuestComment;

	// マップ
	[HideInInspector]public  iGUIImage			MapBack;
	/// <summary>
	/// Marker images over the MapBack image: the player, quest and MapWar markers.
	/// </summary>
	[HideInInspector]public  iGUIImage			MapMe;
	[HideInInspector]public  iGUIImage			MapQuest;
	[HideInInspector]public  iGUIImage			MapWar;

	// マップ全部
	[HideInInspector]public  iGUIImage			MapAllNo1;
	/// <summary>
	/// MapAllNo fields run 1 to 47 and then only 57, 64, 65, 66 and 67, so there are 52 of them; no
	/// field exists for 48 to 56 or 58 to 63.
	/// </summary>
	[HideInInspector]public  iGUIImage			MapAllNo2;
	[HideInInspector]public  iGUIImage			MapAllNo3;
	[HideInInspector]public  iGUIImage			MapAllNo4;
	[HideInInspector]public  iGUIImage			MapAllNo5;
	[HideInInspector]public  iGUIImage			MapAllNo6;
	[HideInInspector]public  iGUIImage			MapAllNo7;
	[HideInInspector]public  iGUIImage			MapAllNo8;
	[HideInInspector]public  iGUIImage			MapAllNo9;
	[HideInInspector]public  iGUIImage			MapAllNo10;
	[HideInInspector]public  iGUIImage			MapAllNo11;
	[HideInInspector]public  iGUIImage			MapAllNo12;
	[HideInInspector]public  iGUIImage			MapAllNo13;
	[HideInInspector]public  iGUIImage			MapAllNo14;
	[HideInInspector]public  iGUIImage			MapAllNo15;
	[HideInInspector]public  iGUIImage			MapAllNo16;
	[HideInInspector]public  iGUIImage			MapAllNo17;
	[HideInInspector]public  iGUIImage			MapAllNo18;
	[HideInInspector]public  iGUIImage			MapAllNo19;
	[HideInInspector]public  iGUIImage			MapAllNo20;
	[HideInInspector]public  iGUIImage			MapAllNo21;
	[HideInInspector]public  iGUIImage			MapAllNo22;
	[HideInInspector]public  iGUIImage			MapAllNo23;
	[HideInInspector]public  iGUIImage			MapAllNo24;
	[HideInInspector]public  iGUIImage			MapAllNo25;
	[HideInInspector]public  iGUIImage			MapAllNo26;
	[HideInInspector]public  iGUIImage			MapAllNo27;
	[HideInInspector]public  iGUIImage			MapAllNo28;
	[HideInInspector]public  iGUIImage			MapAllNo29;
	[HideInInspector]public  iGUIImage			MapAllNo30;
	[HideInInspector]public  iGUIImage			MapAllNo31;
	[HideInInspector]public  iGUIImage			MapAllNo32;
	[HideInInspector]public  iGUIImage			MapAllNo33;
	[HideInInspector]public  iGUIImage			MapAllNo34;
	[HideInInspector]public  iGUIImage			MapAllNo35;
	[HideInInspector]public  iGUIImage			MapAllNo36;
	[HideInInspector]public  iGUIImage			MapAllNo37;
	[HideInInspector]public  iGUIImage			MapAllNo38;
	[HideInInspector]public  iGUIImage			MapAllNo39;
	[HideInInspector]public  iGUIImage			MapAllNo40;
	[HideInInspector]public  iGUIImage			MapAllNo41;
	[HideInInspector]public  iGUIImage			MapAllNo42;
	[HideInInspector]public  iGUIImage			MapAllNo43;
	[HideInInspector]public  iGUIImage			MapAllNo44;
	[HideInInspector]public  iGUIImage			MapAllNo45;
	[HideInInspector]public  iGUIImage			MapAllNo46;
	[HideInInspector]public  iGUIImage			MapAllNo47;
	/// <summary>
	/// The numbering jumps here from 47 to 57, so code that walks the map images by number has to
	/// account for the values with no field.
	/// </summary>
	[HideInInspector]public  iGUIImage			MapAllNo57;
	[HideInInspector]public  iGUIImage			MapAllNo64;
	[HideInInspector]public  iGUIImage			MapAllNo65;
	[HideInInspector]public  iGUIImage			MapAllNo66;
	[HideInInspector]public  iGUIImage			MapAllNo67;


	/// <summary>
	/// MapAllComment is the text label for the whole-map screen.
	/// </summary>
	[HideInInspector]public  iGUILabel			MapAllComment;

	// スキル
	[HideInInspector]public  iGUIImage			SkillTopItem1;
	/// <summary>
	/// Six image and amount pairs for the skill screen's top row, parallel to the six BagTopItem
	/// pairs.
	/// </summary>
	[HideInInspector]public  iGUILabel			SkillTopItemAmount1;
	[HideInInspector]public  iGUIImage			SkillTopItem2;
	[HideInInspector]public  iGUILabel			SkillTopItemAmount2;
	[HideInInspector]public  iGUIImage			SkillTopItem3;
	[HideInInspector]public  iGUILabel			SkillTopItemAmount3;
	[HideInInspector]public  iGUIImage			SkillTopItem4;
	[HideInInspector]public  iGUILabel			SkillTopItemAmount4;
	[HideInInspector]public  iGUIImage			SkillTopItem5;
	[HideInInspector]public  iGUILabel			SkillTopItemAmount5;
	[HideInInspector]public  iGUIImage			SkillTopItem6;
	[HideInInspector]public  iGUILabel			SkillTopItemAmount6;

	/// <summary>
	/// Shop1 to Shop16 are 16 image references, a set separate from the 48 ShopItem slots.
	/// </summary>
	[HideInInspector]public  iGUIImage			Shop1;
	[HideInInspector]public  iGUIImage			Shop2;
	[HideInInspector]public  iGUIImage			Shop3;
	[HideInInspector]public  iGUIImage			Shop4;
	[HideInInspector]public  iGUIImage			Shop5;
	[HideInInspector]public  iGUIImage			Shop6;
	[HideInInspector]public  iGUIImage			Shop7;
	[HideInInspector]public  iGUIImage			Shop8;
	[HideInInspector]public  iGUIImage			Shop9;
	[HideInInspector]public  iGUIImage			Shop10;
	[HideInInspector]public  iGUIImage			Shop11;
	[HideInInspector]public  iGUIImage			Shop12;
	[HideInInspector]public  iGUIImage			Shop13;
	[HideInInspector]public  iGUIImage			Shop14;
	[HideInInspector]public  iGUIImage			Shop15;
	[HideInInspector]public  iGUIImage			Shop16;

	// 範囲外警告
	[HideInInspector]public  iGUIPanel			ShopAlert;
	/// <summary>
	/// ShopItemAlert is a second shop alert panel next to ShopAlert.
	/// </summary>
	[HideInInspector]public  iGUIPanel			ShopItemAlert;

	// 左上
	[HideInInspector]public  iGUIImage			MenuOn;
	/// <summary>
	/// Jump images for skill, bag and quest, sitting next to MenuOn.
	/// </summary>
	[HideInInspector]public  iGUIImage			SkillJump;
	[HideInInspector]public  iGUIImage			BagJump;
	[HideInInspector]public  iGUIImage			QuestJump;

	/// <summary>
	/// Seven S-suffixed images: bag, cancel, skill, book, map, quest and setting.
	/// </summary>
	[HideInInspector]public iGUIImage           BagS;
	[HideInInspector]public iGUIImage           CancelS;
	[HideInInspector]public iGUIImage           SkillS;
	[HideInInspector]public iGUIImage           BookS;
	[HideInInspector]public iGUIImage           MapS;
	[HideInInspector]public iGUIImage           QuestS;
	[HideInInspector]public iGUIImage           SettingS;

	//////////// 右上 //////////////
	[HideInInspector]public  iGUILabel          NameLabel;

	// 経験値ゲージ
	[HideInInspector]public  iGUIProgressBar    Exp;

	// キャストバー
	[HideInInspector]public  iGUIProgressBar    CastBar;

	// ターゲットのLVと名前
	[HideInInspector]public  iGUILabel			MobNameLabel;

	// 属性
	[HideInInspector]public  iGUIImage			MobZokuseiFire;
	/// <summary>
	/// Four Zokusei images for the target (fire, wood, water and Hane) beside MobZokuseiFire.
	/// </summary>
	[HideInInspector]public  iGUIImage			MobZokuseiWood;
	[HideInInspector]public  iGUIImage			MobZokuseiWater;
	[HideInInspector]public  iGUIImage			MobZokuseiHane;

	// ペット
	[HideInInspector]public  iGUIImage			PetHp;
	/// <summary>
	/// PetHp and PetHpBar are images, separate from the PetGage progress bar declared earlier.
	/// </summary>
	[HideInInspector]public  iGUIImage			PetHpBar;

	// バフ
	[HideInInspector]public  iGUIImage			Buff1;
	/// <summary>
	/// Six buff images, Buff1 to Buff6; the private single Buff field further down has the same
	/// type.
	/// </summary>
	[HideInInspector]public  iGUIImage			Buff2;
	[HideInInspector]public  iGUIImage			Buff3;
	[HideInInspector]public  iGUIImage			Buff4;
	[HideInInspector]public  iGUIImage			Buff5;
	[HideInInspector]public  iGUIImage			Buff6;


	/// <summary>
	/// A public float that is serialized, hidden in the Inspector and 0 unless set; it sits next to
	/// the CastBar progress bar.
	/// </summary>
	[HideInInspector]public float               castTime;

	// 暗闇
	[HideInInspector]public  iGUIPanel          Blind;

	// ショートカット
	[HideInInspector]public  iGUIImage          SItem1;
	/// <summary>
	/// Six shortcut image and amount pairs (SItem1 to SItem6 with SItemAmount1 to SItemAmount6).
	/// </summary>
	[HideInInspector]public  iGUILabel          SItemAmount1;
	[HideInInspector]public  iGUIImage          SItem2;
	[HideInInspector]public  iGUILabel          SItemAmount2;
	[HideInInspector]public  iGUIImage          SItem3;
	[HideInInspector]public  iGUILabel          SItemAmount3;
	[HideInInspector]public  iGUIImage          SItem4;
	[HideInInspector]public  iGUILabel          SItemAmount4;
	[HideInInspector]public  iGUIImage          SItem5;
	[HideInInspector]public  iGUILabel          SItemAmount5;
	[HideInInspector]public  iGUIImage          SItem6;
	[HideInInspector]public  iGUILabel          SItemAmount6;

	// ゲージ
	[HideInInspector]public iGUIGauge KItem1;
	/// <summary>
	/// Six iGUIGauge references, KItem1 to KItem6, matching the six shortcut pairs by number.
	/// </summary>
	[HideInInspector]public iGUIGauge KItem2;
	[HideInInspector]public iGUIGauge KItem3;
	[HideInInspector]public iGUIGauge KItem4;
	[HideInInspector]public iGUIGauge KItem5;
	[HideInInspector]public iGUIGauge KItem6;

	// ポップアップとか

	//// 相談ウインドウ
	[HideInInspector]public  iGUILabel          CommentStr;

	//// 牢屋
	[HideInInspector]public  iGUILabel          PrisonStr;

	//// 鍵
	[HideInInspector]public  iGUILabel          LockpickStr;

	/// <summary>
	/// BindStr is the text label for BindWin, declared with the other pop-up strings.
	/// </summary>
	[HideInInspector]public  iGUILabel          BindStr;

	//// 傭兵
	[HideInInspector]public  iGUILabel          YouheiStr;

	//// 運び
	[HideInInspector]public  iGUILabel          HakobiStr;

	//// 確認
	[HideInInspector]public  iGUILabel          AskStr;

	//カメラアングル
	[HideInInspector]public int                 CameraAngle;

	//ジョイスティックボタン
	[HideInInspector]public iGUITouchJoystick	touchJoystick;


	// 昼夜の画像切り替え用
	public Texture2D TexDay;
	/// <summary>
	/// TexDay and TexNight are public with no HideInInspector, so they show in the Inspector and
	/// must be assigned there; otherwise they stay null.
	/// </summary>
	public Texture2D TexNight;

	// PopItem
	public GameObject item_Obj_Pref;


		/// <summary>
		/// These fields have no modifier, so they are private and not serialized; the player
		/// components start null until code looks them up.
		/// </summary>
		PlayerSkill				playerSkill;
		PlayerStatus			playerStatus;
		HeroController			heroController;

		/// <summary>
		/// The selected item is held as an Item_Obj reference; it is null whenever nothing is
		/// selected, including at start.
		/// </summary>
		Item_Obj				SelectionItem;
		/// <summary>
		/// Private floats start at 0 on each creation, so the menu timer and the stored default
		/// menu height have no value until code sets them.
		/// </summary>
		float 					TimerMenu;
		float 					DefaultMenuHeight;

		/// <summary>
		/// Holds a GUI_Menu.TypeSkillHover value next to SkillIndex, an int that starts at 0.
		/// </summary>
		GUI_Menu.TypeSkillHover TypeSkill;
		int 					SkillIndex;
		/// <summary>
		/// Private numeric state: a distance and two G-prefixed timer floats that start at 0, and
		/// an int index that also starts at 0.
		/// </summary>
		float					destinationDistance;
		float 					Gtimer;
		float 					Gtime;
		int					intIndexRootNo;

		/// <summary>
		/// An array of NpcYouhei.Youhei entries; it is null until assigned, so its Length cannot be
		/// read before then.
		/// </summary>
		NpcYouhei.Youhei[] youheiList;

		/// <summary>
		/// Ground objects are held as a private array, null until code fills it; Unity does not
		/// restore it between sessions.
		/// </summary>
		GameObject[] groundObjects;

		// 確認するボタン
		bool askFuctionFlg;

		// エブリプレイ
		float everyplayTime;

		// クエブック
		int					intQuestPage;

		/// <summary>
		/// Single private references of the same types as the numbered shortcut, gauge and buff
		/// widgets; they start null and are not serialized.
		/// </summary>
		iGUIGauge KItem;
		iGUIImage SItem;
		iGUIImage BItem;
		iGUILabel SItemAmount;
		iGUIImage Buff;
		/// <summary>
		/// Both flags are written as false explicitly, which is also the C# default for a bool
		/// field.
		/// </summary>
		bool flgColored = false;
		// アイテムがタッチしているかどうか
		bool ItemCanMove = false;
	#endregion var


	#region Static accessor
		/// <summary>
		/// Static and private: one slot shared by every iGUICode_BreemVillage in the process. Unity
		/// does not serialize static fields, so it is null until code assigns it and keeps its last
		/// value until it is reassigned.
		/// </summary>
		private static iGUICode_BreemVillage instance;
	#endregion
}
