using UnityEngine;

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
	/// Hands the notification to the device as a local notification at its date.
	/// </summary>
	public void ScheduleNotification(ScheduledNotification scheduledNotification) {
		LocalNotification notification = new LocalNotification();
		notification.fireDate = scheduledNotification.Date;
		notification.alertBody = scheduledNotification.Message;
		NotificationServices.ScheduleLocalNotification(notification);
	}
}
