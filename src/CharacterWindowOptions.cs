/// <summary>
/// Static choice of what loads after character selection; it defaults to LoadEndless, the enum's
/// zero value.
/// </summary>
public static class CharacterWindowOptions
{
    public enum PostSelectAction
    {
        LoadEndless,
        LoadQuests
    }

    public static PostSelectAction OnSelectAction;
}
