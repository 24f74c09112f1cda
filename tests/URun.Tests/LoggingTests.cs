/*
 * Captures console output around three Log4NetHelper calls and matches the lines log4net writes
 * for their level, logger name, message and exception text.
 */
using System;
using System.IO;
using Xunit;

public class LoggingTests
{
    [Fact]
    public void J51_Log4NetHelper_hands_messages_on_to_log4net()
    {
        var output = new StringWriter();
        TextWriter oldOut = Console.Out;
        Console.SetOut(output);
        try
        {
            Log4NetHelper.log("charge answer ok");
            Log4NetHelper.customError("custom channel");
            Log4NetHelper.error("charge failed", new InvalidOperationException("timeout"));
        }
        finally
        {
            Console.SetOut(oldOut);
        }

        var text = output.ToString();
        // Each pattern is the level, the logger name, any text, then a dash and the message. The
        // exception's type and message appear with the error entry.
        Assert.Matches("INFO Log4NetHelper .*- charge answer ok", text);
        Assert.Matches("ERROR Log4NetHelper .*- custom channel", text);
        Assert.Matches("ERROR Log4NetHelper .*- charge failed", text);
        Assert.Contains("InvalidOperationException: timeout", text);
    }
}
