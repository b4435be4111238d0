/*
 * Restores or creates the player at this spawn point when its commpass matches the place saved for
 * the current save slot in PlayerPrefs. Start waits for GameSetting.Instance. If a Player with
 * PlayerStatus already exists, Start clears its buff and debuff timers and restores its light,
 * timer mode, position, camera heading and pets. Otherwise it instantiates the saved hero prefab,
 * and LoadData waits for the GUI object before loading player and menu data. SpawnPet, SpawnPetWar
 * and SpawnPetAcs separately create pets and accessories from GameSetting prefab arrays.
 */
using UnityEngine;
using iGUI;

public class SpawnPointHero : MonoBehaviour 
{
    /// <summary>
    /// NorthWall to WestWall match the saved strings North, South, East and West, and Bind and
    /// Other1 to Other3 match their own names.
    /// </summary>
    public enum CompassState
    {
        NorthWall = 0,   // 北
        SouthWall = 1,   // 南
        EastWall = 2,    // 東
        WestWall = 3,     // 西
        Bind = 4,         // 前回
        Other1 = 5,      // その他１
        Other2 = 6,      // その他２
        Other3 = 7,      // その他３
    }

    /// <summary>
    /// Set to false at the end of Start, once GameSetting.Instance is available.
    /// </summary>
    public static bool enableLoadData;
    
    /// <summary>
    /// Start compares this with the saved place string to decide whether this spawn point acts.
    /// </summary>
    public CompassState commpass;   // ロード時の4方向OPTION

    private PlayerStatus playerStatus;
    /// <summary>
    /// Index into GameSetting.Instance.Hero, read from pSelect for the slot. It is used only when a
    /// new hero is created.
    /// </summary>
    private int indexHero;
    
    /// <summary>
    /// Save slot number, default 1. Every PlayerPrefs key here ends with it in brackets, so slot 2
    /// reads "Basyo[2]".
    /// </summary>
    private int intIndexRootNo;
    
    private GameObject objPlayer;    // 主人公

    private GameObject mainGUI;
    private GUI_Menu gui_menu;
    private HeroController heroController;
    
