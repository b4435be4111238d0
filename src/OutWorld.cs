/*
 * Edge-of-map trigger that leaves the world for the scene named in SceneName and records which
 * side was crossed. Triggers whose compass is None do nothing. When a Player-tagged collider
 * touches it, it stores camera yaw, a side name under Basyo, light intensity and timer state under
 * keys suffixed with indexRootNo, then moves the player far away. After 0.3 seconds, LoadScene
 * saves and keeps the player, non-quest pets and pet accessory across the load. It also undoes
 * zombie form and loads ChangeScene.
 */
using System;
using UnityEngine;

public class OutWorld : MonoBehaviour
{
	public string SceneName;

	/// <summary>
	/// Selects the Basyo string written on exit; None disables the trigger entirely.
	/// </summary>
	public OutWorld.CompassState commpass;

	private GameObject iGUI;

	private iGUICode_BreemVillage iGUIScript;

	private GameObject playerRoot;

	private HeroController heroController;

	private void OnTriggerEnter(Collider other)
	{
		if (this.commpass == OutWorld.CompassState.None)
		{
			return;
		}
		if (this.iGUI == null)
		{
			this.iGUI = GameObject.FindWithTag("iGUI");
			this.iGUIScript = this.iGUI.GetComponent<iGUICode_BreemVillage>();
		}
		// If the player or its controller is missing, this contact is dropped and the lookup is
		// retried on the next one.
		if (this.playerRoot == null)
		{
			this.playerRoot = GameObject.FindWithTag("Player");
			if (this.playerRoot == null)
			{
				return;
			}
		}
		if (this.heroController == null)
		{
			this.heroController = this.playerRoot.GetComponent<HeroController>();
			if (this.heroController == null)
			{
				return;
			}
			// Idle is set only when the controller is first cached.
			this.heroController.ctrlAnimState = HeroController.ControlAnimationState.Idle;
		}
		if (other.tag == "Player" && this.SceneName != null && this.SceneName != string.Empty)
		{
			int indexRootNo = PlayerPrefs.GetInt("indexRootNo", 1);
			GameObject mainCamera = GameObject.FindWithTag("MainCamera");
			PlayerPrefs.SetFloat("Hougaku[" + indexRootNo + "]", mainCamera.transform.eulerAngles.y);
			// Bind has no branch, so it leaves any earlier Basyo value for this slot unchanged.
			// For example, WestWall with indexRootNo 2 writes West to Basyo[2].
			if (this.commpass == OutWorld.CompassState.NorthWall)
			{
				PlayerPrefs.SetString("Basyo[" + indexRootNo + "]", "North");
			}
			else if (this.commpass == OutWorld.CompassState.SouthWall)
			{
				PlayerPrefs.SetString("Basyo[" + indexRootNo + "]", "South");
			}
			else if (this.commpass == OutWorld.CompassState.WestWall)
			{
				PlayerPrefs.SetString("Basyo[" + indexRootNo + "]", "West");
			}
			else if (this.commpass == OutWorld.CompassState.EastWall)
			{
				PlayerPrefs.SetString("Basyo[" + indexRootNo + "]", "East");
			}
			else if (this.commpass == OutWorld.CompassState.Other1)
			{
				PlayerPrefs.SetString("Basyo[" + indexRootNo + "]", "Other1");
			}
			else if (this.commpass == OutWorld.CompassState.Other2)
			{
				PlayerPrefs.SetString("Basyo[" + indexRootNo + "]", "Other2");
			}
			else if (this.commpass == OutWorld.CompassState.Other3)
			{
				PlayerPrefs.SetString("Basyo[" + indexRootNo + "]", "Other3");
			}
			GameObject lightObject = GameObject.Find("Directional light");
			Light directionalLight = lightObject.GetComponent<Light>();
			PlayerPrefs.SetFloat("DirectionalLight[" + indexRootNo + "]", directionalLight.intensity);
			PlayerStatus playerStatus = this.playerRoot.GetComponent<PlayerStatus>();
			PlayerPrefs.SetInt("timerWorldFlg[" + indexRootNo + "]", (!playerStatus.TimerWorldFlg) ? 0 : 1);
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
			// Quest pets are not kept, so they are unloaded with the old scene.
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
		// The real destination travels through this key, because the scene loaded here is always
		// ChangeScene.
		PlayerPrefs.SetString("LoadScene", this.SceneName);
		Application.LoadLevel("ChangeScene");
	}

	public enum CompassState
	{
		NorthWall,
		SouthWall,
		EastWall,
		WestWall,
		Bind,
		Other1,
		Other2,
		Other3,
		None
	}
}
