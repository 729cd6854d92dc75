/*
 * Starts inactive and is switched on by Initialize with a theme. While active, any collider
 * entering the trigger displays that theme's name.
 */
using UnityEngine;

public class OnTriggerDisplayThemeName : MonoBehaviour
{
    Theme theme;

    void Awake()
    {
        // Deactivating in Awake keeps the trigger from firing before a theme has been set.
        gameObject.SetActive(false);
    }

    public void Initialize(Theme theme)
    {
        this.theme = theme;
        gameObject.SetActive(true);
    }

	void OnTriggerEnter(Collider other)
	{
        ThemeNameDisplayer.Instance.Display(theme.Name);
    }
}
