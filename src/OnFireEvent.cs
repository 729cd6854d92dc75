/*
 * Listens for FireEvent while this object exists and runs the action on each event, but only while
 * the object is active in the hierarchy.
 */
using UnityEngine;

public class OnFireEvent : MonoBehaviour
{
    public ActionBase Action;

    void Start()
    {
        Events.instance.AddListener<FireEvent>(OnFire);
    }

    void OnDestroy()
    {
        Events.instance.RemoveListener<FireEvent>(OnFire);
    }

    protected void OnFire(FireEvent e)
    {
        // The listener stays registered while the object is inactive, so this check keeps inactive
        // objects from acting.
        if (gameObject.activeInHierarchy) {
            Action.Act();
        }
    }
}
