/*
 * Drives the village screen's UI setup and its timed saving. Awake registers the component as the
 * shared instance and reads the save slot number, which both save routines later use as a key
 * suffix, so Awake has to run before they do. Start collapses the menu panels, clears the comment
 * labels, scales label fonts to the screen width, fills the blind image array, sets the touch
 * joystick from the stored setting, and starts three Invoke timers. SaveScene then re-arms itself
 * every 25 seconds, and SaveWar every 15 seconds until CancelSaveWar stops it.
 */
using UnityEngine;

public partial class iGUICode_BreemVillage : MonoBehaviour
{

    /// <summary>
    /// Starts at -1, the value the shown code gives it before any question is asked.
    /// </summary>
    private int askPrisonFuctionNo = -1; //質問用の変数
    /// <summary>
    /// Starts at -1, like the prison question number, until code elsewhere in the class sets it.
    /// </summary>
    private int askLockpickItemNo = -1;
    /// <summary>
    /// Starts as an empty string and is paired with the lockpick item number above.
    /// </summary>
    private string askLockpickZoneName = string.Empty;
    /// <summary>
    /// One NpcHakobi object is created per component instance, at the same time as the component.
    /// </summary>
    private NpcHakobi getNph = new NpcHakobi();
    /// <summary>
    /// Holds exactly 24 slots, index 0 through 23, filled in Start from BlindNo1 through BlindNo24;
    /// anything that indexes it should stay within that range.
    /// </summary>
    iGUI.iGUIImage[] BlindWorks = new iGUI.iGUIImage[24];

    public iGUICode_BreemVillage()
    {
    }

    /// <summary>
    /// Returns the static instance assigned in Awake, so callers get the component that woke most
    /// recently.
    /// </summary>
    public static iGUICode_BreemVillage getInstance()
    {
        return instance;
    }
    void Awake()
    {
        // Set first in Awake so that other objects' Start methods, which Unity runs after every
        // Awake, can reach this component through getInstance.
        instance = this;

        // The slot number defaults to 1 when no value was stored; SaveScene and SaveWar build
        // their PlayerPrefs keys from it.
        intIndexRootNo = PlayerPrefs.GetInt("indexRootNo", 1);
        Koko.enabled = false;
    }

