/*
 * Replaces the material on the assigned mesh renderer; the obstacle initializer uses it to re-skin
 * obstacles.
 */
using UnityEngine;

public class MaterialChanger : MonoBehaviour
{
	public MeshRenderer MeshRenderer;

	public void ChangeMaterial(Material material) {
		MeshRenderer.renderer.material = material;
	}
}
