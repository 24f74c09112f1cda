using System;

// The client's clock (local time).
public class ClientTime
{
    public static DateTime Now
    {
        // This is the device's local clock, including its time zone offset.
        get { return DateTime.Now; }
    }
}