    // Use this for initialization
    void Start()
    {

        // A fresh item object, so the selection is never null once Start has run.
        SelectionItem = new Item_Obj();

        // Reads the bag panel's height before it is collapsed below; if BagS.setHeight(0) ran
        // first, DefaultMenuHeight would be captured as 0 and the three bars sized from it would
        // vanish.
        DefaultMenuHeight = BagS.positionAndSize.height;

        // These three bars open at the full captured height, while the six panels that follow
        // start collapsed to zero height.
        MenuOn.setHeight(DefaultMenuHeight);
        RemoveYouhei.setHeight(DefaultMenuHeight);
        StopCamera.setHeight(DefaultMenuHeight);
        BagS.setHeight(0);
        SkillS.setHeight(0);
        BookS.setHeight(0);
        MapS.setHeight(0);
        QuestS.setHeight(0);
        SettingS.setHeight(0);
        // Clears every comment and effect label so no placeholder text shows before an item,
        // skill, book, quest or map entry is chosen.
        Comment.label.text = string.Empty;
        AddEffect.label.text = string.Empty;
        AddEffect2.label.text = string.Empty;
        AddEffect3.label.text = string.Empty;
        ShopComment.label.text = string.Empty;
        SkillComment.label.text = string.Empty;
        BookComment.label.text = string.Empty;
        QuestComment.label.text = string.Empty;
        MapAllComment.label.text = string.Empty;

        // Scales a base size of 23 by the screen width against a 570-pixel reference and truncates
        // toward zero, e.g. width 570 gives 23, width 800 gives 32 (from 32.28), width 1140 gives
        // 46.
        int DefaultFontSize = (int)(23 * (Screen.width / 570f));

        //フォントサイズ初期変更
        NameLabel.style.fontSize = DefaultFontSize;
        BagCoinNumber.style.fontSize = DefaultFontSize;
        BagMeisei.style.fontSize = DefaultFontSize;
        BagMeiseiLabel.style.fontSize = DefaultFontSize;

        Comment.style.fontSize = DefaultFontSize;
        AddEffect.style.fontSize = DefaultFontSize;
        AddEffect2.style.fontSize = DefaultFontSize;
        AddEffect3.style.fontSize = DefaultFontSize;

        SoukoAmount1.style.fontSize = DefaultFontSize;
        SoukoAmount2.style.fontSize = DefaultFontSize;
        SoukoAmount3.style.fontSize = DefaultFontSize;
        SoukoAmount4.style.fontSize = DefaultFontSize;
        SoukoAmount5.style.fontSize = DefaultFontSize;
        SoukoAmount6.style.fontSize = DefaultFontSize;
        SoukoAmount7.style.fontSize = DefaultFontSize;
        SoukoAmount8.style.fontSize = DefaultFontSize;
        SoukoAmount9.style.fontSize = DefaultFontSize;
        SoukoAmount10.style.fontSize = DefaultFontSize;
        SoukoAmount11.style.fontSize = DefaultFontSize;
        SoukoAmount12.style.fontSize = DefaultFontSize;
        SoukoAmount13.style.fontSize = DefaultFontSize;
        SoukoAmount14.style.fontSize = DefaultFontSize;
        SoukoAmount15.style.fontSize = DefaultFontSize;
        SoukoAmount16.style.fontSize = DefaultFontSize;
        SoukoAmount17.style.fontSize = DefaultFontSize;
        SoukoAmount18.style.fontSize = DefaultFontSize;

        SoukoItemAmount1.style.fontSize = DefaultFontSize;
        SoukoItemAmount2.style.fontSize = DefaultFontSize;
        SoukoItemAmount3.style.fontSize = DefaultFontSize;
        SoukoItemAmount4.style.fontSize = DefaultFontSize;
        SoukoItemAmount5.style.fontSize = DefaultFontSize;
        SoukoItemAmount6.style.fontSize = DefaultFontSize;
        SoukoItemAmount7.style.fontSize = DefaultFontSize;
        SoukoItemAmount8.style.fontSize = DefaultFontSize;
        SoukoItemAmount9.style.fontSize = DefaultFontSize;
        SoukoItemAmount10.style.fontSize = DefaultFontSize;
        SoukoItemAmount11.style.fontSize = DefaultFontSize;
        SoukoItemAmount12.style.fontSize = DefaultFontSize;
        SoukoItemAmount13.style.fontSize = DefaultFontSize;
        SoukoItemAmount14.style.fontSize = DefaultFontSize;
        SoukoItemAmount15.style.fontSize = DefaultFontSize;
        SoukoItemAmount16.style.fontSize = DefaultFontSize;
        SoukoItemAmount17.style.fontSize = DefaultFontSize;
        SoukoItemAmount18.style.fontSize = DefaultFontSize;
        SoukoItemAmount19.style.fontSize = DefaultFontSize;
        SoukoItemAmount20.style.fontSize = DefaultFontSize;
        SoukoItemAmount21.style.fontSize = DefaultFontSize;
        SoukoItemAmount22.style.fontSize = DefaultFontSize;
        SoukoItemAmount23.style.fontSize = DefaultFontSize;
        SoukoItemAmount24.style.fontSize = DefaultFontSize;
        SoukoItemAmount25.style.fontSize = DefaultFontSize;
        SoukoItemAmount26.style.fontSize = DefaultFontSize;
        SoukoItemAmount27.style.fontSize = DefaultFontSize;
        SoukoItemAmount28.style.fontSize = DefaultFontSize;
        SoukoItemAmount29.style.fontSize = DefaultFontSize;
        SoukoItemAmount30.style.fontSize = DefaultFontSize;
        SoukoItemAmount31.style.fontSize = DefaultFontSize;
        SoukoItemAmount32.style.fontSize = DefaultFontSize;
        SoukoItemAmount33.style.fontSize = DefaultFontSize;
        SoukoItemAmount34.style.fontSize = DefaultFontSize;
        SoukoItemAmount35.style.fontSize = DefaultFontSize;
        SoukoItemAmount36.style.fontSize = DefaultFontSize;
        SoukoItemAmount37.style.fontSize = DefaultFontSize;
        SoukoItemAmount38.style.fontSize = DefaultFontSize;
        SoukoItemAmount39.style.fontSize = DefaultFontSize;
        SoukoItemAmount40.style.fontSize = DefaultFontSize;
        SoukoItemAmount41.style.fontSize = DefaultFontSize;
        SoukoItemAmount42.style.fontSize = DefaultFontSize;
        SoukoItemAmount43.style.fontSize = DefaultFontSize;
        SoukoItemAmount44.style.fontSize = DefaultFontSize;
        SoukoItemAmount45.style.fontSize = DefaultFontSize;
        SoukoItemAmount46.style.fontSize = DefaultFontSize;
        SoukoItemAmount47.style.fontSize = DefaultFontSize;
        SoukoItemAmount48.style.fontSize = DefaultFontSize;

        BagItemAmount1.style.fontSize = DefaultFontSize;
        BagItemAmount2.style.fontSize = DefaultFontSize;
        BagItemAmount3.style.fontSize = DefaultFontSize;
        BagItemAmount4.style.fontSize = DefaultFontSize;
        BagItemAmount5.style.fontSize = DefaultFontSize;
        BagItemAmount6.style.fontSize = DefaultFontSize;
        BagItemAmount7.style.fontSize = DefaultFontSize;
        BagItemAmount8.style.fontSize = DefaultFontSize;
        BagItemAmount9.style.fontSize = DefaultFontSize;
        BagItemAmount10.style.fontSize = DefaultFontSize;
        BagItemAmount11.style.fontSize = DefaultFontSize;
        BagItemAmount12.style.fontSize = DefaultFontSize;
        BagItemAmount13.style.fontSize = DefaultFontSize;
        BagItemAmount14.style.fontSize = DefaultFontSize;
        BagItemAmount15.style.fontSize = DefaultFontSize;
        BagItemAmount16.style.fontSize = DefaultFontSize;
        BagItemAmount17.style.fontSize = DefaultFontSize;
        BagItemAmount18.style.fontSize = DefaultFontSize;
        BagItemAmount19.style.fontSize = DefaultFontSize;
        BagItemAmount20.style.fontSize = DefaultFontSize;
        BagItemAmount21.style.fontSize = DefaultFontSize;
        BagItemAmount22.style.fontSize = DefaultFontSize;
        BagItemAmount23.style.fontSize = DefaultFontSize;
        BagItemAmount24.style.fontSize = DefaultFontSize;
        BagItemAmount25.style.fontSize = DefaultFontSize;
        BagItemAmount26.style.fontSize = DefaultFontSize;
        BagItemAmount27.style.fontSize = DefaultFontSize;
        BagItemAmount28.style.fontSize = DefaultFontSize;
        BagItemAmount29.style.fontSize = DefaultFontSize;
        BagItemAmount30.style.fontSize = DefaultFontSize;
        BagItemAmount31.style.fontSize = DefaultFontSize;
        BagItemAmount32.style.fontSize = DefaultFontSize;
        BagItemAmount33.style.fontSize = DefaultFontSize;
        BagItemAmount34.style.fontSize = DefaultFontSize;
        BagItemAmount35.style.fontSize = DefaultFontSize;
        BagItemAmount36.style.fontSize = DefaultFontSize;
        BagItemAmount37.style.fontSize = DefaultFontSize;
        BagItemAmount38.style.fontSize = DefaultFontSize;
        BagItemAmount39.style.fontSize = DefaultFontSize;
        BagItemAmount40.style.fontSize = DefaultFontSize;
        BagItemAmount41.style.fontSize = DefaultFontSize;
        BagItemAmount42.style.fontSize = DefaultFontSize;
        BagItemAmount43.style.fontSize = DefaultFontSize;
        BagItemAmount44.style.fontSize = DefaultFontSize;
        BagItemAmount45.style.fontSize = DefaultFontSize;
        BagItemAmount46.style.fontSize = DefaultFontSize;
        BagItemAmount47.style.fontSize = DefaultFontSize;
        BagItemAmount48.style.fontSize = DefaultFontSize;

        ShopCoinNumber.style.fontSize = DefaultFontSize;
        ShopComment.style.fontSize = DefaultFontSize;
        ShopItemAmount1.style.fontSize = DefaultFontSize;
        ShopItemAmount2.style.fontSize = DefaultFontSize;
        ShopItemAmount3.style.fontSize = DefaultFontSize;
        ShopItemAmount4.style.fontSize = DefaultFontSize;
        ShopItemAmount5.style.fontSize = DefaultFontSize;
        ShopItemAmount6.style.fontSize = DefaultFontSize;
        ShopItemAmount7.style.fontSize = DefaultFontSize;
        ShopItemAmount8.style.fontSize = DefaultFontSize;
        ShopItemAmount9.style.fontSize = DefaultFontSize;
        ShopItemAmount10.style.fontSize = DefaultFontSize;
        ShopItemAmount11.style.fontSize = DefaultFontSize;
        ShopItemAmount12.style.fontSize = DefaultFontSize;
        ShopItemAmount13.style.fontSize = DefaultFontSize;
        ShopItemAmount14.style.fontSize = DefaultFontSize;
        ShopItemAmount15.style.fontSize = DefaultFontSize;
        ShopItemAmount16.style.fontSize = DefaultFontSize;
        ShopItemAmount17.style.fontSize = DefaultFontSize;
        ShopItemAmount18.style.fontSize = DefaultFontSize;
        ShopItemAmount19.style.fontSize = DefaultFontSize;
        ShopItemAmount20.style.fontSize = DefaultFontSize;
        ShopItemAmount21.style.fontSize = DefaultFontSize;
        ShopItemAmount22.style.fontSize = DefaultFontSize;
        ShopItemAmount23.style.fontSize = DefaultFontSize;
        ShopItemAmount24.style.fontSize = DefaultFontSize;
        ShopItemAmount25.style.fontSize = DefaultFontSize;
        ShopItemAmount26.style.fontSize = DefaultFontSize;
        ShopItemAmount27.style.fontSize = DefaultFontSize;
        ShopItemAmount28.style.fontSize = DefaultFontSize;
        ShopItemAmount29.style.fontSize = DefaultFontSize;
        ShopItemAmount30.style.fontSize = DefaultFontSize;
        ShopItemAmount31.style.fontSize = DefaultFontSize;
        ShopItemAmount32.style.fontSize = DefaultFontSize;
        ShopItemAmount33.style.fontSize = DefaultFontSize;
        ShopItemAmount34.style.fontSize = DefaultFontSize;
        ShopItemAmount35.style.fontSize = DefaultFontSize;
        ShopItemAmount36.style.fontSize = DefaultFontSize;
        ShopItemAmount37.style.fontSize = DefaultFontSize;
        ShopItemAmount38.style.fontSize = DefaultFontSize;
        ShopItemAmount39.style.fontSize = DefaultFontSize;
        ShopItemAmount40.style.fontSize = DefaultFontSize;
        ShopItemAmount41.style.fontSize = DefaultFontSize;
        ShopItemAmount42.style.fontSize = DefaultFontSize;
        ShopItemAmount43.style.fontSize = DefaultFontSize;
        ShopItemAmount44.style.fontSize = DefaultFontSize;
        ShopItemAmount45.style.fontSize = DefaultFontSize;
        ShopItemAmount46.style.fontSize = DefaultFontSize;
        ShopItemAmount47.style.fontSize = DefaultFontSize;
        ShopItemAmount48.style.fontSize = DefaultFontSize;

        SkillComment.style.fontSize = DefaultFontSize;

        // Map text is 1.5 times the base size, e.g. 46 becomes 69 on a 1140-pixel-wide screen.
        MapAllComment.style.fontSize = (int)(DefaultFontSize * 1.5f);

        // Book and quest text is divided by 1.25 and truncated, e.g. 46 becomes 36 (from 36.8).
        BookComment.style.fontSize = (int)(DefaultFontSize / 1.25f);

        QuestComment.style.fontSize = (int)(DefaultFontSize / 1.25f);


        SummaryAttackL.style.fontSize = DefaultFontSize;
        SummaryDefendL.style.fontSize = DefaultFontSize;
        SummarySpeedL.style.fontSize = DefaultFontSize;
        SummaryHitL.style.fontSize = DefaultFontSize;

        SummaryAttack.style.fontSize = DefaultFontSize;
        SummaryDefend.style.fontSize = DefaultFontSize;
        SummarySpeed.style.fontSize = DefaultFontSize;
        SummaryHit.style.fontSize = DefaultFontSize;

        MoveSpeedL.style.fontSize = DefaultFontSize;
        MoveSpeed.style.fontSize = DefaultFontSize;
        CriticalL.style.fontSize = DefaultFontSize;
        Critical.style.fontSize = DefaultFontSize;

        // Six small amount labels, numbered 1 to 6 like the bag and skill shortcut rows that
        // follow.
        SItemAmount1.style.fontSize = DefaultFontSize;
        SItemAmount2.style.fontSize = DefaultFontSize;
        SItemAmount3.style.fontSize = DefaultFontSize;
        SItemAmount4.style.fontSize = DefaultFontSize;
        SItemAmount5.style.fontSize = DefaultFontSize;
        SItemAmount6.style.fontSize = DefaultFontSize;

        //アイテムのフォントサイズ変更
        BagTopItemAmount1.style.fontSize = DefaultFontSize;
        BagTopItemAmount2.style.fontSize = DefaultFontSize;
        BagTopItemAmount3.style.fontSize = DefaultFontSize;
        BagTopItemAmount4.style.fontSize = DefaultFontSize;
        BagTopItemAmount5.style.fontSize = DefaultFontSize;
        BagTopItemAmount6.style.fontSize = DefaultFontSize;
        SkillTopItemAmount1.style.fontSize = DefaultFontSize;
        SkillTopItemAmount2.style.fontSize = DefaultFontSize;
        SkillTopItemAmount3.style.fontSize = DefaultFontSize;
        SkillTopItemAmount4.style.fontSize = DefaultFontSize;
        SkillTopItemAmount5.style.fontSize = DefaultFontSize;
        SkillTopItemAmount6.style.fontSize = DefaultFontSize;

        SkillLeft.style.fontSize = DefaultFontSize;

        // Three rows, A, B and C, of eight skill point labels each, all at the base size.
        SkillPointA1.style.fontSize = DefaultFontSize;
        SkillPointA2.style.fontSize = DefaultFontSize;
        SkillPointA3.style.fontSize = DefaultFontSize;
        SkillPointA4.style.fontSize = DefaultFontSize;
        SkillPointA5.style.fontSize = DefaultFontSize;
        SkillPointA6.style.fontSize = DefaultFontSize;
        SkillPointA7.style.fontSize = DefaultFontSize;
        SkillPointA8.style.fontSize = DefaultFontSize;

        SkillPointB1.style.fontSize = DefaultFontSize;
        SkillPointB2.style.fontSize = DefaultFontSize;
        SkillPointB3.style.fontSize = DefaultFontSize;
        SkillPointB4.style.fontSize = DefaultFontSize;
        SkillPointB5.style.fontSize = DefaultFontSize;
        SkillPointB6.style.fontSize = DefaultFontSize;
        SkillPointB7.style.fontSize = DefaultFontSize;
        SkillPointB8.style.fontSize = DefaultFontSize;

        SkillPointC1.style.fontSize = DefaultFontSize;
        SkillPointC2.style.fontSize = DefaultFontSize;
        SkillPointC3.style.fontSize = DefaultFontSize;
        SkillPointC4.style.fontSize = DefaultFontSize;
        SkillPointC5.style.fontSize = DefaultFontSize;
        SkillPointC6.style.fontSize = DefaultFontSize;
        SkillPointC7.style.fontSize = DefaultFontSize;
        SkillPointC8.style.fontSize = DefaultFontSize;

        //倉庫
        SoukoComment.style.fontSize = DefaultFontSize;

        //作成
        SoukoMakeComment.style.fontSize = DefaultFontSize;

        //モブ
        MobNameLabel.style.fontSize = DefaultFontSize;

        //戦闘
        SummaryAttack.style.fontSize = DefaultFontSize;
        SummaryDefend.style.fontSize = DefaultFontSize;
        SummarySpeed.style.fontSize = DefaultFontSize;
        SummaryHit.style.fontSize = DefaultFontSize;

        MoveSpeed.style.fontSize = DefaultFontSize;
        Critical.style.fontSize = DefaultFontSize;

        //戦闘SA

        SummaryAttackSa.style.fontSize = DefaultFontSize;
        SummaryDefendSa.style.fontSize = DefaultFontSize;
        SummarySpeedSa.style.fontSize = DefaultFontSize;
        SummaryHitSa.style.fontSize = DefaultFontSize;

        MoveSpeedSa.style.fontSize = DefaultFontSize;
        CriticalSa.style.fontSize = DefaultFontSize;

        //作成時

        SoukoMakeSummaryAttack.style.fontSize = DefaultFontSize;
        SoukoMakeSummaryDefend.style.fontSize = DefaultFontSize;
        SoukoMakeSummarySpeed.style.fontSize = DefaultFontSize;
        SoukoMakeSummaryHit.style.fontSize = DefaultFontSize;

        SoukoMakeMoveSpeed.style.fontSize = DefaultFontSize;
        SoukoMakeCritical.style.fontSize = DefaultFontSize;

        //作成時のSa

        SoukoMakeSummaryAttackSa.style.fontSize = DefaultFontSize;
        SoukoMakeSummaryDefendSa.style.fontSize = DefaultFontSize;
        SoukoMakeSummarySpeedSa.style.fontSize = DefaultFontSize;
        SoukoMakeSummaryHitSa.style.fontSize = DefaultFontSize;

        SoukoMakeMoveSpeedSa.style.fontSize = DefaultFontSize;
        SoukoMakeCriticalSa.style.fontSize = DefaultFontSize;

        //Lboard
        SoukoMakeSummaryAttackL.style.fontSize = DefaultFontSize;
        SoukoMakeSummaryDefendL.style.fontSize = DefaultFontSize;
        SoukoMakeSummarySpeedL.style.fontSize = DefaultFontSize;
        SoukoMakeSummaryHitL.style.fontSize = DefaultFontSize;

        SoukoMakeMoveSpeedL.style.fontSize = DefaultFontSize;
        SoukoMakeCriticalL.style.fontSize = DefaultFontSize;

        BagName.style.fontSize = DefaultFontSize;

        ShopsName.style.fontSize = DefaultFontSize;

        SkillName.style.fontSize = DefaultFontSize;
        BookName.style.fontSize = DefaultFontSize;
        QuestName.style.fontSize = DefaultFontSize;
        MapAllName.style.fontSize = DefaultFontSize;

        SoukoName.style.fontSize = DefaultFontSize;

        SoukoMakeName.style.fontSize = DefaultFontSize;

        // The prison, lockpick, comment, mercenary, carry and question prompts use 1.5 times the
        // base size and are truncated to whole points.
        CommentStr.style.fontSize = (int)(DefaultFontSize * 1.5f);
        PrisonStr.style.fontSize = (int)(DefaultFontSize * 1.5f);
        LockpickStr.style.fontSize = (int)(DefaultFontSize * 1.5f);

        // The death, map and bind labels are doubled with integer multiplication, so no truncation
        // happens, e.g. 23 becomes 46.
        DeadStr.style.fontSize = DefaultFontSize * 2;
        MapLabel.style.fontSize = DefaultFontSize * 2;
        // The Saved label is 1.2 times the base size, e.g. 32 becomes 38 (from 38.4).
        Saved.style.fontSize = (int)(DefaultFontSize * 1.2f);
        BindStr.style.fontSize = DefaultFontSize * 2;
        YouheiStr.style.fontSize = (int)(DefaultFontSize * 1.5f);
        YouheiOk1.style.fontSize = (int)(DefaultFontSize * 1.2f);
        YouheiOk2.style.fontSize = (int)(DefaultFontSize * 1.2f);
        YouheiOk3.style.fontSize = (int)(DefaultFontSize * 1.2f);

        HakobiStr.style.fontSize = (int)(DefaultFontSize * 1.5f);
        AskStr.style.fontSize = (int)(DefaultFontSize * 1.5f);

        // Each run of Start gives this image a fresh random opaque color, since every channel
        // takes Random.value in 0 to 1 and alpha is fixed at 1.
        StopDoku.color = new Color(Random.value, Random.value, Random.value, 1f);

        // The four selection markers start disabled until something is chosen.
        BagSelect.setEnabled(false);
        SoukoSelect.setEnabled(false);
        ShopSelect.setEnabled(false);
        QuestSelect.setEnabled(false);

        //v1.1.1 v1.1.4 v1.2.3
        //目隠し比ストの配列を作る
        BlindWorks[0] = BlindNo1;
        BlindWorks[1] = BlindNo2;
        BlindWorks[2] = BlindNo3;
        BlindWorks[3] = BlindNo4;
        BlindWorks[4] = BlindNo5;
        BlindWorks[5] = BlindNo6;
        BlindWorks[6] = BlindNo7;
        BlindWorks[7] = BlindNo8;
        BlindWorks[8] = BlindNo9;
        BlindWorks[9] = BlindNo10;
        BlindWorks[10] = BlindNo11;
        BlindWorks[11] = BlindNo12;
        BlindWorks[12] = BlindNo13;
        BlindWorks[13] = BlindNo14;
        BlindWorks[14] = BlindNo15;
        BlindWorks[15] = BlindNo16;
        BlindWorks[16] = BlindNo17;
        BlindWorks[17] = BlindNo18;
        BlindWorks[18] = BlindNo19;
        BlindWorks[19] = BlindNo20;
        BlindWorks[20] = BlindNo21;
        BlindWorks[21] = BlindNo22;
        BlindWorks[22] = BlindNo23;
        BlindWorks[23] = BlindNo24;

        // Only a stored value of exactly 1 turns the on-screen joystick on; a missing key reads as
        // 0 and, like any other value, leaves it off.
        if (PlayerPrefs.GetInt("Joystick", 0) == 1)
        {
            touchJoystick.setEnabled(true);
        }
        else
        {
            touchJoystick.setEnabled(false);
        }
        //保存Saveデータ

        Invoke("FadeSavedLabel", 0.1f);
        // Invoke looks these methods up by name string, so renaming SaveScene, SaveWar or
        // FadeSavedLabel without changing these strings makes the timers silently do nothing.
        Invoke("SaveScene", 25f);

        //v2.1.8 20140406 戦争イベント
        Invoke("SaveWar", 15f);
    }

