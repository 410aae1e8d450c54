using System;

public static class DateTimeUtil {
	/// <summary>
	/// Seconds since 1970-01-01 UTC, as PlayerPrefs.SetFloat stores them (a float keeps about
	/// seven digits, so the value is rounded to about two minutes).
	/// </summary>
	public static float _ConvertDateTimeToFloat (DateTime time)
	{
		return (float)(time.ToUniversalTime () - new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
	}
}
