/*
 * Fills the shared device description for Android: Initialize reads culture, the secure Android
 * ID, scaled density, pixel size, form factor, language, model and OS release into properties of
 * the base class. The Context and DisplayMetrics are looked up once and cached on the instance.
 * OnFormFactor and OnPlatform switch on FormFactor and Platform, so Initialize must run first, as
 * CxApp.DeviceInfo ensures.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Content.Res;
using Android.Provider;
using Android.Util;
using Java.Util;

namespace TelraTec.Client
{
  public class CxDeviceInfo : TelraTec.CxDeviceInfo, ICxDeviceInfo
  {
    #region Fields...

    private Context _context;
    private DisplayMetrics _displayMetrics;

    #endregion

    #region Constructors...

    public CxDeviceInfo()
    {
    }

    #endregion

    #region Methods...

    /// <summary>
    /// Any form factor other than Phone or Tablet throws ArgumentOutOfRangeException instead of
    /// returning a default.
    /// </summary>
    public T OnFormFactor<T>(T phone, T tablet)
    {
      switch (FormFactor)
      {
        case CxDeviceFormFactorType.Phone:
          return phone;
        case CxDeviceFormFactorType.Tablet:
          return tablet;
      }

      throw new ArgumentOutOfRangeException();
    }

    public T OnPlatform<T>(T ios, T android, T windowsPhone)
    {
      switch (Platform)
      {
        case CxDevicePlatformType.iOS:
          return ios;
        case CxDevicePlatformType.Android:
          return android;
        case CxDevicePlatformType.WindowsPhone8:
          return windowsPhone;
      }

      throw new ArgumentOutOfRangeException();
    }

    #endregion

    #region Android Specific...

    private Context Context
    {
      get
      {
        if (_context == null) _context = Android.App.Application.Context;

        return _context;
      }
    }

    private DisplayMetrics DisplayMetrics
    {
      get
      {
        if (_displayMetrics == null) _displayMetrics = Context.Resources.DisplayMetrics;

        return _displayMetrics;
      }
    }

    #endregion

    #region ICxDeviceInfo Members

    public override void Initialize()
    {
      Culture = CultureInfo.CurrentCulture.ToString();
      DeviceIdentifier = Settings.Secure.GetString(Context.ContentResolver, "android_id");
      // ScaledDensity includes the user's font scale setting, so it can differ from the plain
      // display density.
      DoubleDensity = DisplayMetrics.ScaledDensity;

      // Masking ScreenLayout with SizeMask keeps only the size bucket; large and xlarge count as
      // tablet, small and normal as phone.
      bool isTablet = ((int)Context.Resources.Configuration.ScreenLayout & (int)ScreenLayout.SizeMask) >= (int)ScreenLayout.SizeLarge;

      if (isTablet)
        FormFactor = CxDeviceFormFactorType.Tablet;
      else
        FormFactor = CxDeviceFormFactorType.Phone;

      Height = Convert.ToInt32(DisplayMetrics.HeightPixels);
      IsSimulator = false;
      Language = Locale.Default.Language;
      Model = Android.OS.Build.Manufacturer + " " + Android.OS.Build.Model;
      Platform = CxDevicePlatformType.Android;
      PlatformVersion = Android.OS.Build.VERSION.Release;
      Width = Convert.ToInt32(DisplayMetrics.WidthPixels);
    }

    public void OverrideDeviceIdentifierKeyChain(string serviceName, string serviceLabel)
    {
      // NOP
    }

    #endregion
  }
}
