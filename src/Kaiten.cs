/*
 * Adds 90 to the village GUI camera angle once constant rotation is set, more than 15 seconds have
 * passed and the angle is 0.
 */
using UnityEngine;

/// <summary>
/// 回転する仕掛けの処理のためのクラス定義.
/// </summary>
public class Kaiten : MonoBehaviour
{
	/// <summary>プレイヤー.</summary>
	private HeroController playerRoot;

	/// <summary>常時回転か(フィールドアタッチ時に指定).</summary>
	public FullTimeN ftn = FullTimeN.No;

	/// <summary>常時回転かの列挙型定義.</summary>
	public enum FullTimeN
	{
		No,	// 非常時.
		Yes	// 常時.
	};

	/// <summary>経過時間.</summary>
	private float intTime;

	/// <summary>iGUIカメラ.</summary>
	private GameObject iGUI;

	/// <summary>iGUICode_BreemVillageスクリプト.</summary>
	private iGUICode_BreemVillage iGUIScript;

	/// <summary>
	/// 初回イベント.
	/// </summary>
	private void Start()
	{
		if (iGUI == null) {
			iGUI = GameObject.FindWithTag ("iGUI");
			if (iGUI == null) return;
			iGUIScript = iGUI.GetComponent<iGUICode_BreemVillage> ();
		}
	}

	/// <summary>
	/// フレーム単位周期イベント.
	/// </summary>
	private void Update()
	{
		// Retries the tagged lookup each frame; the timer only starts counting once the object is
		// found.
		if (iGUI == null) {
			iGUI = GameObject.FindWithTag ("iGUI");
			if (iGUI == null) return;
			iGUIScript = iGUI.GetComponent<iGUICode_BreemVillage> ();
		}

		//経過時間のインクリメント.
		intTime += Time.deltaTime;

		// もしも常時回転なら.
		if (ftn == FullTimeN.Yes && intTime > 15f && iGUIScript.CameraAngle == 0) {
			iGUIScript.CameraAngle += 90;
			// Restarts the wait; while the angle is nonzero the timer keeps growing, so the turn
			// fires on the first frame the angle is 0 again.
			intTime = 0f;
		}
	}
}
