/*
 * Drives the loading screen of the transition scene that ChangeScene loads. On start it scales the
 * tip label's font to the screen width and shows one of 34 randomly chosen tips, in Japanese or
 * English according to the "Lang" preference. Each frame it moves image1 between two x positions
 * on a half-second cycle. Awake stores the component in a static field that getInstance returns.
 */
using UnityEngine;
using iGUI;

public class iGUICode_ChangeScene : MonoBehaviour
{
	//UnityのEditor上で表示されなくする変数（必須）
	[HideInInspector]
	public iGUIImage image1;
	[HideInInspector]
	public iGUIContainer container1;
	[HideInInspector]
	public iGUIRoot root1;
	[HideInInspector]
	public iGUILabel Tips;

	
	//キャラの回転用
	float timer = 0;
	
	/// <summary>
	/// Each Awake overwrites this field, so it holds the most recently awakened instance and is
	/// null before any Awake.
	/// </summary>
	private static iGUICode_ChangeScene instance;

	private void Awake(){
	    instance = this;
	}

	public static iGUICode_ChangeScene getInstance()
	{
	        return instance;
	}

	public void image1_Click(iGUIImage caller){
		
	}

	// Use this for initialization
	void Start () {
		
		// The font scales linearly from 23 at a 570-pixel width, and the int cast truncates: a
		// width of 1140 gives 46, and a width of 800 gives 23 × 1.4035 ≈ 32.28, which becomes 32.
		int ftSise = (int)(23 * (Screen.width / 570f));
		Tips.style.fontSize = ftSise;
		
		// The integer Random.Range excludes its upper bound, so the values are 0 to 33.
		int randIndex = Random.Range (0,34);
		
		// "Lang" 1 selects Japanese; the default 0 or any other value selects English.
		if(PlayerPrefs.GetInt("Lang",0) == 1)
		{
			if(randIndex == 0)
			{
			    Tips.label.text = "同じ種類の鍵を３個集めると遊べるキャラクターが増えるんだ。";
			}
			else if(randIndex == 1)
			{
			    Tips.label.text = "お金はすべてのキャラクターで共通だ。";
			}
			else if(randIndex == 2)
			{
			    Tips.label.text = "倉庫を使うことで他のキャラクターに装備やアイテムを渡せるぞ。";
			}
			else if(randIndex == 3)
			{
			    Tips.label.text = "村人を攻撃しないように気をつけましょう。";
			}
			else if(randIndex == 4)
			{
			    Tips.label.text = "ジャムは連続して食べれないから気をつけて。";
			}
			else if(randIndex == 5)
			{
			    Tips.label.text = "攻撃中に歩くとキャンセルするよ。";
			}
			else if(randIndex == 6)
			{
			    Tips.label.text = "マップ表示中も方角の切り替えは可能だよ。";
			}
			else if(randIndex <= 12)
			{
			    Tips.label.text = "セーブはエリア変更時に自動なんだ。";
			}
			else if(randIndex == 13)
			{
			    Tips.label.text = "敵にやられるとホームポイントにワープするよ。遠出の時には注意だ。";
			}
			else if(randIndex == 14)
			{
			    Tips.label.text = "キャラクターの特徴を活かした戦い方のコツを考えよう。";
			}
			else if(randIndex == 15)
			{
			    Tips.label.text = "アップルジャムを食べるとHP回復、ブルーベリージャムで経験値ゲットだ。";
			}
			else if(randIndex == 16)
			{
			    Tips.label.text = "キャンディーを食べるとホームポイントへワープするぞ。";
			}
			else if(randIndex == 17)
			{
			    Tips.label.text = "攻撃スキルを選ぶと近くにいる敵まで自動で移動するぞ。";
			}
			else if(randIndex == 18)
			{
			    Tips.label.text = "マップの矢印は自分が緑、他人は友好度によって色が違うんだ。";
			}
			else if(randIndex == 19)
			{
			    Tips.label.text = "アースガルド大陸には３つの国がある。";
			}
			else if(randIndex == 20)
			{
			    Tips.label.text = "雪の場所では足が遅くなるぞ。";
			}
			else if(randIndex == 21)
			{
			    Tips.label.text = "火山はじわじわとダメージを受けるんだ。";
			}
			else if(randIndex == 22)
			{
			    Tips.label.text = "レアキャラが現れる条件は色々だ。";
			}
			else if(randIndex == 23)
			{
			    Tips.label.text = "簡単に逃げ切れない敵には足止めが有効だ。";
			}
			else if(randIndex == 24)
			{
			    Tips.label.text = "Android端末なら戻るボタンで開いてる画面を閉じれるんだ。";
			}
			else if(randIndex == 25)
			{
			    Tips.label.text = "エルラン国とビオック国は77年に及ぶ戦争で疲弊しきっている。";
			}
			else if(randIndex == 26)
			{
			    Tips.label.text = "画面を押しっぱなしにすれば指の方向に自動で進むよ。";
			}
			else if(randIndex == 27)
			{
			    Tips.label.text = "エルラン国より逃げ出した民族が築いたのがビオック国だ。";
			}
			else if(randIndex == 28)
			{
			    Tips.label.text = "三賢者による祈りによって世界の均衡はとられていた。";
			}
			else if(randIndex == 29)
			{
			    Tips.label.text = "三賢者の名はダイロン、ロヌオン、キージャ。";
			}
			else if(randIndex == 30)
			{
			    Tips.label.text = "アルフ族長の女神フレイアは二千年以上もの間アースガルド国を見守っている。";
			}
			else if(randIndex == 31)
			{
			    Tips.label.text = "かつて武神ヨルムはいくつもの国を我が欲望のために滅ぼしてきた。";
			}
			else if(randIndex == 32)
			{
			    // Indices 24 and 32 show the same back-button tip in both languages, giving it
			    // probability 2/34.
			    Tips.label.text = "Android端末なら戻るボタンで開いてる画面を閉じれるんだ。";
			}
			else if(randIndex == 33)
			{
			    Tips.label.text = "言い伝えでは、義手義足の女剣士は盲目の男を愛した。";
			}
		}
		else{

			if(randIndex == 0)
			{
			    Tips.label.text = "Character increases that play to be the same type of key collect three";
			}
			else if(randIndex == 1)
			{
			    Tips.label.text = "Money is the same for all characters";
			}
			else if(randIndex == 2)
			{
			    Tips.label.text = "You can pass the equipment and items to other characters in the warehouse";
			}
			else if(randIndex == 3)
			{
			    Tips.label.text = "Let's be careful not to attack the villagers";
			}
			else if(randIndex == 4)
			{
			    Tips.label.text = "Jam can not eat continuously";
			}
			else if(randIndex == 5)
			{
			    Tips.label.text = "To cancel and walk during an attack";
			}
			else if(randIndex == 6)
			{
			    Tips.label.text = "Map Showing also possible to switch direction";
			}
			else if(randIndex <= 12)
			{
			    Tips.label.text = "Automatic save every change area";
			}
			else if(randIndex == 13)
			{
			    Tips.label.text = "Once done the enemy to warp to the home point";
			}
			else if(randIndex == 14)
			{
			    Tips.label.text = "Consider the tips of battle how to utilize the features of the character";
			}
			else if(randIndex == 15)
			{
			    Tips.label.text = "Eat apple jam and HP recovery , experience value Get in blueberry jam";
			}
			else if(randIndex == 16)
			{
			    Tips.label.text = "Eat candy and warp to the home point";
			}
			else if(randIndex == 17)
			{
			    Tips.label.text = "To move automatically to enemies near If you select attack skills";
			}
			else if(randIndex == 18)
			{
			    Tips.label.text = "Map of arrows yourself green, others discolored by friendship degree";
			}
			else if(randIndex == 19)
			{
			    Tips.label.text = "Asgard continent there are three countries";
			}
			else if(randIndex == 20)
			{
			    Tips.label.text = "Foot is slow in the snow of location";
			}
			else if(randIndex == 21)
			{
			    Tips.label.text = "Volcano inching damage";
			}
			else if(randIndex == 22)
			{
			    Tips.label.text = "Conditions that rare character appears 's various";
			}
			else if(randIndex == 23)
			{
			    Tips.label.text = "Root is effective in enemy that can not be escaped easily";
			}
			else if(randIndex == 24)
			{
			    Tips.label.text = "It is close the window that is open at the button to return to if Android";
			}
			else if(randIndex == 25)
			{
			    Tips.label.text = "Elran and Vioc are fully exhausted by war spanning 77years";
			}
			else if(randIndex == 26)
			{
			    Tips.label.text = "Advances in automatic it's Press and hold the screen in the direction of the finger";
			}
			else if(randIndex == 27)
			{
			    Tips.label.text = "It's Vioc that than to run away were ethnic Elran laid";
			}
			else if(randIndex == 28)
			{
			    Tips.label.text = "The balance of the world by prayer by the three wise men had been taken";
			}
			else if(randIndex == 29)
			{
			    Tips.label.text = "Three wise men of the name Dairon ,Ronuon ,Kija";
			}
			else if(randIndex == 30)
			{
			    Tips.label.text = "Goddess Freja of Alf patriarch is watching between earth Garde country of more than two thousand years";
			}
			else if(randIndex == 31)
			{
			    Tips.label.text = "It has once god of military arts Jormun destroyed a number of countries for the sake of my desire";
			}
			else if(randIndex == 32)
			{
			    Tips.label.text = "It is close the window that is open at the button to return to if Android";
			}
			else if(randIndex == 33)
			{
			    Tips.label.text = "In the legend , a woman swordsman of artificial arm prosthesis loved the blind man";
			}
			
		}
    }
	
	// Update is called once per frame
	void Update () {
        	
		// Time.deltaTime is scaled by Time.timeScale, so the animation depends on ChangeScene
		// having restored the time scale before the load.
		timer += Time.deltaTime;
		// The image sits at 0.948 from a reset until the timer passes 0.25 s, then at 0.908 until
		// it passes 0.5 s, when it moves back and the timer restarts, so each position lasts about
		// a quarter second.
		if( timer > 0.5f)
		{
			image1.setX(0.9480f);
			timer = 0;
		}
		else if( timer > 0.25f)
		{
			image1.setX(0.9080f);
		}
    }
}
