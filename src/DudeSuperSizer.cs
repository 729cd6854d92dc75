/*
 * Tweens the dude's scale to 1.5 or back to 1 with a half-second spring. Other code reaches it
 * through Instance, found by the DudeSuperSizer tag.
 */
using UnityEngine;
using System.Collections;

public class DudeSuperSizer : MonoBehaviour
{
    const float SUPER_SIZED_SCALE = 1.5f;
    const float REGULAR_SCALE = 1f;
    const float ANIMATION_TIME = .5f;

    public GameObject Dude;

    private static DudeSuperSizer instance;
    public static DudeSuperSizer Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindWithTag("DudeSuperSizer").GetComponent<DudeSuperSizer>();
            }

            return instance;
        }
    }

    /// <summary>
    /// The check is against a scale of exactly 1, so it stays true during either tween. Partway
    /// through shrinking, at a scale of 1.2, another enemy hit still only calls Shrink and deals no
    /// damage.
    /// </summary>
    public bool IsSuperSized { get { return Dude.transform.localScale != Vector3.one * REGULAR_SCALE; } }

    public void SuperSize()
    {
        Transition(SUPER_SIZED_SCALE);
    }

    public void Shrink()
    {
        Transition(REGULAR_SCALE);
    }

    public void Transition(float scale)
    {
        Hashtable hash = new Hashtable();
        hash.Add("scale", Vector3.one * scale);
        hash.Add("time", ANIMATION_TIME);
        hash.Add("easetype", "spring");

        iTween.ScaleTo(Dude, hash);
    }
}
