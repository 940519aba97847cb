/*
 * Unit tests for the static Logger that capture console output and match it with regular
 * expressions. The constructor redirects standard output and error into fresh writers, so each
 * test checks only its own text. Dispose puts the shared static switch, level and time format
 * back, because these values outlive a single test.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using LogSystem;
using Xunit;

public class LoggerTests : IDisposable
{
    const string Time = @"\d\d:\d\d:\d\d\.\d{3}";
    readonly StringWriter output = new StringWriter(), errors = new StringWriter();

    public LoggerTests()
    {
        Console.SetOut(output);
        Console.SetError(errors);
    }

    public void Dispose()
    {
        Logger.EnableLog = true;
        Logger.UseFullTimeFormat = false;
        Logger.LogLv = LogLevel.Info;
    }

    /// <summary>
    /// The expected stamp is a bracketed time, the message, the calling class and method, a
    /// numbered marker, and the output ends in two newlines.
    /// </summary>
    static string Stamped(string method) => $@"\[{Time}\] hi @ LoggerTests\.{method}\(\):第\d+行\n\n$";

    [Fact]
    public void LogStampsTimeAndCaller()
    {
        Logger.Log("hi");
        Assert.Matches("^" + Stamped(nameof(LogStampsTimeAndCaller)), output.ToString());
    }

    [Fact]
    public void LogWarningReachesWarning()
    {
        Logger.LogWarning("hi");
        Assert.Matches("^Warning: " + Stamped(nameof(LogWarningReachesWarning)), errors.ToString());
    }

    [Fact]
    public void LogErrorReachesError()
    {
        Logger.LogError("hi");
        Assert.Matches("^Error: " + Stamped(nameof(LogErrorReachesError)), errors.ToString());
    }

    [Fact]
    public void NullMessageLogsAPlaceholder()
    {
        Logger.Log(null);
        Logger.LogWarning(null);
        Logger.LogError(null);
        Assert.Matches(@"^\[.+\] Null @", output.ToString());
        // Null messages print as Null: one on standard output and two on the error stream.
        Assert.Equal(2, Regex.Matches(errors.ToString(), @"\] Null @").Count);
    }

    [Fact]
    public void FullOverloadNamesItsCaller()
    {
        Logger.Log("hi", new UnityEngine.Object(), true);
        Assert.Matches("^" + Stamped(nameof(FullOverloadNamesItsCaller)), output.ToString());
    }

    [Fact]
    public void LevelAndSwitchDropMessages()
    {
        // The Warning level keeps the warning and the error, the Error level keeps only the error,
        // and a disabled logger keeps nothing, which gives "warning error error" and an empty
        // standard output.
        foreach (var (level, enabled) in new[] { (LogLevel.Warning, true), (LogLevel.Error, true), (LogLevel.Info, false) })
        {
            Logger.LogLv = level;
            Logger.EnableLog = enabled;
            Logger.Log("info");
            Logger.LogWarning("warning");
            Logger.LogError("error");
        }
        Assert.Equal("", output.ToString());
        Assert.Equal("warning error error", string.Join(" ", Regex.Matches(errors.ToString(), @"\] (\w+)").Select(m => m.Groups[1])));
    }

    [Fact]
    public void FullTimeFormatStampsTheDate()
    {
        Logger.UseFullTimeFormat = true;
        Logger.Log("hi");
        Assert.Matches($@"^\[\d{{4}}-\d\d-\d\d {Time}\] hi @", output.ToString());
    }

    [Fact]
    public void WithoutStackTheTimeFollows()
    {
        Logger.Log("hi", null, false);
        // With the stack flag false, the time follows the message directly, with no brackets and
        // one newline.
        Assert.Matches($@"^hi{Time}\n$", output.ToString());
    }
}
