using System;
using System.Threading;

/// <summary>
/// Runs work on a background thread (RunAsync).
/// </summary>
public static class Loom
{
    /// <summary>
    /// An exception on the background thread is logged, as Unity does, instead of ending the
    /// program.
    /// </summary>
    public static Thread RunAsync(Action action)
    {
        Thread thread = new Thread(() =>
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debuger.LogError(e);
            }
        });
        thread.IsBackground = true;
        thread.Start();
        return thread;
    }
}
