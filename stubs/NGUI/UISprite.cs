// Stand-in for the UI toolkit's atlas sprite widget: shows the atlas sprite of that name.
public class UISprite : UIWidget
{
    public string spriteName = "";
}
