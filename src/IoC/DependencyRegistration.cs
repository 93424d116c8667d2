/*
 * Registers the Sanction integration's components with a Castle Windsor container, mapping each
 * service interface, or in two cases a concrete class, to the type Windsor builds for it. Register
 * adds the typed factory facility first and then calls RegisterTypes, which invokes each
 * one-component Register method in turn. Most components are transient, so each resolve builds a
 * new instance. ILinkedApplication and ITaskStopwatchRepository are singletons shared for the
 * container's life, and three interfaces are factories that Windsor implements itself.
 */
using Castle.Facilities.TypedFactory;
using Castle.Windsor;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.Integration;
using ZalsaRen.Integration.Sanction.SanctionCaseService;
using ZalsaRen.Integration.Sanction.SanctionService;
using Castle.MicroKernel.Registration;
using System.Windows.Forms;
using ZalsaRen.Integration.Sanction.FileUtils;
using ZalsaRen.Integration.Sanction.ProcessUtils;
using ZalsaRen.Integration.Sanction.RegistryUtils;
using ZalsaRen.Integration.Sanction.GuidUtils;
using ZalsaRen.Integration.Sanction.PerfMon;

namespace ZalsaRen.Integration.Sanction.IoC
{
    public static class DependencyRegistration
    {
        public static void Register(IWindsorContainer container)
        {
            // The facility must be in place before the AsFactory registrations made by
            // RegisterTypes, since those interfaces have no implementation of their own and are
            // generated by it.
            container.AddFacility<TypedFactoryFacility>();
            RegisterTypes(container);
        }

        /// <summary>
        /// Used by ExhibitPagesUpdater, which receives it through its constructor.
        /// </summary>
        private static void RegisterBatesNumberIncrementer(IWindsorContainer container)
        {
            container.Register(Component.For<IBatesNumberIncrementer>().ImplementedBy<BatesNumberIncrementer>().
                LifeStyle.Transient);
        }

        /// <summary>
        /// Transient, so every resolve gets its own updater and with it its own per-call flag and
        /// case service fields.
        /// </summary>
        private static void RegisterExhibitPagesUpdater(IWindsorContainer container)
        {
            container.Register(Component.For<IExhibitPagesUpdater>().ImplementedBy<ExhibitPagesUpdater>().
                LifeStyle.Transient);
        }

        private static void RegisterFileOperations(IWindsorContainer container)
        {
            container.Register(Component.For<IFileOperations>().ImplementedBy<FileOperations>().LifeStyle.Transient);
        }

        /// <summary>
        /// ExhibitPagesUpdater depends on this provider to obtain the case service at the start of
        /// each update.
        /// </summary>
        private static void RegisterICaseServiceProvider(IWindsorContainer container)
        {
            container.Register(Component.For<ICaseServiceProvider>().ImplementedBy<CaseServiceProvider>().LifeStyle.
                Transient);
        }

        private static void RegisterIExhibitPages(IWindsorContainer container)
        {
            container.Register(Component.For<IExhibitPages>().ImplementedBy<ExhibitPages>().LifeStyle.Transient);
        }

        private static void RegisterIExhibitSender(IWindsorContainer container)
        {
            container.Register(Component.For<IExhibitSender>().ImplementedBy<ExhibitSender>().LifeStyle.Transient);
        }

        private static void RegisterIExhibits(IWindsorContainer container)
        {
            container.Register(Component.For<IExhibits>().ImplementedBy<Exhibits>().LifeStyle.Transient);
        }

        /// <summary>
        /// Any component that takes an IFaultExceptionResolver receives a new
        /// SanctionFaultExceptionResolver.
        /// </summary>
        private static void RegisterIFaultExceptionResolver(IWindsorContainer container)
        {
            container.Register(Component.For<IFaultExceptionResolver>().ImplementedBy<SanctionFaultExceptionResolver>().
                LifeStyle.Transient);
        }

        private static void RegisterIFolders(IWindsorContainer container)
        {
            container.Register(Component.For<IFolders>().ImplementedBy<Folders>().LifeStyle.Transient);
        }

        /// <summary>
        /// Singleton: every component resolving ILinkedApplication from this container shares one
        /// LinkedApplication instance, which lives until the container is disposed.
        /// </summary>
        private static void RegisterILinkedApplication(IWindsorContainer container)
        {
            container.Register(

                    Component.For<ILinkedApplication>().
                        
                        ImplementedBy<LinkedApplication>().LifeStyle.Singleton
            );
        }

