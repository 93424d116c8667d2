using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.PerfMon;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// Typed factory: Windsor implements it, resolving each method's return type; what it
    /// creates is handed back through Release.
    /// </summary>
    public interface ISendToSanctionDependencyFactory
    {
        ILinkedApplication CreateLinkedApplication();
        IMediaPaths CreateMediaPaths();
        IFolders CreateFolders();
        ITranscripts CreateTranscripts();
        IExhibits CreateExhibits();
        IOptions CreateOptions();
        ISanctionIntegration CreateSanctionIntegration();
        IClientNotifications CreateClientNotifications();
        IPerformanceReportGenerator CreatePerformanceReportGenerator();
        void Release(object component);
    }
}
