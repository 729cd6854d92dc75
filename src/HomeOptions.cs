/// <summary>
/// Static holder for the Home scene's shared window registry, created once.
/// </summary>
public static class HomeOptions {
	public static WindowRegistry WindowRegistry = new WindowRegistry();
}
