// Views of the enemy prefabs that EnemySelfCreator loads by their EnemyEnums.Name: an EnemyController
// with the agent, animator, behaviour tree, sound and body it drives, and hit colliders tagged as
// HitByBullet reads them (capsules, which death switches off). The root is the body's centre.
using UnityEngine;

public static partial class Views {

	/// <summary>state is the one the enemy starts in: WANDER walks between the area's destinations,
	/// ATTACK runs at the player and strikes.</summary>
	static Object Enemy (EnemyEnums.Name name, EnemyEnums.States state) {
		EnemyController enemy = Add<EnemyController> (name.ToString ());
		GameObject root = enemy.gameObject;
		root.AddComponent<NavMeshAgent> ();
		root.AddComponent<Animator> ();
		root.AddComponent<BehaviorDesigner.Runtime.BehaviorTree> ();
		root.AddComponent<Rigidbody> ();
		enemy.soundSource = root.AddComponent<AudioSource> ();
		enemy.State = state;
		enemy.controllers = new AnimatorOverrideController[0];
		enemy.materials = new Material[0];
		enemy.walkingSpeed = 3f;
		enemy.runningSpeed = 6f;
		enemy.attackWaitTime = 1f;
		Part (root, "Body", new Vector3 (0, 0, 0), 0.5f, 1.2f);
		Part (root, "Head", new Vector3 (0, 0.9f, 0), 0.3f, 0.6f);
		Part (root, "RLeg", new Vector3 (0.25f, -1f, 0), 0.2f, 0.8f);
		Part (root, "LLeg", new Vector3 (-0.25f, -1f, 0), 0.2f, 0.8f);
		DressEnemy (root);
		return root;
	}

	static void Part (GameObject enemy, string tag, Vector3 position, float radius, float height) {
		CapsuleCollider part = Go (tag, enemy, true, tag).AddComponent<CapsuleCollider> ();
		part.transform.localPosition = position;
		part.radius = radius;
		part.height = height;
	}
}
