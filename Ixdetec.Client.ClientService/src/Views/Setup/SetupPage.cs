/*
 * Hosts the setup steps as a swipeable carousel, building one page per SetupViewModel item
 * according to its PageType. It keeps the carousel and the view model in step both ways. A
 * SelectedPageType change in the view model moves the carousel. Every change of the current page
 * is reported through PageChangedCommand with that page's PageType.
 */
namespace Ixdetec.Client.ClientService.Views.Setup
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using Ixdetec.Client.ClientService.ViewModels.Setup;

    using Xamarin.Forms;

    public class SetupPage : CarouselPage
    {
        private readonly SetupViewModel _setupViewModel;

        // all views
        private List<BaseSetupPage> _items;

        public SetupPage(SetupViewModel viewModel)
        {
            _setupViewModel= viewModel;
            BindingContext = viewModel;
            viewModel.Navigation = Navigation;

            viewModel.PropertyChanged += this.ViewModelOnPropertyChanged;
            _items = new List<BaseSetupPage>();
            foreach (var item in viewModel.Items)
            {
                // Each case casts the item to the view-model type its page needs, so a mismatched
                // item throws InvalidCastException. Items with any other PageType get no page.
                switch (item.PageType)
                {
                    case PageType.Welcome:
                        _items.Add(new SetupWelcomePage((SetupWelcomeViewModel)item));
                        break;
                    case PageType.Contact:
                        _items.Add(new SetupContactPage((SetupContactViewModel)item));
                        break;
                    case PageType.Location:
                        _items.Add(new SetupLocationPage((SetupLocationViewModel)item));
                        break;
                    case PageType.Profile:
                        _items.Add(new SetupProfilePage((SetupProfileViewModel)item));
                        break;
                    case PageType.MobileNumber:
                        _items.Add(new SetupMobileNumberPage((SetupMobileNumberViewModel)item));
                        break;
                    case PageType.UserKeys:
                        _items.Add(new SetupUserKeysPage((SetupUserKeysViewModel)item));
                        break;
                    case PageType.Processing:
                        _items.Add(new SetupProcessPage((SetupProcessViewModel)item));
                        break;
                }
            }

            foreach (var item in _items)
            {
                Children.Add(item);
            }
        }
        
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedPageType")
            {
                // First throws InvalidOperationException if no page has the selected PageType;
                // with duplicates the earliest page wins. Setting CurrentPage to a different page
                // raises OnCurrentPageChanged, which in turn executes PageChangedCommand.
                CurrentPage = Children.First(i => ((BaseSetupPage)i).PageType == _setupViewModel.SelectedPageType);
            }
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();
            var pageType = ((BaseSetupPage)CurrentPage).PageType;
            // The cast holds because only BaseSetupPage instances are added as children.
            _setupViewModel.PageChangedCommand.Execute(pageType);
        }
    }
}
