/*
 * Trigger that sends the player from this area to the scene named in SceneName. When a
 * Player-tagged collider touches it, it saves camera yaw, light intensity and timer state under
 * keys suffixed with the current indexRootNo, then moves the player far off. After 0.3 seconds,
 * LoadScene saves the scene and keeps the player, non-quest pets and pet accessory across the
 * load. It also undoes zombie form and loads ChangeScene, with the target name stored in
 * PlayerPrefs.
 */
using System;
using UnityEngine;

public class OutArena : MonoBehaviour
{
	public string SceneName;

	private GameObject iGUI;

	private iGUICode_BreemVillage iGUIScript;

	private GameObject playerRoot;

	private HeroController heroController;

	private void OnTriggerEnter(Collider other)
	{
		if (this.iGUI == null)
		{
			this.iGUI = GameObject.FindWithTag("iGUI");
			this.iGUIScript = this.iGUI.GetComponent<iGUICode_BreemVillage>();
		}
		if (this.playerRoot == null)
		{
			this.playerRoot = GameObject.FindWithTag("Player");
			this.heroController = this.playerRoot.GetComponent<HeroController>();
			// The hero is reset to idle only on the contact that first caches the player.
			this.heroController.ctrlAnimState = HeroController.ControlAnimationState.Idle;
		}
		if (other.tag == "Player" && this.SceneName != null && this.SceneName != string.Empty)
		{
			// Defaults to slot 1 when no index is stored, so the keys become Hougaku[1] and so on.
			int indexRootNo = PlayerPrefs.GetInt("indexRootNo", 1);
			GameObject mainCamera = GameObject.FindWithTag("MainCamera");
			PlayerPrefs.SetFloat("Hougaku[" + indexRootNo + "]", mainCamera.transform.eulerAngles.y);
			GameObject lightObject = GameObject.Find("Directional light");
			Light directionalLight = lightObject.GetComponent<Light>();
			PlayerPrefs.SetFloat("DirectionalLight[" + indexRootNo + "]", directionalLight.intensity);
			PlayerStatus playerStatus = this.playerRoot.GetComponent<PlayerStatus>();
			PlayerPrefs.SetInt("timerWorldFlg[" + indexRootNo + "]", (!playerStatus.TimerWorldFlg) ? 0 : 1);
			// Moves the player far from the area during the 0.3-second wait before LoadScene runs.
			this.playerRoot.transform.position = new Vector3(10000f, 10000f, 10000f);
			base.Invoke("LoadScene", 0.3f);
		}
	}

	private void LoadScene()
	{
		this.iGUIScript.SaveScene();
		GameObject player = GameObject.FindWithTag("Player");
		UnityEngine.Object.DontDestroyOnLoad(player);
		GameObject[] pets = GameObject.FindGameObjectsWithTag("Pet");
		for (int i = 0; i < pets.Length; i++)
		{
			// Pets flagged for a quest are not kept, so they are unloaded with the old scene.
			if (pets[i] != null && pets[i].GetComponent<PetController>() != null && !pets[i].GetComponent<PetController>().QuestFlag)
			{
				UnityEngine.Object.DontDestroyOnLoad(pets[i]);
			}
		}
		GameObject petAcs = GameObject.FindWithTag("PetAcs");
		if (petAcs != null)
		{
			UnityEngine.Object.DontDestroyOnLoad(petAcs);
		}
		if (this.heroController.GetZombie() != null)
		{
			this.heroController.BeforeZombie.SetActive(true);
			this.heroController.BeforeSword.SetActive(true);
			UnityEngine.Object.Destroy(this.heroController.GetZombie());
		}
		PlayerPrefs.SetString("LoadScene", this.SceneName);
		Application.LoadLevel("ChangeScene");
	}
}
