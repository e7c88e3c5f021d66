using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using TelraTec.Client;
using TelraTec.Forms;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels
{
    /// <summary>
    /// Base of the screen view models: title, accept/cancel commands for the header buttons, the
    /// app-wide loading guard, the progress HUD, and navigation to and from the view model's page.
    /// The CleanAllBut* rules that name the root pages are in BaseViewModel.CleanAllBut.cs.
    /// </summary>
    public abstract partial class BaseViewModel : CxViewModel
    {
        public const string TextTitlePropertyName = "TextTitle";
        string _textTitle;

        public const string IsBusyPropertyName = "IsBusy";
        bool _isBusy;

        public const string IsLoadingPropertyName = "IsLoading";

        // Page type for each view model type, found once by the page's constructor.
        static readonly ConcurrentDictionary<Type, Type> PageTypes = new ConcurrentDictionary<Type, Type>();

        Page _page;
        // Completed by Dismiss, so PushModally<T> can wait for the modal page to close.
        TaskCompletionSource<bool> _modalClosed;

        protected BaseViewModel(INavigation navigation)
            : base(navigation)
        {
        }

        public string TextTitle
        {
            get { return _textTitle; }
            set { SetProperty(ref _textTitle, value, TextTitlePropertyName); }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set { SetProperty(ref _isBusy, value, IsBusyPropertyName); }
        }

        /// <summary>
        /// The app-wide loading flag, App.IsLoading, seen from the view model.
        /// </summary>
        public bool IsLoading
        {
            get { return App.IsLoading; }
            set
            {
                App.IsLoading = value;
                OnPropertyChanged(IsLoadingPropertyName);
            }
        }

        #region Commands

        public const string AcceptCommandPropertyName = "AcceptCommand";
        Command _acceptCommand;
        public Command AcceptCommand => _acceptCommand ?? (_acceptCommand = new Command(ExecuteAcceptCommand));

        public const string CancelCommandPropertyName = "CancelCommand";
        Command _cancelCommand;
        public Command CancelCommand => _cancelCommand ?? (_cancelCommand = new Command(ExecuteCancelCommand));

        protected virtual void ExecuteAcceptCommand()
        {
        }

        /// <summary>
        /// Leaves the screen.
        /// </summary>
        protected virtual void ExecuteCancelCommand()
        {
            PopViewModelAsync();
        }

        #endregion

        #region Loading and HUD

        /// <summary>
        /// Takes the app-wide loading flag. Returns false, leaving it as it is, while another
        /// action holds it; the caller clears App.IsLoading when done.
        /// </summary>
        public bool SetLoading()
        {
            if (App.IsLoading)
            {
                return false;
            }
            App.IsLoading = true;
            return true;
        }

        public void ShowHUD()
        {
            CxApp.ProgressIndicator.Show();
        }

        public void DismissHUD()
        {
            CxApp.ProgressIndicator.Dismiss();
        }

        #endregion

        #region Navigation

        /// <summary>
        /// The page showing this view model, made on first use by the page class whose constructor
        /// takes this view model's type.
        /// </summary>
        public Page Page
        {
            get { return _page ?? (_page = CreatePage()); }
        }

        /// <summary>
        /// The page this view model's page was opened from: the entry below it on the navigation
        /// and modal stacks, or null when the page is not on them.
        /// </summary>
        public Page PresentedPage
        {
            get
            {
                var pages = Navigation.NavigationStack.Concat(Navigation.ModalStack).ToList();
                var index = _page == null ? -1 : pages.IndexOf(_page);
                return index > 0 ? pages[index - 1] : null;
            }
        }

        public async Task PushModally()
        {
            _modalClosed = new TaskCompletionSource<bool>();
            await Navigation.PushModalAsync(Page);
        }

        /// <summary>
        /// Shows the page modally and completes, with this view model, once it is dismissed.
        /// </summary>
        public async Task<T> PushModally<T>() where T : BaseViewModel
        {
            await PushModally();
            await _modalClosed.Task;
            return (T)this;
        }

        /// <summary>
        /// Closes the modal page on top.
        /// </summary>
        public async Task Dismiss()
        {
            await Navigation.PopModalAsync();
            if (_modalClosed != null)
            {
                _modalClosed.TrySetResult(true);
            }
        }

        public Task PushViewModelAsync(BaseViewModel viewModel)
        {
            return Navigation.PushAsync(viewModel.Page);
        }

        /// <summary>
        /// Closes this view model's page: dismissed when it is the modal page on top, else popped
        /// from the navigation stack.
        /// </summary>
        public async Task PopViewModelAsync()
        {
            if (_page != null && Navigation.ModalStack.LastOrDefault() == _page)
            {
                await Dismiss();
            }
            else
            {
                await Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Runs the action on the main thread after the delay, with nothing cancelled in between.
        /// </summary>
        public async Task DelayActionAsync(int milliseconds, Action action)
        {
            await Task.Delay(milliseconds);
            Device.BeginInvokeOnMainThread(action);
        }

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            return Application.Current.MainPage.DisplayAlert(title, message, accept, cancel);
        }

        /// <summary>
        /// Removes from the navigation stack every page that is none of the kept types.
        /// </summary>
        public static void CleanAllBut(INavigation navigation, params Type[] keep)
        {
            if (navigation != null && navigation.NavigationStack != null && navigation.NavigationStack.Count > 0)
            {
                // Copied first, because RemovePage changes the stack being read; top down, because a navigation
                // reached through a page (the intro page's) no longer reaches the stack once that page is removed.
                var toRemove = navigation.NavigationStack.Reverse().Where(page => !keep.Any(type => type.IsInstanceOfType(page))).ToList();
                foreach (var page in toRemove) navigation.RemovePage(page);
            }
        }

        Page CreatePage()
        {
            var viewModelType = GetType();
            var pageType = PageTypes.GetOrAdd(viewModelType, type => type.Assembly.GetTypes().FirstOrDefault(
                t => typeof(Page).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructors().Any(
                    c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType == type)));
            if (pageType == null)
            {
                throw new InvalidOperationException("No page takes a " + viewModelType.Name);
            }
            return (Page)Activator.CreateInstance(pageType, this);
        }

        #endregion
    }
}
