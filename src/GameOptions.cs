/// <summary>
/// Static choice of rules and character for the current run; Character looks the character up in
/// the repository on every read.
/// </summary>
public static class GameOptions {
	public static GameRules GameRules = new GameRules();
	public static CharacterType CharacterType = CharacterType.Spaceman;

	public static Character Character {
		get { return CharacterRepository.Instance.Find(CharacterType); }
	}
}
