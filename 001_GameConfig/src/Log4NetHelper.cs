using System;

public class Log4NetHelper
{
    public static void log(string msg)
    {
    }

    public static void error(object msg, Exception ex)
    {
    }

    public static void customError(string msg)
    {
    }
}
