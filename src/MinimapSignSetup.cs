/*
 * Picks which minimap icon a sign object shows for the character at the root of its hierarchy,
 * then applies the matching material. After a one-second delay, Update finds the player and works
 * out the root's relation to the player from favour, targeting, zombie state, role and quest
 * drops, then calls TextureSetup. RunReset clears the cached root 3 to 5 seconds later, so the
 * classification is redone periodically rather than every frame.
 */
using System;
using UnityEngine;

public class MinimapSignSetup : MonoBehaviour
{
	/// <summary>
	/// Written by Update on each classification; its numeric value also indexes the material array
	/// in TextureSetup.
	/// </summary>
	public MinimapSignSetup.MinimapSignType signType;

	private GameObject rootObject;

	private GUI_Menu gui_menu;

	private EnemyStatus es;

	private EnemyController ec;

	private GameObject rootDcarea;

	private DetectArea dcarea;

	private GameObject playerObj;

	private HeroController heroController;

	/// <summary>
	/// Counts down in Update, and nothing else in Update runs until it reaches zero or below, so
	/// the lookups start only after about a second.
	/// </summary>
	private float startTimer = 1f;

	private void Start()
	{
		base.gameObject.layer = 12;
	}

	private void Update()
	{
		this.startTimer -= Time.deltaTime;
		if (this.startTimer > 0f)
		{
			return;
		}
		if (this.playerObj == null)
		{
			this.playerObj = GameObject.FindWithTag("Player");
			if (this.playerObj == null)
			{
				return;
			}
			this.heroController = this.playerObj.GetComponent<HeroController>();
		}
		// A non-null root means a classification already ran and RunReset has not yet cleared it.
		if (this.rootObject != null)
		{
			return;
		}
		this.rootObject = base.transform.parent.root.gameObject;
		if (this.rootObject != null)
		{
			this.es = this.rootObject.GetComponent<EnemyStatus>();
			this.ec = this.rootObject.GetComponent<EnemyController>();
			GameObject zombie = this.heroController.GetZombie();
			if (this.es != null)
			{
				if (this.gui_menu == null)
				{
					this.gui_menu = GameObject.FindWithTag("GUI").GetComponent<GUI_Menu>();
				}
				bool targetsFriend = this.ec != null && this.ec.target != null && (this.ec.target.tag == "Player" || this.ec.target.tag == "Pet");
				// Favour value taken from the GUI menu's array, at the index given by this
				// character's status enum value.
				int favour = this.gui_menu.fuction[(int)this.es.fuction];
				// The checks run in priority order and the first match wins. For example, favour
				// 55 with no zombie and no player or pet target gives Natural, while favour 40
				// fails the strict > 40 test and falls through.
				if (targetsFriend)
				{
					this.signType = MinimapSignSetup.MinimapSignType.Bad;
				}
				else if (favour >= 70 && zombie == null)
				{
					this.signType = MinimapSignSetup.MinimapSignType.Good;
				}
				else if (favour > 40 && zombie == null)
				{
					this.signType = MinimapSignSetup.MinimapSignType.Natural;
				}
				else if (this.es.fuction == EnemyStatus.Fuction.Vampolos && zombie != null && zombie.GetComponent<EnemyStatus>().enemyNameEng == "Vampolos")
				{
					this.signType = MinimapSignSetup.MinimapSignType.Good;
				}
				else if (zombie != null && this.es.fuction == EnemyStatus.Fuction.Enemy)
				{
					this.signType = MinimapSignSetup.MinimapSignType.Good;
				}
				else if (this.ec == null || this.ec.nature == EnemyController.EnemyNature.Normal || this.ec.nature == EnemyController.EnemyNature.NoAggro)
				{
					this.signType = MinimapSignSetup.MinimapSignType.NotAttack;
				}
				else
				{
					this.signType = MinimapSignSetup.MinimapSignType.Bad;
				}
			}
			// When the player has no zombie, the role replaces the favour-based icon; other role
			// values keep the earlier result.
			if (this.ec != null && zombie == null)
			{
				switch (this.ec.kubun)
				{
				case EnemyController.Kubun.Bind:
					this.signType = MinimapSignSetup.MinimapSignType.Bind;
					break;
				case EnemyController.Kubun.Shop:
					this.signType = MinimapSignSetup.MinimapSignType.Shop;
					break;
				case EnemyController.Kubun.Souko:
					this.signType = MinimapSignSetup.MinimapSignType.Souko;
					break;
				case EnemyController.Kubun.Hakobi:
					this.signType = MinimapSignSetup.MinimapSignType.Hakobi;
					break;
				}
			}
			// A quest marker on the root's drop item outranks every other icon.
			DropItem dropItem = this.rootObject.GetComponent<DropItem>();
			if (dropItem != null && this.signType != MinimapSignSetup.MinimapSignType.Quest && dropItem.QuestSignObj != null)
			{
				this.signType = MinimapSignSetup.MinimapSignType.Quest;
			}
			this.TextureSetup();
		}
		// Reached only after a fresh classification, so one reset is scheduled per pass.
		base.Invoke("RunReset", UnityEngine.Random.Range(3f, 5f));
	}

	private void RunReset()
	{
		this.rootObject = null;
	}

	private void TextureSetup()
	{
		// Keeps values outside the enum's first and last members from indexing the material array.
		if (this.signType < MinimapSignSetup.MinimapSignType.Player || this.signType > MinimapSignSetup.MinimapSignType.Item)
		{
			return;
		}
		Renderer signRenderer = base.gameObject.GetComponent<Renderer>();
		signRenderer.material = MinimapSign.Instance.minimapSignMat[(int)this.signType];
	}

	/// <summary>
	/// Each member's position is its material slot index, so reordering changes which material each
	/// type gets.
	/// </summary>
	public enum MinimapSignType
	{
		Player,
		Bad,
		Natural,
		Good,
		Shop,
		Bind,
		Souko,
		God,
		NotAttack,
		Hakobi,
		Quest,
		Item
	}
}
