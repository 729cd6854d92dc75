/*
 * Converts an int or a string into enum T through Enum.Parse.
 */
using System;

public static class EnumHelper
{
	public static T ToEnum<T>(this int value)
	{
		// The int is parsed from its string form.
		return (T)Enum.Parse(typeof(T), value.ToString());
	}

    public static T FromString<T>(string value)
    {
        return (T)Enum.Parse(typeof(T), value);
    }
}
