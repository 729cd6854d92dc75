/*
 * Window initializer that hands initialization on to its assigned navigation controller.
 */
using UnityEngine;

public class MapWindowInitializer : WindowInitializer
{
    public NavigationController NavigationController;

    override public void Initialize() {
        NavigationController.Initialize();
    }
}
