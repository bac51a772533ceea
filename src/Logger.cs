using System;
using System.IO;

/// <summary>
/// The transfer log: one line per step, appended to a file in the user's temporary folder.
/// </summary>
public static class Logger
{
    public static readonly string LogPath = Path.Combine(Path.GetTempPath(), "RadioProgrammer.log");

    private static readonly object sync = new object();

    public static void Write(string text)
    {
        lock (sync)
        {
            try
            {
                File.AppendAllText(LogPath, DateTime.Now.ToString("HH:mm:ss.fff ") + text + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }
    }

    public static void WriteError(string text)
    {
        Write("ERROR " + text);
    }

    /// <summary>Ends the step written last as done; <paramref name="skipped"/> marks a step left out.</summary>
    public static void Succeed(bool skipped)
    {
        Write(skipped ? "SKIPPED" : "OK");
    }

    public static void Fail()
    {
        Write("FAILED");
    }

    public static void Complete()
    {
        Write("COMPLETE");
    }

    /// <summary>Starts a new transfer in the log.</summary>
    public static void StartTransfer()
    {
        Write("---- " + DateTime.Now.ToString("yyyy-MM-dd"));
    }

    /// <summary>Empties the log before a new transfer.</summary>
    public static void ClearLog()
    {
        lock (sync)
        {
            try
            {
                File.WriteAllText(LogPath, string.Empty);
            }
            catch (IOException)
            {
            }
        }
    }
}
