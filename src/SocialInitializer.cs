/*
 * Authenticates the local social-platform user and logs whether sign-in succeeded.
 */
using UnityEngine;

public class SocialInitializer : MonoBehaviour
{
    public void Initialize()
    {
        Social.localUser.Authenticate(success => Debug.Log("Social sign-in succeeded: " + success));
    }
}
