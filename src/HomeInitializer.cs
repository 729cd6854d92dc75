/*
 * Starts the Home scene's services in order on Start: store events, OpenIAB, config refresh,
 * notifications, then navigation.
 */
using UnityEngine;

public class HomeInitializer : MonoBehaviour {
	public AppConfigUpdater AppConfigUpdater;
	public StoreEventController StoreEventController;
	public OpenIabInitializer OpenIabInitializer;
	public NotificationScheduler NotificationScheduler;
	public NavigationController NavigationController;
	public WindowTransitioner DailyAwardWindow;

	void Start () {
		StoreEventController.Initialize();
		OpenIabInitializer.Initialize();
		AppConfigUpdater.UpdateConfig();
		NotificationScheduler.Initialize();
		InitializeNavigationController();
	}

	/// <summary>
	/// With a pending daily reward, navigation opens on the daily award window; otherwise it opens
	/// at its default.
	/// </summary>
	private void InitializeNavigationController() {
		if(DailyRewardScheduler.Instance.HasReward) {
			NavigationController.Initialize(DailyAwardWindow);
		} else {
			NavigationController.Initialize();
		}
	}
}
