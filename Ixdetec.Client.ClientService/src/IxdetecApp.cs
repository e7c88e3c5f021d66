/*
 * Boots the application object: it records startup, initialises the messenger hub, shows a splash
 * screen inside a navigation stack, and subscribes to hub messages that surface errors,
 * information, warnings and connectivity loss as toasts or as a progress-indicator error.
 * Lifecycle overrides keep the shared App.IsAwake and App.IsStarted flags in step with the
 * platform, and the splash page reads IsAwake before routing. Every message handler posts its UI
 * work through Device.BeginInvokeOnMainThread, so the toast code runs on the UI thread whichever
 * thread published the message.
 */
using System;
using Ixdetec.Client.ClientService.MessengerHub;
using static Ixdetec.Client.ClientService.Platform.PlatformImplementation;
using Ixdetec.Client.ClientService.Style;
using static Ixdetec.Client.ClientService.Style.Analytics;
using Ixdetec.Client.ClientService.ViewModels;
using Ixdetec.Client.ClientService.ViewModels.Setup;
using Ixdetec.Client.ClientService.ViewModels.Welcome;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Inbox;
using Ixdetec.Client.ClientService.Views.Menu;
using Ixdetec.Client.ClientService.Views.Setup;
using Ixdetec.Client.ClientService.Views.Welcome;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService
{
    public class IxdetecApp : Application
    {
        #region Constructors

        public IxdetecApp()
        {
            Register.AppStart();

            App.IsAwake = true;
            App.IsStarted = true;

            MessengerHub.MessengerHub.Init();

            NavigationPage.SetHasNavigationBar(this, false);
            // The splash page is the root of the navigation stack, and its OnAppearing decides
            // which page follows.
            MainPage = new NavigationPage(new SplashPage());

            MessengerHub.ShowError.Subscribe(this, OnShowError);
            MessengerHub.ShowInformation.Subscribe(this, OnShowInformation);
            MessengerHub.ShowActivityInformation.Subscribe(this, OnShowActivityInformation);
            MessengerHub.ShowWarning.Subscribe(this, OnShowWarning);
            MessengerHub.ShowHUDError.Subscribe(this, OnShowHUDError);
            MessengerHub.NoInternet.Subscribe(this, OnNoInternet);
        }

        #endregion

        #region Event Handlers

        protected override void OnStart()
        {
            // Repeats the constructor's flag setting, so both flags are true again whenever the
            // platform reports a start.
            App.IsAwake = true;
            App.IsStarted = true;
            ApplicationBadgeService.Clear();
        }

        protected override void OnResume()
        {
            App.IsAwake = true;
            // Subscribers to AppBecomeActive are notified before the pending app link is checked
            // and the badge cleared.
            MessengerHub.AppBecomeActive.Publish(this);
            App.CheckAppLink();
            ApplicationBadgeService.Clear();
        }

        protected override void OnSleep()
        {
            // Only IsAwake is cleared, and nothing in this class clears IsStarted. SplashPage
            // skips its startup routing while IsAwake is false.
            App.IsAwake = false;
        }

        private void OnShowActivityInformation(ShowActivityInformation message)
        {
            Device.BeginInvokeOnMainThread(
                () =>
                    {
                        DismissUIInteractions();
                        PopoverAlertView.ToastActivityInformation(message.Activity);
                    });
        }

        private void OnShowError(ShowError message)
        {
            Device.BeginInvokeOnMainThread(
                () =>
                    {
                        // The event is tracked for every error, including system errors that are
                        // then suppressed in production.
                        App.IxdetecService.TrackEvent(Categories.System, Actions.Navigate, Labels.Error);
                        
                        DismissUIInteractions();
                        if (message.IsSystemError)
                        {
                            // System errors are not shown at all in production. In other
                            // environments they get the SystemErrorInDebug text as a first line,
                            // then a newline, then the raw message.
                            if (App.Environment == Environment.Production) return;

                            var text = string.Format("{0}\n{1}", ClientService.Resources.Messages.SystemErrorInDebug(), message.Message);
                            PopoverAlertView.ToastError(text, message.Sticky);
                        }
                        else
                        {
                            PopoverAlertView.ToastError(message.Message, message.Sticky);
                        }
                    });
        }

        private void OnShowInformation(ShowInformation message)
        {
            Device.BeginInvokeOnMainThread(
                () =>
                    {
                        DismissUIInteractions();
                        PopoverAlertView.ToastInformation(message.Message, message.Sticky);
                    });
        }

        private void DismissUIInteractions()
        {
            // Dismissal is queued as its own main-thread callback rather than run inline, so a
            // caller already on the main thread reaches its toast call before the indicator is
            // dismissed.
            Device.BeginInvokeOnMainThread(() => TelraTec.Client.CxApp.ProgressIndicator.Dismiss());
        }

        private void OnShowHUDError(ShowHUDError message)
        {
            // Unlike the other handlers, this shows the progress indicator in its error state
            // instead of a toast, and does not dismiss anything first.
            Device.BeginInvokeOnMainThread(() => TelraTec.Client.CxApp.ProgressIndicator.Show(message.Message, TelraTec.CxProgressIndicatorType.Error));
        }

        private void OnShowWarning(ShowWarning message)
        {
            Device.BeginInvokeOnMainThread(
                () =>
                    {
                        DismissUIInteractions();
                        PopoverAlertView.ToastWarning(message.Message);
                    });
        }

        /// <summary>
        /// Never sticky, unlike errors raised through ShowError.
        /// </summary>
        private void OnNoInternet(NoInternet message)
        {
            Device.BeginInvokeOnMainThread(
                () =>
                    {
                        DismissUIInteractions();
                        TelraTec.Client.CxApp.Log.Trace("No internet showed.");
                        // Uses the same NoNetwork text that SplashPage shows when startup finds no
                        // connection, and passes no sticky argument.
                        PopoverAlertView.ToastError(ClientService.Resources.Messages.NoNetwork());
                    });
        }

        #endregion
    }
}
