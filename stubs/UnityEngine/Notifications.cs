// Stand-in for the Unity engine's iOS local notifications: the device is not rebuilt; what is scheduled is kept and logged.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class LocalNotification
    {
        public DateTime fireDate;
        public string alertBody;
    }

    public static class NotificationServices
    {
        static readonly List<LocalNotification> scheduled = new List<LocalNotification>();

        /// What was scheduled since the last Host.Reset.
        public static LocalNotification[] scheduledLocalNotifications => scheduled.ToArray();

        public static void ScheduleLocalNotification(LocalNotification notification)
        {
            scheduled.Add(notification);
            Debug.Log("Local notification at " + notification.fireDate.ToString("s") + ": " + notification.alertBody);
        }

        internal static void Clear() => scheduled.Clear();
    }
}
