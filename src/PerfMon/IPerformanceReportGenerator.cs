/*
 * Builds a performance report and saves it to the desktop in one call.
 */
namespace ZalsaRen.Integration.Sanction.PerfMon
{
    public interface IPerformanceReportGenerator
    {
        void GenerateReportAndSaveToDesktop();
    }
}
