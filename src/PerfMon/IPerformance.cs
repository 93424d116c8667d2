/*
 * Declares named stopwatches that report total milliseconds between Start and Stop calls, and a
 * repository that reads them by position or by name.
 */
namespace ZalsaRen.Integration.Sanction.PerfMon
{
    public interface ITaskStopwatch
    {
        string Name { get; }

        long TotalMilliseconds { get; }

        void Start();

        void Stop();
    }

    public interface ITaskStopwatchRepository
    {
        int Count { get; }

        ITaskStopwatch this[int index] { get; }

        ITaskStopwatch this[string name] { get; }
    }
}
