using UnityEngine;

/// <summary>
/// Hide deactivates the inspector-assigned HideTarget, which need not be this object.
/// </summary>
public class PickupHider : MonoBehaviour {
  public GameObject HideTarget;
  
	public void Hide() {
		HideTarget.SetActive(false);
  }
}
