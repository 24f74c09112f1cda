/*
 * Checks that SparkLog sends formatted messages to the console and that turning EnableLog off
 * stops further output. Both console streams go to one writer, so warnings and errors are caught
 * wherever they are written.
 */
using System;
using System.IO;
using Spark;
using Xunit;

public class SparkLogTests
{
    [Fact]
    public void J51_SparkLog_messages_reach_the_console()
    {
        var output = new StringWriter();
        TextWriter oldOut = Console.Out, oldError = Console.Error;
        Console.SetOut(output);
        Console.SetError(output);
        try
        {
            SparkLog.Log("hero spawned");
            SparkLog.LogWarningFormat("lag {0} ms", 120);
            SparkLog.LogErrorForamt("lost {0}", "server");
            // Everything logged after this line must stay out of the captured text.
            SparkLog.EnableLog = false;
            SparkLog.Log("hidden line");
        }
        finally
        {
            // Restored in finally so that a failing call cannot leave logging off or the console
            // redirected for later tests.
            SparkLog.EnableLog = true;
            Console.SetOut(oldOut);
            Console.SetError(oldError);
        }

        var text = output.ToString();
        Assert.Contains("]:hero spawned", text);
        Assert.Contains("]:lag 120 ms", text);
        Assert.Contains("]:lost server", text);
        Assert.DoesNotContain("hidden line", text);
    }
}
