using UnityEngine;

/// <summary>
/// A treasure chest, with TakarabakoStatus on the same object. Hits lower its hp; at 0, or when
/// the player opens it, it drops its items and goes.
/// </summary>
public class TakarabakoController : MonoBehaviour {

	// Full hp, for the HUD gauge: the status hp at start.
	[HideInInspector]
	public int defaultHP;

	private TakarabakoStatus status;
	private bool opened;

	void Start () {
		status = GetComponent<TakarabakoStatus>();
		defaultHP = status.status.hp;
	}

	public void GetDamage (GameObject attacker, float atk, float hit, float flinch, GameObject attackFX, AudioClip soundFX) {
		if (opened) return;
		if (status == null) status = GetComponent<TakarabakoStatus>();
		if (attackFX != null) {
			Instantiate(attackFX, transform.position, transform.rotation);
		}
		if (soundFX != null) {
			AudioSource.PlayClipAtPoint(soundFX, transform.position, 1f);
		}
		// A chest never dodges: damage is attack less defence, at least 1.
		if (atk <= 0f) return;
		int damage = System.Math.Max(1, (int)(atk - status.status.def));
		status.status.hp = System.Math.Max(0, status.status.hp - damage);
		if (status.status.hp <= 0) {
			EnemyDead();
		}
	}

	public void EnemyDead () {
		if (opened) return;
		opened = true;
		DropItem dropItem = GetComponent<DropItem>();
		if (dropItem != null) {
			dropItem.RemoveQuestSign();
			dropItem.UseDropItem();
		}
		Destroy(gameObject);
	}
}
