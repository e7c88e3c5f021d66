/*
 * Shows the inbox: a header above an absolute area holding three full-size lists, one per
 * InboxType, plus an empty-box message and a round create button. Only the list matching the view
 * model's CurrentView is visible. SetContent builds the controls and LayoutChildren places them on
 * every pass. A PropertyChanged handler switches the visible list, refreshes list contents and
 * swaps the notification image. Each list has its own InboxListViewModel, whose Ixdetecs the page
 * keeps in step with the page view model.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views.Inbox.Controls;
using TelraTec.Client;

namespace Ixdetec.Client.ClientService.Views.Inbox
{
    public class InboxPage : BaseNavigationPage<InboxViewModel>
    {
        private InboxList _acceptedListView;

        private CLButton _addIxdetecButton;

        private CircleImage _addIxdetecImage;

        private AbsoluteLayout _content;

        /// <summary>
        /// Remembers the last view applied so ShowCurrentView skips work when CurrentView has not
        /// changed.
        /// </summary>
        private InboxType _displayedView;

        private InboxHeader _header;

        private InboxList _pendingListView;

        private InboxList _rejectedListView;

        private CLLabel _emptyBoxLabel;

        public InboxPage(InboxViewModel viewModel)
            : base(viewModel)
        {
            viewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ShowCurrentView();
        }

        /// <summary>
        /// Centres the button horizontally, 10 units above the bottom. For example, content 360 by
        /// 600 with a size of 60 gives x 150 and y 530.
        /// </summary>
        private Rectangle BoundsButton => new Rectangle((_content.Width - Dimensions.AddIxdetecButtonSize)/2,
                                                        _content.Height - Dimensions.AddIxdetecButtonSize - 10,
                                                        Dimensions.AddIxdetecButtonSize,
                                                        Dimensions.AddIxdetecButtonSize);

        /// <summary>
        /// All three lists share these bounds and overlap exactly; visibility decides which one
        /// shows.
        /// </summary>
        private Rectangle BoundsMiddle => new Rectangle(0, 0, _content.Width, _content.Height);

        private Rectangle BoundsLabel => new Rectangle(0, 25, _content.Width, 30);

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // CurrentView and the list properties are exclusive branches, but the notification
            // check below runs independently of both.
            if (e.PropertyName == nameof(ViewModel.CurrentView))
            {
                ShowCurrentView();
            }
            else if (e.PropertyName.Contains("Ixdetecs"))
            {
                _rejectedListView.ViewModel.Ixdetecs = ViewModel.RejectedIxdetecs;
                _pendingListView.ViewModel.Ixdetecs = ViewModel.PendingIxdetecs;
                _acceptedListView.ViewModel.Ixdetecs = ViewModel.AcceptedIxdetecs;
            }
            if (e.PropertyName == nameof(ViewModel.NotificationReadFlag))
            {
                ViewModel.NotificationButtonImage = ViewModel.NotificationReadFlag 
                    ? Images.HomePageNotificationAlert
                    : Images.HomePageNotification;
            }
        }

        /// <summary>
        /// Declared async void, so no caller can observe its exceptions; both layers log them
        /// instead.
        /// </summary>
        private async void ShowCurrentView()
        {
            try
            {
                if (_displayedView == ViewModel.CurrentView)
                {
                    return;
                }

                // The visibility changes are posted to the main thread because UI elements are
                // touched there. The awaited task ends once the work is queued, which may be
                // before the switch has run.
                await Task.Factory.StartNew(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // This inner handler is needed because the posted lambda runs later,
                        // outside the outer try.
                        try
                        {
                            switch (ViewModel.CurrentView)
                            {
                                case InboxType.Rejected:
                                    _rejectedListView.IsVisible = true;
                                    _pendingListView.IsVisible = false;
                                    _acceptedListView.IsVisible = false;
                                    break;
                                case InboxType.Pending:
                                    _rejectedListView.IsVisible = false;
                                    _pendingListView.IsVisible = true;
                                    _acceptedListView.IsVisible = false;
                                    break;
                                case InboxType.Accepted:
                                    _rejectedListView.IsVisible = false;
                                    _pendingListView.IsVisible = false;
                                    _acceptedListView.IsVisible = true;
                                    break;
                            }
                            // Recorded even for an InboxType not listed in the switch, in which
                            // case the visibility stays as it was.
                            _displayedView = ViewModel.CurrentView;
                        }
                        catch (Exception e)
                        {
                            CxApp.Log.Error(e);
                        }
                    });
                });
            }
            catch (Exception ex)
            {
                CxApp.Log.Error(ex);
            }
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // Every pass lays out the page and sets the bounds again from the content's current
            // size, so a rotation or a header size change moves the lists and the button too.
            // Runs before the bounds below because they read _content.Width and Height, which
            // are only set once base layout has happened.
            base.LayoutChildren(x, y, width, height);

            AbsoluteLayout.SetLayoutBounds(_emptyBoxLabel, BoundsLabel);
            AbsoluteLayout.SetLayoutBounds(_rejectedListView, BoundsMiddle);
            AbsoluteLayout.SetLayoutBounds(_pendingListView, BoundsMiddle);
            AbsoluteLayout.SetLayoutBounds(_acceptedListView, BoundsMiddle);

            AbsoluteLayout.SetLayoutBounds(_addIxdetecImage, BoundsButton);
            AbsoluteLayout.SetLayoutBounds(_addIxdetecButton, BoundsButton);
        }

        protected override void OnAppearing()
        {
            // Publishes the sync request with false before the base appearance logic runs, on
            // every appearance.
            MessengerHub.SyncIxdetecs.Publish(this, false);
            base.OnAppearing();
        }

        protected override void SetContent()
        {
            _header = new InboxHeader(ViewModel);
            LayoutGrid.Children.Add(_header,
                                    0,
                                    0);

            _content = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // Each list gets its own view model built with this page's Navigation, plus a view
            // type, its current items and a background image.
            _rejectedListView = new InboxList(new InboxListViewModel(Navigation)
            {
                View = InboxType.Rejected,
                Ixdetecs = ViewModel.RejectedIxdetecs,
                BackgroundUrl = Images.DeclinedViewBackground
            });
            _content.Children.Add(_rejectedListView);

            _pendingListView = new InboxList(new InboxListViewModel(Navigation)
            {
                View = InboxType.Pending,
                Ixdetecs = ViewModel.PendingIxdetecs,
                BackgroundUrl = Images.PendingViewBackground
            });
            _content.Children.Add(_pendingListView);

            _acceptedListView = new InboxList(new InboxListViewModel(Navigation)
            {
                View = InboxType.Accepted,
                Ixdetecs = ViewModel.AcceptedIxdetecs,
                BackgroundUrl = Images.AcceptedViewBackground
            });
            _content.Children.Add(_acceptedListView);

            _emptyBoxLabel = new CLLabel
            {
                VerticalOptions = LayoutOptions.Center,
                XAlign = TextAlignment.Center,
                HorizontalOptions = new LayoutOptions
                {
                    Expands = true,
                    Alignment = LayoutAlignment.Fill
                },
                HeightRequest = 30,
                Font = Fonts.EmptyBoxLabel
            };
            _emptyBoxLabel.SetBinding(Label.TextColorProperty, nameof(ViewModel.EmptyBoxTextColor));
            _emptyBoxLabel.SetBinding(Label.TextProperty, nameof(ViewModel.EmptyBoxText));
            _emptyBoxLabel.SetBinding(IsVisibleProperty, nameof(ViewModel.EmptyBoxVisible));
            // Added after the lists, so the message draws above them.
            _content.Children.Add(_emptyBoxLabel);

            _addIxdetecImage = new CircleImage
            {
                HeightRequest = Dimensions.AddIxdetecButtonSize,
                WidthRequest = Dimensions.AddIxdetecButtonSize
            };
            _addIxdetecImage.SetBinding(Image.SourceProperty, nameof(ViewModel.CreateIxdetecButtonImage));
            _content.Children.Add(_addIxdetecImage);

            // A transparent button with the same bounds as the circle image is added last, so it
            // lies on top: the image is seen, and taps reach CreateCommand.
            _addIxdetecButton = new CLButton
            {
                HeightRequest = Dimensions.AddIxdetecButtonSize,
                WidthRequest = Dimensions.AddIxdetecButtonSize,
                BackgroundColor = Color.Transparent
            };
            _addIxdetecButton.SetBinding(Button.CommandProperty, nameof(ViewModel.CreateCommand));
            _content.Children.Add(_addIxdetecButton);

            // The header takes grid row 0 and the content area takes row 1.
            LayoutGrid.Children.Add(_content, 0, 1);
        }
    }
}
