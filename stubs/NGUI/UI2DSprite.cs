// Stand-in for the UI toolkit's widget that shows a plain Sprite.
using UnityEngine;

public class UI2DSprite : UIWidget
{
    public Sprite sprite2D;
}
