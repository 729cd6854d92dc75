/*
 * Access point for screen flashes, found by tag and cached, that runs its configured FlashAction
 * on each Flash call.
 */
using UnityEngine;

public class ScreenFlasher : MonoBehaviour
{
    public ActionBase FlashAction;

    private static ScreenFlasher instance;
    public static ScreenFlasher Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindWithTag("ScreenFlasher").GetComponent<ScreenFlasher>();
            }

            return instance;
        }
    }

    public void Flash()
    {
        FlashAction.Act();
    }
}