        /// <summary>
        /// Log is transient, so each consumer resolving ILog receives its own Log rather than a
        /// shared one.
        /// </summary>
        private static void RegisterILog(IWindsorContainer container)
        {
            container.Register(Component.For<ILog>().ImplementedBy<Log>().LifeStyle.Transient);
        }

        /// <summary>
        /// Transient, so each resolve yields a new LogItem.
        /// </summary>
        private static void RegisterILogItem(IWindsorContainer container)
        {
            container.Register(Component.For<ILogItem>().ImplementedBy<LogItem>().LifeStyle.Transient);
        }

        /// <summary>
        /// Windsor generates the implementation of this interface at runtime; its methods resolve
        /// components from the same container, which is why TypedFactoryFacility has to be added
        /// first.
        /// </summary>
        private static void RegisterILogItemFactory(IWindsorContainer container)
        {
            container.Register(Component.For<ILogItemFactory>().AsFactory());
        }

        /// <summary>
        /// Each ILogItems dependency likewise gets a new LogItems instance.
        /// </summary>
        private static void RegisterILogItems(IWindsorContainer container)
        {
            container.Register(Component.For<ILogItems>().ImplementedBy<LogItems>().LifeStyle.Transient);
        }

        private static void RegisterIMediaClipSender(IWindsorContainer container)
        {
            container.Register(Component.For<IMediaClipSender>().ImplementedBy<MediaClipSender>().LifeStyle.Transient);
        }

        private static void RegisterIMediaClips(IWindsorContainer container)
        {
            container.Register(Component.For<IMediaClips>().ImplementedBy<MediaClips>().LifeStyle.Transient);
        }

        private static void RegisterIMediaPaths(IWindsorContainer container)
        {
            container.Register(Component.For<IMediaPaths>().ImplementedBy<MediaPaths>().LifeStyle.Transient);
        }

        /// <summary>
        /// IProcessFactory resolves to ProcessUtils.ProcessWrapperFactory, a new instance per
        /// resolve.
        /// </summary>
        private static void RegisterIProcessFactory(IWindsorContainer container)
        {
            container.Register(Component.For<IProcessFactory>().ImplementedBy<ProcessUtils.ProcessWrapperFactory>().
                LifeStyle.Transient);
        }

        /// <summary>
        /// Each IRegistry dependency receives a new RegistryWrapper.
        /// </summary>
        private static void RegisterIRegistry(IWindsorContainer container)
        {
            container.Register(Component.For<IRegistry>().ImplementedBy<RegistryWrapper>().LifeStyle.Transient);
        }

        /// <summary>
        /// Each consumer resolving the application service client gets a new
        /// SanctionApplicationServiceClient; none is shared.
        /// </summary>
        private static void RegisterISanctionApplicationServiceClient(IWindsorContainer container)
        {
            container.Register(Component.For<ISanctionApplicationServiceClient>().
                ImplementedBy<SanctionApplicationServiceClient>().LifeStyle.Transient);
        }

        private static void RegisterISanctionCaseServiceClient(IWindsorContainer container)
        {
            container.Register(Component.For<ISanctionCaseServiceClient>().
                                   ImplementedBy<SanctionCaseServiceClient>().LifeStyle.Transient);
        }

        /// <summary>
        /// An open generic registration: resolving ISanctionChannelFactory for any type argument
        /// builds SanctionChannelFactory closed over that same argument.
        /// </summary>
        private static void RegisterISanctionChannelFactory(IWindsorContainer container)
        {
            container.Register(Component.For(typeof (ISanctionChannelFactory<>)).
                ImplementedBy(typeof (SanctionChannelFactory<>)).LifeStyle.Transient);
        }

        /// <summary>
        /// The folder lookup and the folder provider are separate services, each built anew per
        /// resolve.
        /// </summary>
        private static void RegisterISanctionFolderLookup(IWindsorContainer container)
        {
            container.Register(
                Component.For<ISanctionFolderLookup>().ImplementedBy<SanctionFolderLookup>().LifeStyle.Transient);
        }

        private static void RegisterISanctionFolderProvider(IWindsorContainer container)
        {
            container.Register(Component.For<ISanctionFolderProvider>().ImplementedBy<SanctionFolderProvider>().
                LifeStyle.Transient);
        }

