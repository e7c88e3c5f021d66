/*
 * Exposes platform-specific services as static properties. Each property fetches its service from
 * the Xamarin.Forms DependencyService on first access and caches it in a static field for later
 * calls. The Facebook and HelpShift services are also configured right after they are first
 * fetched. The Facebook setup reads App.IxdetecService, so that property must not be read before
 * App.IxdetecService has been assigned.
 */
using Xamarin.Forms;
using TelraTec.Client;
using Ixdetec.Client.ClientService.Utilities;

namespace Ixdetec.Client.ClientService.Platform
{
  static class PlatformImplementation
  {
    private static IAnalyticsService _analyticsService;
    /// <summary>
    /// If the lookup yields null, nothing is cached and the next access tries again; every ??
    /// property in this class works this way.
    /// </summary>
    public static IAnalyticsService AnalyticsService
    { get { return _analyticsService ?? (_analyticsService = DependencyService.Get<IAnalyticsService>()); } }

    private static IApplicationService _applicationService;
    public static IApplicationService ApplicationService
    { get { return _applicationService ?? (_applicationService = DependencyService.Get<IApplicationService>()); } }

    private static IApplicationBadgeService _applicationBadgeService;
    public static IApplicationBadgeService ApplicationBadgeService
    { get { return _applicationBadgeService ?? (_applicationBadgeService = DependencyService.Get<IApplicationBadgeService>()); } }
    
    private static IFacebookService _facebookService;
    public static IFacebookService FacebookService
    {
      get
      {
        // The configuration below runs only on the first fetch, so later changes to the app
        // identifier, display name or permissions settings are not picked up.
        if (_facebookService != null) { return _facebookService; }
        _facebookService = DependencyService.Get<IFacebookService>();
        _facebookService.DefaultAppID = CxApp.Facebook.ApplicationIdentifier;
        _facebookService.DefaultDisplayName = "Ixdetec";
        // Reads the permissions from the already initialized main service, which fails if
        // App.IxdetecService is still null.
        _facebookService.FacebookPermissions = App.IxdetecService.Settings.FaceBookPermissions;
        return _facebookService;
      }
    }

    private static IGraphics _graphics;
    public static IGraphics GraphicsService
    { get { return _graphics ?? (_graphics = DependencyService.Get<IGraphics>()); } }

    private static ILocalSearchService _localSearchService;
    public static ILocalSearchService LocalSearchService
    { get { return _localSearchService ?? (_localSearchService = DependencyService.Get<ILocalSearchService>()); } }

    private static IHelpShiftService _helpShiftService;
    public static IHelpShiftService HelpShiftService
    {
      get
      {
        if (_helpShiftService != null) { return _helpShiftService; }
        _helpShiftService = DependencyService.Get<IHelpShiftService>();
        // Installation with the key, domain and per-platform app identifier happens once, when the
        // service is first fetched, before it is returned.
        _helpShiftService.InstallForApiKey("YOUR_HELPSHIFT_API_KEY",
          "YOUR_HELPSHIFT_DOMAIN",
          CxApp.OnPlatform("YOUR_HELPSHIFT_IOS_APP_ID","YOUR_HELPSHIFT_ANDROID_APP_ID",string.Empty));
        return _helpShiftService;
      }
    }

    private static INotificationService _notificationService;
    public static INotificationService NotificationService
    { get { return _notificationService ?? (_notificationService = DependencyService.Get<INotificationService>()); } }

    private static IContactManager _contactManager;
    public static IContactManager ContactManager
    { get { return _contactManager ?? (_contactManager = DependencyService.Get<IContactManager>()); } }

    private static IShareService _shareService;
    public static IShareService ShareService
    { get { return _shareService ?? (_shareService = DependencyService.Get<IShareService>()); } }

    private static ICalendarService _calendarService;
    public static ICalendarService CalendarService
    { get { return _calendarService ?? (_calendarService = DependencyService.Get<ICalendarService>()); } }

  }
}
