/*
 * Times a code span with one shared stopwatch: Start resets and runs it, and Stop halts it and
 * logs the elapsed milliseconds after an optional label. Start must come before Stop, and
 * overlapping timings share the stopwatch.
 */
using System.Text;
using System.Diagnostics;

public class ProfilerDebug
{

    Stopwatch sw;
    public ProfilerDebug()
    {
        sw = new Stopwatch();
    }

    public static ProfilerDebug _instance = null;
    public static  ProfilerDebug Instance
    {
        get
        {
            // The instance is created on first access.
            if (_instance == null)
            {
                _instance = new ProfilerDebug();
            }
            return _instance;
        }

    }

    public void start()
    {
        // Reset clears the previous span, so each timing starts at zero.
        sw.Reset();
        sw.Start();
    }
    public long elapsedMilliseconds()
    {
        sw.Stop();
        return sw.ElapsedMilliseconds;
    }
    public static void Start()
    {
        Instance.start();
    }

    public static void Stop(string strLog = null)
    {
        long useTime = Instance.elapsedMilliseconds();
        // A null label is replaced by an empty string before it is passed with the elapsed time.
        ZalbeRia.Debug.LogError(AldaRix. TMTools.GetString(
                strLog == null ? string.Empty : strLog, 
                " useTime:",
                useTime));
    }
}
