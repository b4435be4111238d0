using UnityEngine;

/// <summary>
/// Walks its object along movePoints in turn, pausing while the object's controller has a target.
/// With loopMoving it starts over after the last point; otherwise it stops there, and if
/// PopMeAndDepop is set, that object appears in its place and this one goes.
/// </summary>
public class NpcMovePoint : MonoBehaviour {

	public Vector3[] movePoints = new Vector3[4];
	public bool loopMoving;
	public GameObject PopMeAndDepop;
	public float speed = 3f;

	private int index;
	private EnemyController enemyController;
	private PetController petController;
	private AnimationManagerEnemy ame;
	private CharacterController body;

	void Start () {
		enemyController = GetComponent<EnemyController>();
		petController = GetComponent<PetController>();
		ame = GetComponent<AnimationManagerEnemy>();
		body = GetComponent<CharacterController>();
	}

	void Update () {
		if (index >= movePoints.Length) return;
		if (enemyController != null && enemyController.target != null && enemyController.chaseTarget) return;
		// A pet walks a route only when it loops (as in a war); otherwise it follows the hero.
		if (petController != null && (petController.target != null || !loopMoving)) return;

		// Moves on the ground plane only.
		Vector3 goal = new Vector3(movePoints[index].x, transform.position.y, movePoints[index].z);
		float distance = Vector3.Distance(transform.position, goal);
		float step = speed * Time.deltaTime;
		if (ame != null) ame.Move();
		if (distance > step) {
			transform.LookAt(goal);
			// One with a CharacterController stops at a solid collider.
			Vector3 motion = (goal - transform.position) * (step / distance);
			if (body != null) body.Move(motion);
			else transform.position = transform.position + motion;
			return;
		}

		transform.position = goal;
		index++;
		if (index < movePoints.Length) return;
		if (loopMoving) {
			index = 0;
			return;
		}
		if (ame != null) ame.Idle();
		if (PopMeAndDepop != null) {
			gameObject.SetActive(false);
			GameObject pop = (GameObject)Instantiate(PopMeAndDepop, transform.position, Quaternion.identity);
			pop.SetActive(true);
			Destroy(gameObject);
		}
	}
}
