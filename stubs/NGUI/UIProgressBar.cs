// Stand-in for the UI toolkit's progress bar: value is the filled fraction, 0 to 1.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    public float value;
}