        /// <summary>
        /// ISanctionIntegration resolves to SanctionIntegration; transient, so each resolve builds
        /// a new one together with new instances of its transient dependencies, while singletons
        /// are shared.
        /// </summary>
        private static void RegisterISanctionIntegration(IWindsorContainer container)
        {
            container.Register(Component.For<ISanctionIntegration>().ImplementedBy<SanctionIntegration>().LifeStyle.
                Transient);
        }

        /// <summary>
        /// Transient, so each ISendResult resolved from the container is a new SendResult.
        /// </summary>
        private static void RegisterISendResult(IWindsorContainer container)
        {
            container.Register(Component.For<ISendResult>().ImplementedBy<SendResult>().LifeStyle.Transient);
        }

        /// <summary>
        /// Another generated factory; like ILogItemFactory it needs TypedFactoryFacility.
        /// </summary>
        private static void RegisterISendResultFactory(IWindsorContainer container)
        {
            container.Register(Component.For<ISendResultFactory>().
                AsFactory());
        }

        /// <summary>
        /// Also a generated factory; its methods resolve whichever registered components their
        /// return types name.
        /// </summary>
        private static void RegisterISendToSanctionDependencyFactory(IWindsorContainer container)
        {
            container.Register(Component.For<ISendToSanctionDependencyFactory>().AsFactory());
        }

        /// <summary>
        /// Each ITextToGuidConverter dependency gets a new TextToGuidConverter.
        /// </summary>
        private static void RegisterITextToGuidConverter(IWindsorContainer container)
        {
            container.Register(Component.For<ITextToGuidConverter>().ImplementedBy<TextToGuidConverter>().LifeStyle.
                Transient);
        }

        private static void RegisterITranscriptSender(IWindsorContainer container)
        {
            container.Register(Component.For<ITranscriptSender>().ImplementedBy<TranscriptSender>().LifeStyle.Transient);
        }

        private static void RegisterITranscripts(IWindsorContainer container)
        {
            container.Register(Component.For<ITranscripts>().ImplementedBy<Transcripts>().LifeStyle.Transient);
        }

        /// <summary>
        /// Maps the Windows Forms IWin32Window interface to WindowHandleWrapper, so components that
        /// take an IWin32Window receive a new WindowHandleWrapper.
        /// </summary>
        private static void RegisterIWin32Window(IWindsorContainer container)
        {
            container.Register(Component.For<IWin32Window>().ImplementedBy<WindowHandleWrapper>().LifeStyle.Transient);
        }

        /// <summary>
        /// Every ILogWriter dependency receives LogWriterCsv; changing the implementation here
        /// changes it for all consumers at once.
        /// </summary>
        private static void RegisterLogWriter(IWindsorContainer container)
        {
            container.Register(Component.For<ILogWriter>().ImplementedBy<LogWriterCsv>().LifeStyle.Transient);
        }

        /// <summary>
        /// Registered by its concrete type rather than an interface, so consumers must depend on
        /// MediaClipEntityUpdater itself to receive it.
        /// </summary>
        private static void RegisterMediaClipEntityUpdater(IWindsorContainer container)
        {
            container.Register(
                Component.For<MediaClipEntityUpdater>().ImplementedBy<MediaClipEntityUpdater>().LifeStyle.Transient);
        }

        private static void RegisterSanctionIntegrationGuiComponent(IWindsorContainer container)
        {
            // The IClientNotifications service is implemented by SanctionIntegrationGui, so
            // anything resolving it gets a new SanctionIntegrationGui each time.
            container.Register(Component.For<IClientNotifications>().ImplementedBy<SanctionIntegrationGui>().LifeStyle.
                Transient);
        }

        /// <summary>
        /// Each ISanctionNameValidator dependency gets a new SanctionNameValidator.
        /// </summary>
        private static void RegisterSanctionNameValidator(IWindsorContainer container)
        {
            container.Register(Component.For<ISanctionNameValidator>().ImplementedBy<SanctionNameValidator>().
                LifeStyle.Transient);
        }

        /// <summary>
        /// Also registered as its own concrete type, so only constructors asking for
        /// SanctionSystemFolderLookup by class receive it.
        /// </summary>
        private static void RegisterSanctionSystemFolderLookup(IWindsorContainer container)
        {
            container.Register(Component.
                                   For<SanctionSystemFolderLookup>().
                                   ImplementedBy<SanctionSystemFolderLookup>().
                                   LifeStyle.Transient);
        }

