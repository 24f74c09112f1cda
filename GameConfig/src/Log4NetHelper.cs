using System;
using log4net;
using log4net.Config;

/// <summary>
/// Static wrappers over one log4net logger for the game.
/// </summary>
public class Log4NetHelper
{
    private static ILog logger;

    // log4net's logger for the game; with no set-up of its own, log4net's basic one (console) on first use
    private static ILog Logger
    {
        get
        {
            if (logger == null)
            {
                var repository = LogManager.GetRepository(typeof(Log4NetHelper).Assembly);
                // An existing log4net set-up is kept. The basic console one is used only when
                // there is none.
                if (!repository.Configured)
                    BasicConfigurator.Configure(repository);
                logger = LogManager.GetLogger(typeof(Log4NetHelper));
            }
            return logger;
        }
    }

    public static void log(string msg)
    {
        Logger.Info(msg);
    }

    public static void error(object msg, Exception ex)
    {
        Logger.Error(msg, ex);
    }

    public static void customError(string msg)
    {
        Logger.Error(msg);
    }
}
