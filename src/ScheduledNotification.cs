/*
 * Reads a notification's date and message from JSON, parsing the date with invariant culture
 * whatever the device locale.
 */
using System;
using System.Globalization;
using SimpleJSON;

public class ScheduledNotification
{
    public DateTime Date;
    public string Message;

    public ScheduledNotification(JSONNode node)
    {
        Date = DateTime.Parse(node["date"].Value, CultureInfo.InvariantCulture);
        Message = node["message"].Value;
    }
}
