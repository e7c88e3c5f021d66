/*
 * Exposes process-wide access points for the Android client: app identity read from the package
 * manager, and one shared instance per service interface. The static constructor fills Identifier,
 * Name and Version before any member is first used, so Application.Context must already be
 * available by then. Each service is created on its first read and reused afterwards; MessageBox
 * and ProgressIndicator also accept a replacement. OnFormFactor and OnPlatform pick a value
 * through DeviceInfo.
 */
using System;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content.PM;

namespace TelraTec.Client
{
  public static class CxApp
  {
    private static ICxAnalytics _analytics;
    private static ICxBrowser _browser;
    private static ICxDeviceInfo _deviceInfo;
    private static ICxFacebook _facebook;
    private static ICxGeolocator _geolocator;
    private static ICxLog _log;
    private static ICxMail _mail;
    private static ICxMessageBox _messageBox;
    private static ICxProgressIndicator _progressIndicator;
    private static ICxReachability _reachability;
    private static ICxSystemSettings _systemSettings;
    private static ICxTwitter _twitter;
    private static ICxDiagnostics _diagnostics;

    #region Constructors...

    static CxApp()
    {
      InitAndroid();
    }

    #endregion

    #region Properties...

    public static Activity MainActivity { get; set; }

    #endregion

    #region Android Methods...

    /// <summary>
    /// Reads the package name, the display label from the package's ApplicationInfo and the
    /// VersionName from its PackageInfo; flags 0 request no extra package data.
    /// </summary>
    private static void InitAndroid()
    {
      Identifier = Application.Context.PackageName;
      Name = Application.Context.PackageManager.GetApplicationLabel(Application.Context.PackageManager.GetApplicationInfo(Application.Context.PackageName, 0));
      Version = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
    }

    #endregion

    #region ICxApp Members

    public static string Identifier { get; private set; }

    public static string Name { get; private set; }

    public static string Version { get; private set; }

    public static ICxAnalytics Analytics
    {
      get { return _analytics ?? (_analytics = new CxAnalytics()); }
    }

    public static ICxBrowser Browser
    {
      get { return _browser ?? (_browser = new CxBrowser()); }
    }

    /// <summary>
    /// Unlike the other services, the device info is initialized right after creation, so the
    /// values that OnFormFactor and OnPlatform switch on are set before it is handed out.
    /// </summary>
    public static ICxDeviceInfo DeviceInfo
    {
      get
      {
        if (_deviceInfo != null) return _deviceInfo;

        _deviceInfo = new CxDeviceInfo();
        _deviceInfo.Initialize();
        return _deviceInfo;
      }
    }

    public static ICxDiagnostics Diagnostics
    {
      get { return _diagnostics ?? (_diagnostics = new CxDiagnostics()); }
    }

    public static ICxFacebook Facebook
    {
      get { return _facebook ?? (_facebook = new CxFacebook()); }
    }

    public static ICxGeolocator Geolocator
    {
      get { return _geolocator ?? (_geolocator = new CxGeolocator()); }
    }

    /// <summary>
    /// Stays null until a caller assigns it; nothing here creates a default.
    /// </summary>
    public static HttpMessageHandler HttpMessageHandler { get; set; }

    public static ICxLog Log
    {
      get { return _log ?? (_log = new CxLog()); }
    }

    public static ICxMail Mail
    {
      get { return _mail ?? (_mail = new CxMail()); }
    }

    /// <summary>
    /// The setter lets a caller replace the default instance; assigning null makes the next read
    /// create a new CxMessageBox.
    /// </summary>
    public static ICxMessageBox MessageBox
    {
      get { return _messageBox ?? (_messageBox = new CxMessageBox()); }
      set { _messageBox = value; }
    }

    public static ICxProgressIndicator ProgressIndicator
    {
      get { return _progressIndicator ?? (_progressIndicator = new CxProgressIndicator()); }
      set { _progressIndicator = value; }
    }

    public static ICxReachability Reachability
    {
      get { return _reachability ?? (_reachability = new CxReachability()); }
    }

    public static ICxSystemSettings SystemSettings
    {
      get { return _systemSettings ?? (_systemSettings = new CxSystemSettings()); }
    }

    public static ICxTwitter Twitter
    {
      get { return _twitter ?? (_twitter = new CxTwitter()); }
    }

    /// <summary>
    /// Returns default(T) for a form factor other than phone or tablet, whereas
    /// CxDeviceInfo.OnFormFactor throws in that case; OnFormFactor(12, 20) on a tablet returns 20.
    /// </summary>
    public static T OnFormFactor<T>(T phone, T tablet)
    {
      switch (DeviceInfo.FormFactor)
      {
        case CxDeviceFormFactorType.Phone:
          return phone;
        case CxDeviceFormFactorType.Tablet:
          return tablet;
      }

      return default(T);
    }

    /// <summary>
    /// An unlisted platform gives default(T), such as null for a string or 0 for an int.
    /// </summary>
    public static T OnPlatform<T>(T ios, T android, T windowsPhone)
    {
      switch (DeviceInfo.Platform)
      {
        case CxDevicePlatformType.iOS:
          return ios;
        case CxDevicePlatformType.Android:
          return android;
        case CxDevicePlatformType.WindowsPhone8:
          return windowsPhone;
      }

      return default(T);
    }

    #endregion

    #region Xamarin...

    /// <summary>
    /// True when any assembly loaded in the current AppDomain has a full name starting with
    /// testAssemblyName; the scan runs again on each read.
    /// </summary>
    public static bool IsInUnitTest
    {
      get
      {
        const string testAssemblyName = "Microsoft.VisualStudio.QualityTools.UnitTestFramework";
        return AppDomain.CurrentDomain.GetAssemblies().Any(a => a.FullName.StartsWith(testAssemblyName));
      }
    }

    #endregion
  }
}
