/*
 * When acted on, tells the assigned NavigationController to move to TargetWindow.
 */
using UnityEngine;

public class TransitionWindowAction : ActionBase
{
	public WindowTransitioner TargetWindow;
	public NavigationController NavigationController;
	
	public override void Act()
	{
		NavigationController.TransitionTo(TargetWindow);
	}
}
