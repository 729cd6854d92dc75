/*
 * Each frame, sets the dude's local x to its starting offset plus the filtered input's x.
 */
using UnityEngine;

public class DudeController : MonoBehaviour
{
    public InputFilter InputFilter;
    public Transform Dude;

    Vector3 startingOffset;

    void Start()
    {
        startingOffset = Dude.localPosition;
    }

    void Update()
    {
        Dude.localPosition = startingOffset + new Vector3(InputFilter.Input.x, 0, 0);
    }
}
