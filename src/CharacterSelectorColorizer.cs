/*
 * Tints a character selector with SelectedColor when its character is the one chosen in
 * GameOptions, and with UnselectedColor otherwise.
 */
using UnityEngine;

public class CharacterSelectorColorizer : MonoBehaviour
{
    public WidgetColorChanger WidgetColorChanger;
    public Color SelectedColor;
    public Color UnselectedColor;

    public void Colorize(CharacterUI characterUI)
    {
        if (characterUI.CharacterType == GameOptions.CharacterType)
        {
            WidgetColorChanger.ChangeColor(SelectedColor);
        }
        else
        {
            WidgetColorChanger.ChangeColor(UnselectedColor);
        }
    }
}
