// Stand-in for Xamarin.Forms.Platform.Android.FormsApplicationActivity: the activity that hosts a
// Xamarin.Forms application. LoadApplication makes the app current, starts it and shows its main page; from
// then on it sends page Appearing / Disappearing as the Android platform would when pages are shown,
// pushed and popped on a NavigationPage, and pushed and popped modally. OnPause / OnResume send the app's
// Sleep / Resume, as the Android platform does. PageShown reports each page as it becomes current (the
// launcher prints them).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Xamarin.Forms.Platform.Android
{
    public partial class FormsApplicationActivity : Activity
    {
        private readonly HashSet<NavigationPage> _watched = new HashSet<NavigationPage>();
        private Application _application;

        public FormsApplicationActivity()
        {
        }

        protected FormsApplicationActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>Raised with each page as it becomes the one shown.</summary>
        public static event EventHandler<Page> PageShown;

        internal static void Reset() => PageShown = null;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        protected override void OnPause()
        {
            base.OnPause();
            _application?.SendSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            _application?.SendResume();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }

        protected void LoadApplication(Application application)
        {
            if (application == null)
                throw new ArgumentNullException(nameof(application));
            _application = application;
            Application.SetCurrentApplication(application);
            application.PropertyChanging += OnApplicationPropertyChanging;
            application.PropertyChanged += OnApplicationPropertyChanged;
            application.ModalPushing += (sender, e) => Visible()?.SendDisappearing();
            application.ModalPushed += (sender, e) => Show(e.Modal);
            application.ModalPopped += (sender, e) =>
            {
                e.Modal.SendDisappearing();
                Show(Visible());
            };
            application.SendStart();
            Show(application.MainPage);
        }

        /// <summary>The page on top: the last modal page, else the main page.</summary>
        private Page Visible()
        {
            var modals = _application.MainPage?.Navigation.ModalStack;
            return modals != null && modals.Count > 0 ? modals[modals.Count - 1] : _application.MainPage;
        }

        private void OnApplicationPropertyChanging(object sender, Xamarin.Forms.PropertyChangingEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
                _application.MainPage?.SendDisappearing();
        }

        private void OnApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
                Show(_application.MainPage);
        }

        private void Show(Page page)
        {
            if (page == null)
                return;
            Watch(page);
            EnablePlatform(page);
            Appear(page, true);
            PageShown?.Invoke(this, Current(page));
        }

        /// <summary>As the master-detail renderer does, its master and detail pages appear and disappear with it.</summary>
        private static void Appear(Page page, bool appearing)
        {
            foreach (var shown in page is MasterDetailPage masterDetail ? new[] { page, masterDetail.Master, masterDetail.Detail } : new[] { page })
            {
                if (appearing)
                    shown?.SendAppearing();
                else
                    shown?.SendDisappearing();
            }
        }

        /// <summary>The page the user sees inside a container page.</summary>
        private static Page Current(Page page)
        {
            while (page is IPageContainer<Page> container && container.CurrentPage != null && container.CurrentPage != page)
                page = container.CurrentPage;
            if (page is MasterDetailPage masterDetail && masterDetail.Detail != null)
                return Current(masterDetail.Detail);
            return page;
        }

        private void Watch(Page page)
        {
            if (page is NavigationPage navigation && _watched.Add(navigation))
            {
                navigation.Pushed += (sender, e) =>
                {
                    var stack = navigation.Navigation.NavigationStack;
                    if (stack.Count > 1)
                        Appear(stack[stack.Count - 2], false);
                    Show(e.Page);
                };
                navigation.Popped += (sender, e) =>
                {
                    e.Page.SendDisappearing();
                    Show(navigation.CurrentPage);
                };
                navigation.PoppedToRoot += (sender, e) =>
                {
                    foreach (var popped in ((PoppedToRootEventArgs)e).PoppedPages)
                        popped.SendDisappearing();
                    Show(navigation.CurrentPage);
                };
            }
            if (page is MasterDetailPage masterDetail)
            {
                if (masterDetail.Detail != null)
                    Watch(masterDetail.Detail);
                masterDetail.PropertyChanging += (sender, e) =>
                {
                    if (e.PropertyName == nameof(MasterDetailPage.Detail))
                        masterDetail.Detail?.SendDisappearing();
                };
                masterDetail.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(MasterDetailPage.Detail) && masterDetail.Detail != null)
                        Show(masterDetail.Detail);
                };
            }
            if (page is IPageContainer<Page> container && container.CurrentPage != null && container.CurrentPage != page)
                Watch(container.CurrentPage);
        }
    }
}