	void Start () 
    {
        if (GameSetting.Instance == null)
        {
            // Invoke by name runs Start again every 0.01 seconds until GameSetting.Instance
            // exists. Everything below waits for it, including clearing enableLoadData.
            Invoke("Start", 0.01f);
            return;
        }

        ////////////////////////////////////////
        intIndexRootNo = PlayerPrefs.GetInt("indexRootNo", 1);

        // With no saved place, the default "Bind" means only a spawn point set to Bind acts.
        string strBasyo = PlayerPrefs.GetString("Basyo[" + intIndexRootNo + "]", "Bind");

        bool flgSaveData = false;

        // Each enum value matches exactly one saved string, compared case-sensitively. Any other
        // saved value leaves flgSaveData false.
        if (commpass == CompassState.NorthWall && strBasyo == "North") flgSaveData = true;
        else if (commpass == CompassState.SouthWall && strBasyo == "South") flgSaveData = true;
        else if (commpass == CompassState.WestWall && strBasyo == "West") flgSaveData = true;
        else if (commpass == CompassState.EastWall && strBasyo == "East") flgSaveData = true;
        else if (commpass == CompassState.Bind && strBasyo == "Bind") flgSaveData = true;
        else if (commpass == CompassState.Other1 && strBasyo == "Other1") flgSaveData = true;
        else if (commpass == CompassState.Other2 && strBasyo == "Other2") flgSaveData = true;
        else if (commpass == CompassState.Other3 && strBasyo == "Other3") flgSaveData = true;

        // Without a match, this spawn point neither spawns nor moves anything.
        if (flgSaveData == true)
        {
            indexHero = PlayerPrefs.GetInt("pSelect[" + intIndexRootNo + "]", 0);

            objPlayer = GameObject.FindWithTag("Player");

            // 「仲間に加える」の場合は、再度キャラを作り直さなくて良い
            if (objPlayer != null && objPlayer.GetComponent<PlayerStatus>() != null)
            {
                // ステータスをリセット
                playerStatus = objPlayer.GetComponent<PlayerStatus>();

                // Zeroing every buff and debuff timer before UpdateAttribute makes the recomputed
                // stats carry no earlier effects.
                playerStatus.atkBuffTimer = 0;
                playerStatus.defBuffTimer = 0;
                playerStatus.speedBuffTimer = 0;
                playerStatus.hitBuffTimer = 0;
                playerStatus.moveSpeedBuffTimer = 0;
                playerStatus.atkDebuffTimer = 0;
                playerStatus.defDebuffTimer = 0;
                playerStatus.speedDebuffTimer = 0;
                playerStatus.hitDebuffTimer = 0;
                playerStatus.moveSpeedDebuffTimer = 0;

                playerStatus.UpdateAttribute();
                
                // 明かりの明るさ
                GameObject objLight = GameObject.Find("Directional light");  // ライトアッパー
                Light light = objLight.GetComponent<Light>();

                // lightPower becomes 0 when the slot has no saved value.
                objPlayer.GetComponent<HeroController>().lightPower = PlayerPrefs.GetFloat("DirectionalLight[" + intIndexRootNo + "]", 0);

                ////////////////////////////////////////
                // TIMERモード
                playerStatus.TimerWorldFlg = PlayerPrefs.GetInt("timerWorldFlg[" + intIndexRootNo + "]") == 1 ? true : false;

                // プレーヤーの位置
                objPlayer.transform.position = transform.position;

                // プレーヤー方向
                GameObject objMainCameraRoot = GameObject.FindWithTag("MainCamera");
                MouseOrbit mouseOrbit = objMainCameraRoot.GetComponent<MouseOrbit>();
                // The saved heading defaults to 180 and is written to the camera orbit's x value.
                float hougaku = PlayerPrefs.GetFloat("Hougaku[" + intIndexRootNo + "]", 180);
                mouseOrbit.x = hougaku;


                ////////////////////////////////////////
                // 家の外に出た場合
                string strOutHouseFlg;
                strOutHouseFlg = PlayerPrefs.GetString("OutHouseFlg[" + intIndexRootNo + "]", "False");
                // Only the exact string "True" applies the saved outside position; the default
                // "False" keeps the spawn-point position set above.
                if (strOutHouseFlg == "True")
                {
                    string strOutHousePos;
                    strOutHousePos = PlayerPrefs.GetString("OutHousePos[" + intIndexRootNo + "]", "0,0,0");
                    // ","[0] is the char ',' given to Split. The saved text has the form "x,y,z".
                    string[] arrOutHousePos = strOutHousePos.Split(","[0]);
                    // The values are parsed with the invariant culture so a decimal point reads
                    // the same on every locale; "1.5,0,-3" gives (1.5, 0, -3).
                    float x = float.Parse(arrOutHousePos[0], System.Globalization.CultureInfo.InvariantCulture);
                    float y = float.Parse(arrOutHousePos[1], System.Globalization.CultureInfo.InvariantCulture);
                    float z = float.Parse(arrOutHousePos[2], System.Globalization.CultureInfo.InvariantCulture);
                    objPlayer.transform.position = new Vector3(x, y, z);
                }

                ////////////////////////////////////////
                GameObject[] objPets;
                // Pets and the accessory are moved after any outside-position override, so they
                // land on the player's final position.
                objPets = GameObject.FindGameObjectsWithTag("Pet");
                for (int i = 0; i < objPets.Length; i++)
                {
                    objPets[i].transform.position = objPlayer.transform.position;
                }
                
                GameObject objPetAcs;
                objPetAcs = GameObject.FindWithTag("PetAcs");
                if (objPetAcs != null)
                {
                    objPetAcs.transform.position = objPlayer.transform.position;
                }
            }
            else
            {
                // The prefab is chosen by indexHero, default 0, and placed at this spawn point.
                objPlayer = Instantiate(GameSetting.Instance.Hero[indexHero], transform.position, Quaternion.identity) as GameObject;
                
                ////////////////////////////////////////
                // 主人公の性別
                string strWoman;
                strWoman = PlayerPrefs.GetString("Woman[" + intIndexRootNo + "]", "False");
                // "True" hides the Body child and shows BodyW.
                if (strWoman == "True")
                {
                    objPlayer.transform.FindChild("Body").gameObject.SetActive(false);
                    objPlayer.transform.FindChild("BodyW").gameObject.SetActive(true);
                }

                // Saved data is loaded only for a newly created hero; an existing player keeps its
                // current data.
                LoadData();
            }


        }

        enableLoadData = false;
    }

    void LoadData()
    {
        // These lines run again on each retry, so the name is read again until the GUI object
        // exists.
        playerStatus = objPlayer.GetComponent<PlayerStatus>();
        playerStatus.playerName = PlayerPrefs.GetString("pName[" + intIndexRootNo + "]");

        mainGUI = GameObject.FindWithTag("GUI");
        
        if (mainGUI == null)
        {
            // Waits in 0.01-second steps for the GUI-tagged object, because gui_menu.Load needs
            // its GUI_Menu.
            Invoke("LoadData", 0.01f);
            return;
        }

        gui_menu = mainGUI.GetComponent<GUI_Menu>();

        playerStatus.Load(intIndexRootNo);
        gui_menu.Load(intIndexRootNo);

        // Recomputed after both Loads, so derived stats use the loaded values.
        playerStatus.UpdateAttribute();

        heroController = objPlayer.GetComponent<HeroController>();
        // flgLoaded is set only after all loading has finished.
        heroController.flgLoaded = true;

        Debug.Log("Loaded All Datas!!");
    }
    
