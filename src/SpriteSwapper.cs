/*
 * Switches a UI sprite between its configured on and off sprite names.
 */
using UnityEngine;

public class SpriteSwapper : MonoBehaviour
{
    public UISprite UISprite;
    public string OnSpriteName;
    public string OffSpriteName;

    public void SetOn()
    {
        UISprite.spriteName = OnSpriteName;
    }

    public void SetOff()
    {
        UISprite.spriteName = OffSpriteName;
    }
}
