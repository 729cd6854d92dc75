/*
 * Restarts play by asking SceneTransitioner to load the "Game" scene.
 */
using UnityEngine;

public class RestartGameAction : ActionBase {
  private const string GAME_SCENE = "Game";

  public override void Act() {
    SceneTransitioner.Instance.TransitionTo(GAME_SCENE);
  }
}