    // My名前付きでペットを呼ぶ
    public void SpawnPet(int intIndex, float lifeTime, int intCost)
    {
        // objPets is collected once, before either loop destroys anything.
        GameObject objPlayer = GameObject.FindWithTag("Player");
        GameObject[] objPets;
        objPets = GameObject.FindGameObjectsWithTag("Pet");
        

        // オバケの場合、またはオバケペットは全て消す
        if (GameSetting.Instance.Pet[intIndex].GetComponent<PetController>().Goei == NpcYouhei.PetTokusei.OYA)
        {
            // When the new pet's Goei is OYA, this loop destroys the first existing pet with
            // PlayerStatus whose Goei is also OYA.
            for (int i = 0; i < objPets.Length; i++)
            {
                if (objPets[i].GetComponent<PlayerStatus>() != null)
                {
                    if (objPets[i].GetComponent<PetController>().Goei == NpcYouhei.PetTokusei.OYA)
                    {
                        Destroy(objPets[i]);
                        break;
                    }
                }
            }
        }
        // The first existing pet whose playerName equals the prefab's is destroyed, so a
        // same-named pet is replaced rather than duplicated. Each loop removes at most one pet.
        for (int i = 0; i < objPets.Length; i++)
        {
            if (objPets[i].GetComponent<PlayerStatus>() != null)
            {
                if (objPets[i].GetComponent<PlayerStatus>().playerName == GameSetting.Instance.Pet[intIndex].GetComponent<PlayerStatus>().playerName)
                {
                    Destroy(objPets[i]);
                    break;
                }
            }
        }

        GameObject objPet;
        
        objPet = Instantiate(GameSetting.Instance.Pet[intIndex], transform.position, Quaternion.identity) as GameObject;
        // The caller's lifeTime goes to depopTimer and intCost to cost, and the pet is then moved
        // from the spawn point to the player.
        objPet.GetComponent<PetController>().depopTimer = lifeTime;
        objPet.GetComponent<PetController>().cost = intCost;
        objPet.transform.position = objPlayer.transform.position;
    }

    // My名前付きでペットを呼ぶ
    public void SpawnPetWar(int intIndex, float lifeTime, int intCost)
    {
        // Existing pets are kept here, unlike in SpawnPet.
        GameObject objPlayer = GameObject.FindWithTag("Player");

        GameObject objPet;
        
        objPet = Instantiate(GameSetting.Instance.Pet[intIndex], transform.position, Quaternion.identity) as GameObject;
        objPet.GetComponent<PetController>().depopTimer = lifeTime;
        objPet.GetComponent<PetController>().cost = intCost;
        // Placed 20 units above the player's height, at x between -38 and 57 and z between -77 and
        // -4.
        objPet.transform.position = new Vector3(Random.Range(-38f, 57f), objPlayer.transform.position.y+20, Random.Range(-77f, -4f));
        // Four random move points at the player's height in the same x and z ranges, with looping
        // turned on; movePoints needs at least four entries.
        objPet.GetComponent<NpcMovePoint>().movePoints[0] = new Vector3(Random.Range(-38f, 57f), objPlayer.transform.position.y, Random.Range(-77f, -4f));
        objPet.GetComponent<NpcMovePoint>().movePoints[1] = new Vector3(Random.Range(-38f, 57f), objPlayer.transform.position.y, Random.Range(-77f, -4f));
        objPet.GetComponent<NpcMovePoint>().movePoints[2] = new Vector3(Random.Range(-38f, 57f), objPlayer.transform.position.y, Random.Range(-77f, -4f));
        objPet.GetComponent<NpcMovePoint>().movePoints[3] = new Vector3(Random.Range(-38f, 57f), objPlayer.transform.position.y, Random.Range(-77f, -4f));
        objPet.GetComponent<NpcMovePoint>().loopMoving = true;

        
    }

    
    
    public void SpawnPetAcs(int intIndex)
    {
        GameObject objPlayer = GameObject.FindWithTag("Player");
        GameObject objPetAcs;
        objPetAcs = GameObject.FindWithTag("PetAcs");

        // 消す
        if (objPetAcs != null)
        {
            // Only the one PetAcs object returned by FindWithTag is destroyed before the new
            // accessory is created at the player.
            Destroy(objPetAcs);
        }

        GameObject objHeroAcs;
        
        objHeroAcs = Instantiate(GameSetting.Instance.PetAcs[intIndex], transform.position, Quaternion.identity) as GameObject;
        objHeroAcs.transform.position = objPlayer.transform.position;
    }
}