        /// <summary>
        /// Unlike MediaClipEntityUpdater, the transcript updater is registered under an interface,
        /// ITranscriptEntityUpdater.
        /// </summary>
        private static void RegisterTranscriptEntityUpdater(IWindsorContainer container)
        {
            container.Register(
                Component.For<ITranscriptEntityUpdater>().ImplementedBy<TranscriptEntityUpdater>().LifeStyle.Transient);
        }

        /// <summary>
        /// Each IOptions dependency gets a new Options instance, so no instance is shared between
        /// consumers.
        /// </summary>
        private static void RegisterIOptions(IWindsorContainer container)
        {
            container.Register(Component.For<IOptions>().ImplementedBy<Options>().LifeStyle.Transient);
        }

        /// <summary>
        /// IStackTraceProvider resolves to StackTraceService, built anew per resolve.
        /// </summary>
        private static void RegisterIStackTraceProvider(IWindsorContainer container)
        {
            container.Register(Component.For<IStackTraceProvider>().ImplementedBy<StackTraceService>().LifeStyle.
                Transient);
        }

        private static void RegisterIPerformanceReportGenerator(IWindsorContainer container)
        {
            container.Register(
                Component.
                    For<IPerformanceReportGenerator>().
                    ImplementedBy<PerformanceReportGenerator>().
                    LifeStyle.
                    Transient);
        }

        /// <summary>
        /// Singleton: all components depending on ITaskStopwatchRepository get the same
        /// TaskStopwatchRepository for the container's lifetime, so anything it stores is visible
        /// across them.
        /// </summary>
        private static void RegisterITaskStopwatchRepository(IWindsorContainer container)
        {
            container.Register(
                Component.
                    For<ITaskStopwatchRepository>().
                    ImplementedBy<TaskStopwatchRepository>().
                    LifeStyle.
                    Singleton);
        }

        /// <summary>
        /// Each IFileAccessAnalysis dependency gets a new FileAccessAnalysis.
        /// </summary>
        private static void RegisterIFileAccessAnalysis(IWindsorContainer container)
        {
            container.Register(
                Component.
                    For<IFileAccessAnalysis>().
                    ImplementedBy<FileAccessAnalysis>().
                    LifeStyle.
                    Transient);
        }

        /// <summary>
        /// Windsor resolves constructor dependencies when a component is requested, not when it is
        /// registered, so the order of these calls does not matter. Each service is registered
        /// once, because Windsor names components by implementation type by default and rejects a
        /// second registration with the same name.
        /// </summary>
        private static void RegisterTypes(IWindsorContainer container)
        {
            RegisterITranscripts(container);
            RegisterIMediaPaths(container);
            RegisterIMediaClips(container);
            RegisterILog(container);
            RegisterILogItems(container);
            RegisterILogItem(container);
            RegisterILinkedApplication(container);
            RegisterIFolders(container);
            RegisterIExhibits(container);
            RegisterIExhibitPages(container);
            RegisterIMediaClipSender(container);
            RegisterICaseServiceProvider(container);
            RegisterIFaultExceptionResolver(container);
            RegisterITranscriptSender(container);
            RegisterITextToGuidConverter(container);
            RegisterISanctionApplicationServiceClient(container);
            RegisterISanctionCaseServiceClient(container);
            RegisterSanctionIntegrationGuiComponent(container);
            RegisterISanctionIntegration(container);
            RegisterIRegistry(container);
            RegisterIProcessFactory(container);
            RegisterISanctionChannelFactory(container);
            RegisterISendToSanctionDependencyFactory(container);
            RegisterIWin32Window(container);
            RegisterFileOperations(container);
            RegisterLogWriter(container);
            RegisterISendResultFactory(container);
            RegisterISendResult(container);
            RegisterIExhibitSender(container);
            RegisterISanctionFolderProvider(container);
            RegisterILogItemFactory(container);
            RegisterTranscriptEntityUpdater(container);
            RegisterMediaClipEntityUpdater(container);
            RegisterSanctionNameValidator(container);
            RegisterISanctionFolderLookup(container);
            RegisterSanctionSystemFolderLookup(container);
            RegisterIOptions(container);
            RegisterIStackTraceProvider(container);
            RegisterITaskStopwatchRepository(container);
            RegisterIPerformanceReportGenerator(container);
            RegisterExhibitPagesUpdater(container);
            RegisterBatesNumberIncrementer(container);
            RegisterIFileAccessAnalysis(container);
        }
    }
}
