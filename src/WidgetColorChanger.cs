/*
 * Sets the color of the referenced UIWidget on request.
 */
using UnityEngine;

public class WidgetColorChanger : MonoBehaviour
{
	public UIWidget UIWidget;
	
	public void ChangeColor(Color color)
	{
		UIWidget.color = color;
	}
}
