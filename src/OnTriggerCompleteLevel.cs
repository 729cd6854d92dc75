/*
 * Makes the dude ascension controller ascend when any collider enters this trigger.
 */
using UnityEngine;

public class OnTriggerCompleteLevel : MonoBehaviour
{
	void OnTriggerEnter(Collider other)
	{
        DudeAscensionController.Instance.Ascend();
    }
}
