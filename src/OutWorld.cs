using System;
using UnityEngine;

// Token: 0x02000CE4 RID: 3300
public class OutWorld : MonoBehaviour
{
	// Token: 0x040065DA RID: 26074
	public string SceneName;

	// Token: 0x040065DB RID: 26075
	public OutWorld.CompassState commpass;

	// Token: 0x040065DC RID: 26076
	private GameObject iGUI;

	// Token: 0x040065DD RID: 26077
	private iGUICode_BreemVillage iGUIScript;

	// Token: 0x040065DE RID: 26078
	private GameObject playerRoot;

	// Token: 0x040065DF RID: 26079
	private HeroController heroController;

	// Token: 0x06005961 RID: 22881 RVA: 0x00201450 File Offset: 0x001FF650
	private void OnTriggerEnter(Collider other)
	{
		// None turns this exit off entirely, before any lookup.
		if (this.commpass == OutWorld.CompassState.None)
		{
			return;
		}
		if (this.iGUI == null)
		{
			this.iGUI = GameObject.FindWithTag("iGUI");
			this.iGUIScript = this.iGUI.GetComponent<iGUICode_BreemVillage>();
		}
		if (this.playerRoot == null)
		{
			this.playerRoot = GameObject.FindWithTag("Player");
			if (this.playerRoot == null)
			{
				// Without a hero or HeroController the exit does nothing and retries on the next
				// entry.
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
			this.heroController.ctrlAnimState = HeroController.ControlAnimationState.Idle;
		}
		if (other.tag == "Player" && this.SceneName != null && this.SceneName != string.Empty)
		{
			int num = PlayerPrefs.GetInt("indexRootNo", 1);
			GameObject gameObject = GameObject.FindWithTag("MainCamera");
			PlayerPrefs.SetFloat("Hougaku[" + num + "]", gameObject.transform.eulerAngles.y);
			// Bind has no branch, so it leaves the slot's Basyo value as it was.
			if (this.commpass == OutWorld.CompassState.NorthWall)
			{
				PlayerPrefs.SetString("Basyo[" + num + "]", "North");
			}
			else if (this.commpass == OutWorld.CompassState.SouthWall)
			{
				PlayerPrefs.SetString("Basyo[" + num + "]", "South");
			}
			else if (this.commpass == OutWorld.CompassState.WestWall)
			{
				PlayerPrefs.SetString("Basyo[" + num + "]", "West");
			}
			else if (this.commpass == OutWorld.CompassState.EastWall)
			{
				PlayerPrefs.SetString("Basyo[" + num + "]", "East");
			}
			else if (this.commpass == OutWorld.CompassState.Other1)
			{
				PlayerPrefs.SetString("Basyo[" + num + "]", "Other1");
			}
			else if (this.commpass == OutWorld.CompassState.Other2)
			{
				PlayerPrefs.SetString("Basyo[" + num + "]", "Other2");
			}
			else if (this.commpass == OutWorld.CompassState.Other3)
			{
				PlayerPrefs.SetString("Basyo[" + num + "]", "Other3");
			}
			GameObject gameObject2 = GameObject.Find("Directional light");
			Light component = gameObject2.GetComponent<Light>();
			PlayerPrefs.SetFloat("DirectionalLight[" + num + "]", component.intensity);
			PlayerStatus component2 = this.playerRoot.GetComponent<PlayerStatus>();
			PlayerPrefs.SetInt("timerWorldFlg[" + num + "]", (!component2.TimerWorldFlg) ? 0 : 1);
			// Moves the hero out of the level while the 0.3 s delay runs.
			this.playerRoot.transform.position = new Vector3(10000f, 10000f, 10000f);
			base.Invoke("LoadScene", 0.3f);
		}
	}

	// Token: 0x06005962 RID: 22882 RVA: 0x002016C0 File Offset: 0x001FF8C0
	private void LoadScene()
	{
		// SaveScene runs while this scene's objects still exist.
		this.iGUIScript.SaveScene();
		GameObject gameObject = GameObject.FindWithTag("Player");
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		GameObject[] array = GameObject.FindGameObjectsWithTag("Pet");
		for (int i = 0; i < array.Length; i++)
		{
			// Pets with QuestFlag set are left behind and unloaded with this scene.
			if (array[i] != null && array[i].GetComponent<PetController>() != null && !array[i].GetComponent<PetController>().QuestFlag)
			{
				UnityEngine.Object.DontDestroyOnLoad(array[i]);
			}
		}
		// Only the first object tagged PetAcs is kept.
		GameObject gameObject2 = GameObject.FindWithTag("PetAcs");
		if (gameObject2 != null)
		{
			UnityEngine.Object.DontDestroyOnLoad(gameObject2);
		}
		// A hero in zombie form gets its normal model and sword back, and the zombie is destroyed,
		// before leaving.
		if (this.heroController.GetZombie() != null)
		{
			this.heroController.BeforeZombie.SetActive(true);
			this.heroController.BeforeSword.SetActive(true);
			UnityEngine.Object.Destroy(this.heroController.GetZombie());
		}
		// The destination goes through the "LoadScene" key; the level loaded directly is always
		// ChangeScene.
		PlayerPrefs.SetString("LoadScene", this.SceneName);
		Application.LoadLevel("ChangeScene");
	}

	// Token: 0x02000DC9 RID: 3529
	public enum CompassState
	{
		// Token: 0x040065E1 RID: 26081
		NorthWall,
		// Token: 0x040065E2 RID: 26082
		SouthWall,
		// Token: 0x040065E3 RID: 26083
		EastWall,
		// Token: 0x040065E4 RID: 26084
		WestWall,
		// Token: 0x040065E5 RID: 26085
		Bind,
		// Token: 0x040065E6 RID: 26086
		Other1,
		// Token: 0x040065E7 RID: 26087
		Other2,
		// Token: 0x040065E8 RID: 26088
		Other3,
		// Token: 0x040065E9 RID: 26089
		None
	}
}
