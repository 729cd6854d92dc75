/*
 * Applies the given material and size to a spawned enemy, starts its movement, and destroys it
 * Lifespan seconds later.
 */
using UnityEngine;

public class EscapingEnemyInitializer : MonoBehaviour {
	public MaterialChanger MaterialChanger;
	public EnemyResizer EnemyResizer;
	public MovementAction MovementAction;
	public float Lifespan = 0.15f;

	public void Initialize(Material material, int size) {
		MaterialChanger.ChangeMaterial(material);
		EnemyResizer.Initialize(size);
		MovementAction.Act();
		Destroy(gameObject, Lifespan);
	}
}
