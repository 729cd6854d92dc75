/*
 * Act sets an absolute rotation with each axis drawn independently between MinRotation and
 * MaxRotation. The new rotation replaces the previous one rather than adding to it.
 */
using UnityEngine;

public class RandomRotationAction : ActionBase {
  public Vector3 MinRotation, MaxRotation;

	public override void Act()
	{
		transform.rotation = Quaternion.Euler(Vector3.zero + RandomRotation);
	}

	private Vector3 RandomRotation {
    get {
      // The float Range includes both ends, so equal min and max fix that axis.
      return new Vector3(Random.Range(MinRotation.x, MaxRotation.x), Random.Range(MinRotation.y, MaxRotation.y), Random.Range(MinRotation.z, MaxRotation.z));
    }
  }
}
