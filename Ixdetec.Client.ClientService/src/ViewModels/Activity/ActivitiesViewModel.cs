using System;
using System.Collections.ObjectModel;
using System.Linq;
using Ixdetec.Client.ClientService.MessengerHub;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Activity
{
    /// <summary>
    /// The activity feed: the cached activities, newest first; pull to refresh syncs them from the server,
    /// a tap runs the activity's action (opening its ixdetec). Opening the feed marks it read.
    /// </summary>
    public class ActivitiesViewModel : BaseViewModel
    {
        bool _isRefreshing;

        public ActivitiesViewModel(INavigation navigation) : base(navigation)
        {
            ActivitySet = new ObservableCollection<Model.Activity>();
            RefreshCommand = new Command(() =>
            {
                IsRefreshing = true;
                // The menu reloads the feed only when the sync brought activities; the spinner stops either way.
                TelraTec.Client.DI.TinyMessageSubscriptionToken token = null;
                token = ActivitiesSynced.Subscribe(message =>
                {
                    ActivitiesSynced.Unsubscribe(token);
                    Device.BeginInvokeOnMainThread(() => IsRefreshing = false);
                });
                SyncActivities.Publish(this, true);
            });
            SelectCommand = new Command<Model.Activity>(activity => activity?.Action?.Invoke());
            Reload();
            MarkRead();
            // The inbox's bell took the loading flag for the tap that opened this screen.
            App.IsLoading = false;
        }

        public ObservableCollection<Model.Activity> ActivitySet { get; }

        public Command RefreshCommand { get; }

        public Command<Model.Activity> SelectCommand { get; }

        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set { SetProperty(ref _isRefreshing, value, nameof(IsRefreshing)); }
        }

        public void Reload()
        {
            ActivitySet.Clear();
            foreach (var activity in App.IxdetecService.CachedActivities().OrderByDescending(a => a.Created))
            {
                ActivitySet.Add(activity);
            }
            IsRefreshing = false;
        }

        async void MarkRead()
        {
            App.IxdetecService.ActiveAccount.LastActivitiesRead = DateTime.Now;
            ActivityReadFlag.Publish(this, true);
            await App.IxdetecService.SaveActiveAccount();
        }

        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.Activity();
        }
    }
}
