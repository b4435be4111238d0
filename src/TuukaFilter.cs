/*
 * On each trigger entry, collisions with listed enemies are turned off and collisions with
 * everything else are turned back on. The listed names are compared with the
 * EnemyStatus.enemyNameEng found on the entering collider itself, on its AnimationManager's
 * zombie, or on its AnimationManagerPet's rabbit.
 */
using UnityEngine;
using System.Collections.Generic;

public class TuukaFilter : MonoBehaviour {

	public List<string> TuukaName = new List<string>();

	private void OnTriggerStay(Collider other) {
	}

	void OnTriggerEnter(Collider other){
		//決められた防御可能(通過可能)の敵を除いて
		for (int i = 0; i < TuukaName.Count; i++) {
			if( other.GetComponent<EnemyStatus>() != null &&
				TuukaName[i] == other.GetComponent<EnemyStatus>().enemyNameEng){
				
				// The first match disables collision between this collider and the other, and
				// returns before collision can be re-enabled below.
				Physics.IgnoreCollision(GetComponent<Collider>(), other);
				return;
			}else if(other.GetComponent<AnimationManager>() != null &&
					other.GetComponent<AnimationManager>().zombie != null &&
					TuukaName[i] == other.GetComponent<AnimationManager>().zombie.GetComponent<EnemyStatus>().enemyNameEng){
				
				Physics.IgnoreCollision(GetComponent<Collider>(), other);
				return;
			}else if(other.GetComponent<AnimationManagerPet>() != null &&
					other.GetComponent<AnimationManagerPet>().rabbit != null &&
					TuukaName[i] == other.GetComponent<AnimationManagerPet>().rabbit.GetComponent<EnemyStatus>().enemyNameEng){
				
				Physics.IgnoreCollision(GetComponent<Collider>(), other);
				return;
			}
		}
		
		//ぶつかる
		Physics.IgnoreCollision(GetComponent<Collider>(), other, false);
	}
}
