/*
 * Explodes at this object's position: it pushes and hits everything on the chosen layers within a
 * radius, plays an effect, and then destroys Root.
 */
using UnityEngine;

public class ExplodeAction : ActionBase {
	public GameObject Root;
	public ActionBase ExplosionEffectSpawnAction;

	public float ExplosionRadius;
	public float ExplosionForce;
	public float ExplosionUpwardsForce;
	public LayerMask CollisionLayerMask;

	public override void Act() {
		Explode();
		// Root is destroyed only after Explode returns, so the effect spawn action runs while this
		// object still exists.
		Destroy(Root);
	}

	private void Explode() {
		// Each collider on CollisionLayerMask within ExplosionRadius gets an impulse if it has a
		// rigidbody, and gets a Hit call if it has an EnemyCollisionController; one collider can
		// get both.
		Collider[] colliders = Physics.OverlapSphere(transform.position, ExplosionRadius, CollisionLayerMask);
		foreach (Collider collider in colliders) {
			ApplyExplosionToRigidbodyIfPossible(collider);
			NotifyEnemyOfCollisionIfPossible(collider);
		}

		ExplosionEffectSpawnAction.Act();
	}

	private void ApplyExplosionToRigidbodyIfPossible(Collider enemyCollider) {
		if(enemyCollider.rigidbody != null) {
			enemyCollider.rigidbody.AddExplosionForce(ExplosionForce, transform.position, ExplosionRadius, ExplosionUpwardsForce, ForceMode.Impulse);
		}
	}

	private void NotifyEnemyOfCollisionIfPossible(Collider enemyCollider) {
		EnemyCollisionController enemyCollisonController = enemyCollider.gameObject.GetComponent<EnemyCollisionController>();
		if(enemyCollisonController != null) {
			enemyCollisonController.Hit();
		}
	}
}
