/*
 * Holds the state an inbox list screen binds to: the cells, the InboxType view, a background URL
 * and a refreshing flag. Each of these raises a change notification through SetProperty under its
 * matching name constant. Both commands are created lazily on first read and then reused.
 * Selecting a cell publishes an IxdetecDetail request for that cell's id, and refreshing publishes
 * a SyncIxdetecs message from a background task.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Ixdetec.Client.ClientService.Model;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.MessengerHub;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    public class InboxListViewModel : BaseViewModel
    {
        public const string IxdetecsPropertyName = "Ixdetecs";
        private ObservableCollection<InboxCell> _ixdetecs;

        public const string ViewPropertyName = "View";
        private InboxType _view;

        public const string BackgroundUrlPropertyName = "BackgroundUrl";
        private string _backgroundUrl;

        public const string IsRefreshingPropertyName = "IsRefreshing";
        private bool _isRefreshing;

        public const string SelectCommandPropertyName = "SelectCommand";
        private Command<InboxCell> _selectCommand;

        public const string RefreshCommandPropertyName = "RefreshCommand";
        private Command _refreshCommand;

        public InboxListViewModel(INavigation navigation) : base(navigation)
        {
        }

        private async void ExecuteSelectCommand(InboxCell inboxCell)
        {
            // The detail request is published only when SetLoading() returns true; otherwise the
            // tap is ignored.
            if (SetLoading())
            {
                IxdetecDetail.Publish(this, inboxCell.IxdetecId, null);
            }
        }

        private void ExecuteRefreshCommand()
        {
            // The work runs off the calling thread. IsRefreshing is cleared only after Publish
            // returns, so the refreshing flag stays on until then.
            Task.Factory.StartNew(() =>
            {
                SyncIxdetecs.Publish(this, true);
                IsRefreshing = false;
            });
        }

        public override void OnLanguageChanged()
        {
        }

        /// <summary>
        /// Replacing the whole collection raises a change for Ixdetecs; adding or removing items
        /// inside the ObservableCollection raises its own notifications.
        /// </summary>
        public ObservableCollection<InboxCell> Ixdetecs
        {
            get { return _ixdetecs; }

            set
            {
                SetProperty(ref _ixdetecs,
                    value,
                    IxdetecsPropertyName);
            }
        }

        public InboxType View
        {
            get { return _view; }

            set
            {
                SetProperty(ref _view,
                    value,
                    ViewPropertyName);
            }
        }

        public string BackgroundUrl
        {
            get { return _backgroundUrl; }

            set
            {
                SetProperty(ref _backgroundUrl,
                    value,
                    BackgroundUrlPropertyName);
            }
        }

        public bool IsRefreshing
        {
            get { return _isRefreshing; }

            set
            {
                SetProperty(ref _isRefreshing,
                    value,
                    IsRefreshingPropertyName);
            }
        }

        public Command<InboxCell> SelectCommand
        {
            // Created on first read and cached, so bindings always receive the same Command
            // instance.
            get { return _selectCommand ?? (_selectCommand = new Command<InboxCell>(ExecuteSelectCommand)); }
        }

        public Command RefreshCommand
        {
            get { return _refreshCommand ?? (_refreshCommand = new Command(ExecuteRefreshCommand)); }
        }


    }
}
