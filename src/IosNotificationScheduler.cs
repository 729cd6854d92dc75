public class IosNotificationScheduler {
	private static IosNotificationScheduler instance;

	public static IosNotificationScheduler Instance {
		get {
			if(instance == null) {
				instance = new IosNotificationScheduler();
			}
			return instance;
		}
	}

	/// <summary>
	/// Accepts the notification and does nothing with it.
	/// </summary>
	public void ScheduleNotification(ScheduledNotification scheduledNotification) {}
}
