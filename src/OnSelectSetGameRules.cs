/*
 * Holds a game rules object that becomes the global rules on press. Overworld icons first merge
 * their level's settings into it through MergeLevelSpecificRules.
 */
using UnityEngine;

public class OnSelectSetGameRules : MonoBehaviour 
{
	const string GAME_SCENE = "Game";
	const string STORY_SCENE = "Story";
	
    public GameRules GameRules;

	public void MergeLevelSpecificRules(Level level)
	{
		GameRules.MergeLevelSpecificRules(level);
	}
    
	public void OnSelect(bool pressed)
	{
        if (pressed) {
            GameOptions.GameRules = GameRules;
        }
    }
}
