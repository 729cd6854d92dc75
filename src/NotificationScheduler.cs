/*
 * Schedules every notification in the app config through the iOS notification scheduler and logs
 * each one's date; Initialize only runs the scheduling.
 */
using UnityEngine;

public class NotificationScheduler : MonoBehaviour
{
    public void Initialize()
    {
        ScheduleNotifications();
    }

    public void ScheduleNotifications()
    {
        // An empty list schedules nothing. A second call schedules every entry again.
        foreach (ScheduledNotification scheduledNotification in AppConfig.Instance.ScheduledNotifications) {
            Debug.Log("Scheduled local notification for: " + scheduledNotification.Date);
            IosNotificationScheduler.Instance.ScheduleNotification(scheduledNotification);
        }
    }
}