    //セーブを実行　25秒置き
    public void SaveScene()
    {
        // Removing any pending call first means a manual call while the 25-second timer is waiting
        // does not leave two save loops running.
        CancelInvoke("SaveScene");
        //確認用
        if (mainGUI != null)
        {
            // Writes happen only while mainGUI is set; without it this run saves nothing, but the
            // lines after the block still re-arm the timer and show the Saved label.
            playerStatus.Save(intIndexRootNo);
            gui_menu.Save(intIndexRootNo);
            // Marks the current slot as loadable, under a key built from the slot number, e.g.
            // slot 1 writes "Enable Load[1]".
            PlayerPrefs.SetString("Enable Load[" + intIndexRootNo + "]", "True");
            PlayerPrefs.SetInt("music", MusicVolume);
            PlayerPrefs.SetInt("sound", SoundVolume);
        }
        // Re-arming at the end keeps saving every 25 seconds for as long as the component is
        // active.
        Invoke("SaveScene", 25f);
        // The label is reset to full opacity and enabled before the fade is scheduled, so each
        // save shows it from fully visible again.
        Saved.setOpacity(1f);
        Saved.setEnabled(true);
        Invoke("FadeSavedLabel", 0.1f);
    }

    //20140313追加戦争イベント 20140406 ポルタタウン戦争の開始時間を変更開始される日時不確実
    public void SaveWar()
    {
        // The stored value is an int but is read into a float; only the comparison with 1200 uses
        // it.
        float warTime = PlayerPrefs.GetInt("WarTime", 0);
        // A war starts once the counter reaches 1200. After a reset to 0 it grows by 15 per call,
        // so reaching 1200 takes 80 calls, about 1200 seconds of scene time, and the war fires on
        // the next call.
        if (warTime >= 1200)
        {
            // The counter goes back to 0 before a target is picked, so the next cycle counts up
            // from 0.
            PlayerPrefs.SetInt("WarTime", 0);

	        // Random.Range with int arguments excludes the upper bound, so the index runs from 0
	        // to Length - 1; randomWarTarget needs at least one entry, because an empty array
	        // makes index 0 out of range.
	        PlayerPrefs.SetString("WarScene", GameSetting.Instance.randomWarTarget[
            UnityEngine.Random.Range(0, GameSetting.Instance.randomWarTarget.Length)]);

            // A language value of 1 selects the Japanese message; any other value falls through to
            // the English one.
            if (heroController.lang == 1)
            {
                gui_menu.commentStr = "戦争が始まりました、急いで救援に向かいましょう。\nマップで場所を確認してください。";
            }
            else
            {
                gui_menu.commentStr = "War has begun, Let's head to rescue in a hurry.\nplease check the location on the map.";
            }

            // The text and the display flag are both set on gui_menu so the comment window opens
            // with the war notice.
            gui_menu.commentWinDisp = true;
        }
        else
        {
            // The default here is 1800 while the read above defaults to 0. With no stored key, the
            // first call reads 0, takes this branch and writes 1815, so the next call already
            // reaches 1200 and starts a war.
            PlayerPrefs.SetInt("WarTime", PlayerPrefs.GetInt("WarTime", 1800) + 15);

            //SkillResetTime タイムを減らす
            if (PlayerPrefs.GetInt("SkillResetTime[" + intIndexRootNo + "]", 0) > 0)
            {
                PlayerPrefs.SetInt("SkillResetTime[" + intIndexRootNo + "]",
                    PlayerPrefs.GetInt("SkillResetTime[" + intIndexRootNo + "]", 0) - 15);
            }
        }


        // Re-arming happens on both branches, so the loop keeps running every 15 seconds until
        // CancelSaveWar removes the pending call.
        Invoke("SaveWar", 15);
    }

    public void CancelSaveWar()
    {
        // SaveWar re-arms itself only when it runs, so cancelling the pending call ends the loop
        // until something invokes SaveWar again, including the first call that Start schedules if
        // it has not yet fired.
        CancelInvoke("SaveWar");
    }
}
