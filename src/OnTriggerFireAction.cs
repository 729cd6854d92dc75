/*
 * Runs the configured action when any collider enters this trigger.
 */
using UnityEngine;

public class OnTriggerFireAction : MonoBehaviour
{
    public ActionBase Action;

    void OnTriggerEnter(Collider other)
    {
        Action.Act();
    }
}
