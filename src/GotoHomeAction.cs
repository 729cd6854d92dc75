/*
 * Action that moves to the Home scene when it runs.
 */
using UnityEngine;

public class GotoHomeAction : ActionBase {
	private const string SCENE = "Home";

	public override void Act() {
		SceneTransitioner.Instance.TransitionTo(SCENE);
	}
}
