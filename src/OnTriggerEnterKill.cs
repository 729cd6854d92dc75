/*
 * Destroys the target object when any collider enters this trigger.
 */
using UnityEngine;

public class OnTriggerEnterKill : MonoBehaviour
{
	public GameObject Target;

	void OnTriggerEnter(Collider other)
	{
        Destroy(Target);
    }
}
