/// <summary>
/// Static slot for one screenshot path; it is null until set, and each write replaces the last.
/// </summary>
public static class DeathScreenshotRepository
{
    public static string LastScreenshotPath;
}
