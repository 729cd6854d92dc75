// Stand-in for the UI toolkit's text label; its printed size is estimated from the text (no font renderer).
using UnityEngine;

public class UILabel : UIWidget
{
    const float GLYPH_WIDTH = 10f;
    const float LINE_HEIGHT = 20f;

    public string text = "";

    public Vector2 printedSize
    {
        get
        {
            string[] lines = (text ?? "").Split('\n');
            int longest = 0;
            foreach (string line in lines)
            {
                longest = Mathf.Max(longest, line.Length);
            }
            return new Vector2(longest * GLYPH_WIDTH, lines.Length * LINE_HEIGHT);
        }
    }
}
