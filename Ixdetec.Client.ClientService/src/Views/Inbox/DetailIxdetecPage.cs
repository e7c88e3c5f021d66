/*
 * Builds the detail screen for one item from its view model. The screen has a status-coloured
 * navigation header, an image header, rows for description, date and location, an optional seats
 * row, three invitee lists grouped by invite status and an optional details button. SetContent
 * builds everything once, and most visibility is bound. The invitee collections are pushed into
 * the lists by a PropertyChanged handler. Tapping a list sends its status, as an int, back to the
 * view model.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.ViewModels.Inbox.Controls;

namespace Ixdetec.Client.ClientService.Views.Inbox
{
    public class DetailIxdetecPage : BaseScrollViewNavigationPage<DetailIxdetecViewModel>
    {
        /// <summary>
        /// The lists are kept in fields because SetContent creates them once and the property
        /// handler later replaces their Invitees; only their visibility is bound.
        /// </summary>
        private VerticalInviteesList _acceptedInvitees;

        private VerticalInviteesList _declinedInvitees;

        private VerticalInviteesList _invitedInvitees;

        public DetailIxdetecPage(DetailIxdetecViewModel viewModel)
            : base(viewModel)
        {
            // The handler reads the three list fields, so SetContent must have created them before
            // the view model raises any of the three invitee property names.
            viewModel.PropertyChanged += OnViewModelPropertyChanged;
        }

        private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Matches literal property names; every other name, including the visibility flags, is
            // ignored here because those reach the controls through bindings.
            switch (e.PropertyName)
            {
                case "AcceptedInvitees":
                    _acceptedInvitees.Invitees = ViewModel.AcceptedInvitees;
                    break;
                case "DeclinedInvitees":
                    _declinedInvitees.Invitees = ViewModel.DeclinedInvitees;
                    break;
                case "InvitedInvitees":
                    _invitedInvitees.Invitees = ViewModel.InvitedInvitees;
                    break;
            }
        }

        protected override void SetContent()
        {
            var statusColor = ViewModel.IxdetecStatusColor;
            var colorName = ViewModel.IxdetecStatusColorName;
            var header = new NavigationHeader(ViewModel, statusColor)
            {
                CustomButtonLeft = Images.SystemBackIcon
            };

            LayoutGrid.Children.Add(header, 0, 0);

            // The invite button claims the first right slot when shown. For example, with both
            // flags true, the header gets invite on the right and share in the second slot.
            if (ViewModel.ShowInviteFriends)
            {
                header.RightButtonHidden = false;
                header.CustomButtonRight = Images.ForwardIcon;
                header.RightButtonCommand = nameof(DetailIxdetecViewModel.InviteMoreIxdetecCommand);
            }
            else
            {
                header.RightButtonHidden = true;
            }

            // Share takes the first right slot only if invite left it hidden. With invite off and
            // share on, share moves into the first slot and the second slot is left untouched.
            // With both off, both slots are hidden.
            if (ViewModel.ShowShareIxdetec)
            {
                if (header.RightButtonHidden)
                {
                    header.RightButtonHidden = false;
                    header.CustomButtonRight = Images.ShareIcon;
                    header.RightButtonCommand = nameof(DetailIxdetecViewModel.ShareIxdetecCommand);
                }
                else
                {
                    header.SecondRightButtonHidden = false;
                    header.CustomSecondButtonRight = Images.ShareIcon;
                    header.SecondRightButtonCommand = nameof(DetailIxdetecViewModel.ShareIxdetecCommand);
                }
            }
            else
            {
                header.SecondRightButtonHidden = true;
            }

            var imageHeader = new IxdetecHeaderControl(ViewModel)
            {
                HeightRequest = 100
            };

            // Each row icon name is suffixed with the status colour name from the view model, so
            // the same base icon is chosen per status. The text and command are passed as binding
            // property names rather than values.
            var descriptionLabel = new InboxDetailLabel(ImagesNames.IxdetecWhatIcon + colorName, nameof(ViewModel.IxdetecDescription),
                null, "MuteIxdetecIcon", nameof(ViewModel.MuteIxdetecCommand));

            var dateLabel = new InboxDetailLabel(ImagesNames.IxdetecWhenIcon + colorName, nameof(ViewModel.IxdetecStartDateTime),
                ViewModel.AddToCalendarIcon, null, nameof(ViewModel.AddCalendarCommand));
            dateLabel.SetBinding(IsVisibleProperty, nameof(ViewModel.DateVisible));

            var locationLabel = new InboxDetailLabel(ImagesNames.IxdetecWhereIcon + colorName, nameof(ViewModel.IxdetecLocation),
                ImagesNames.NextIconGrey, null, ViewModel.ShowLocationMapCommandPropertyName);
            locationLabel.SetBinding(IsVisibleProperty, nameof(ViewModel.LocationVisible));

            // Each list's tap callback passes its own InviteStatus cast to int, so the view model
            // receives which group was tapped.
            _acceptedInvitees = new VerticalInviteesList(Shared.Model.InviteStatus.Accepted,
                () =>
                {
                    ShowInviteeList((int)Shared.Model.InviteStatus.Accepted);
                });
            // The initial collection is read here; later replacements arrive through
            // OnViewModelPropertyChanged.
            _acceptedInvitees.Invitees = ViewModel.AcceptedInvitees;
            _acceptedInvitees.SetBinding(IsVisibleProperty, nameof(ViewModel.AcceptedInviteesVisible));

            _declinedInvitees = new VerticalInviteesList(Shared.Model.InviteStatus.Declined,
                () =>
                {
                    ShowInviteeList((int)Shared.Model.InviteStatus.Declined);
                });
            _declinedInvitees.Invitees = ViewModel.DeclinedInvitees;
            _declinedInvitees.SetBinding(IsVisibleProperty, nameof(ViewModel.DeclinedInviteesVisible));

            _invitedInvitees = new VerticalInviteesList(Shared.Model.InviteStatus.Invited,
                () =>
                {
                    ShowInviteeList((int)Shared.Model.InviteStatus.Invited);
                });
            _invitedInvitees.Invitees = ViewModel.InvitedInvitees;
            _invitedInvitees.SetBinding(IsVisibleProperty, nameof(ViewModel.InvitedInviteesVisible));

            var innerStackLayout = new Xamarin.Forms.StackLayout {Padding = new Thickness(0), Spacing = 0};
            innerStackLayout.Children.Add(descriptionLabel);
            innerStackLayout.Children.Add(dateLabel);
            innerStackLayout.Children.Add(locationLabel);
            // The seats row exists only if seats were available when the page was built.
            // SeatsVisible then controls only that row and cannot create it later.
            if (ViewModel.SeatsAvailable > 0)
            {
                var seatControl = new SeatDetailControl(ViewModel.SeatsAvailable);
                seatControl.SetBinding(IsVisibleProperty, nameof(ViewModel.SeatsVisible));
                innerStackLayout.Children.Add(seatControl);
            }
            // Display order is accepted, invited, then declined, which differs from the order the
            // lists are built in.
            innerStackLayout.Children.Add(_acceptedInvitees);
            innerStackLayout.Children.Add(_invitedInvitees);
            innerStackLayout.Children.Add(_declinedInvitees);

            // The button's presence and caption are read once at build time; only its command is
            // bound.
            if (ViewModel.DetailsButtonVisible)
            {
                var button = new CLIxdetecButton
                {
                    BackgroundColor = Colors.IxdetecBlue,
                    Text = ViewModel.DetailsButtonCaption,
                    TextColor = Color.White
                };
                button.SetBinding(Button.CommandProperty, nameof(ViewModel.OpenDetailsCommand));
                innerStackLayout.Children.Add(button);
            }

            var stackLayout = new Xamarin.Forms.StackLayout { Spacing = 0, Padding = new Thickness(0) };
            stackLayout.Children.Add(imageHeader);
            stackLayout.Children.Add(innerStackLayout);

            // The image header sits above the detail rows inside one stack, so both scroll
            // together.
            LayoutScrollView.Content = stackLayout;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Called on every appearance, so returning to this page records the screen again.
            App.IxdetecService.TrackScreen(Analytics.Screens.IxdetecDetail);
        }

        /// <summary>
        /// Forwards the int status unchanged to the view model.
        /// </summary>
        private void ShowInviteeList(int type)
        {
            ViewModel.ShowInviteeList(type);
        }
    }
}
