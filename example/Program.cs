/*
 * Runs a sample purchase through the static Logger, covering each severity, the caller-free form,
 * the full time format, level filtering and the global switch.
 */
using LogSystem;

class Shop
{
    static void Main()
    {
        new Shop().Buy();
    }

    void Buy()
    {
        Logger.Log("buy apple");
        Logger.LogWarning("low stock apple");
        Logger.LogError("out of stock pear");
        Logger.Log("no caller, time follows: ", null, false);

        Logger.UseFullTimeFormat = true;
        Logger.Log("full time format");
        Logger.UseFullTimeFormat = false;

        // Raising the level drops Info messages but keeps warnings.
        Logger.LogLv = LogLevel.Warning;
        Logger.Log("dropped: below the Warning level");
        Logger.LogWarning("kept at the Warning level");

        Logger.EnableLog = false;
        Logger.LogError("dropped: EnableLog is false");
    }
}
