/*
 * Defines a list cell for a description history entry: a green description label above two
 * icon-and-label rows for location and invitees, all bound by property name to the cell's binding
 * context. Each time the cell appears it takes that context as a DescriptionHistoryViewModel and
 * rebuilds its context menu with three entries. The entries show the numbers of unanswered,
 * accepted and declined invitees, and tapping one sets the view model's SelectedInviteeType to
 * INVITED, ACCEPTED or DECLINED. The layout is built once in the constructor, while the menu
 * depends on OnAppearing having run.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views.Controls;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
	public class DescriptionHistoryCell : ViewCell
	{
        /// <summary>
        /// Set in OnAppearing from BindingContext; a context of any other type makes that cast
        /// throw, and a null context reaches SetCustomActions as null.
        /// </summary>
        private DescriptionHistoryViewModel _descriptionHistory;

		public DescriptionHistoryCell()
		{
            var descriptionLabel = new CLLabel 
            { 
                TextColor = Colors.IxdetecGreen, 
                Font = Fonts.DescriptionText, 
                XAlign = TextAlignment.Start, 
                HorizontalOptions = new LayoutOptions() 
                { 
                    Expands = true, 
                    Alignment = LayoutAlignment.Fill 
                } 
            };
            // These paths resolve against whatever object the list assigns as this cell's binding
            // context.
            descriptionLabel.SetBinding(Label.TextProperty, "Description");

            // The location row pairs a 16x16 icon with a label, 5 units apart and padded by 5; the
            // invitees row below repeats the same shape.
            var locationStack = new StackLayout() 
            { 
                Orientation = StackOrientation.Horizontal,
                Spacing = 5,
                Padding = 5
            };
            var locationIcon = new CLImageView()
            {
                HeightRequest = 16,
                WidthRequest = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Source = Style.Images.WhereIcon
            };
            var locationLabel = new CLLabel 
            { 
                TextColor = Colors.DarkGray, 
                Font = Fonts.DescriptionLocation, 
                XAlign = TextAlignment.Start, 
                HorizontalOptions = new LayoutOptions() 
                { 
                    Expands = true, 
                    Alignment = LayoutAlignment.Fill 
                } 
            };
            locationLabel.SetBinding(Label.TextProperty, "Location");
            locationStack.Children.Add(locationIcon);
            locationStack.Children.Add(locationLabel);

            var inviteesStack = new StackLayout() 
            { 
                Orientation = StackOrientation.Horizontal,
                Spacing = 5,
                Padding = 5
            };
            var inviteesIcon = new CLImageView()
            {
                HeightRequest = 16,
                WidthRequest = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Source = Style.Images.InviteesIcon
            };
            var inviteesLabel = new CLLabel 
            { 
                TextColor = Colors.DarkGray, 
                Font = Fonts.DescriptionLocation, 
                XAlign = TextAlignment.Start, 
                HorizontalOptions = new LayoutOptions() 
                { 
                    Expands = true, 
                    Alignment = LayoutAlignment.Fill 
                } 
            };
            inviteesLabel.SetBinding(Label.TextProperty, "Invitees");
            inviteesStack.Children.Add(inviteesIcon);
            inviteesStack.Children.Add(inviteesLabel);

            var stackLayout = new StackLayout 
            {
                Children = 
                {
                    descriptionLabel,
                    locationStack,
                    inviteesStack
                }
            };

			View = stackLayout;
		}

        /// <summary>
        /// Clearing first keeps repeated calls, one per appearance, from stacking duplicate
        /// entries, for example six items after the cell appears twice.
        /// </summary>
        private void SetCustomActions(DescriptionHistoryViewModel descriptionHistory)
        {
            ContextActions.Clear();

            // The counts are read once here, so the menu text shows the numbers from when the cell
            // last appeared, not later changes.
            var waitingOnItem = new MenuItem()
            {
                Text = Resources.Screens.SelectInviteeTypeUnanswered(descriptionHistory.NumberOfUnansweredInvitees, null),
                IsDestructive = false
            };
            waitingOnItem.Clicked += async (sender, e) => 
            {
                // Only sets the property; whatever reacts to the new selection lives in the view
                // model.
                descriptionHistory.SelectedInviteeType = Model.InviteeStatus.INVITED;
            };
            // Items appear in the menu in the order added: unanswered, accepted, declined.
            ContextActions.Add(waitingOnItem);

            var confirmedItem = new MenuItem()
            {
                Text = Resources.Screens.SelectInviteeTypeAccepted(descriptionHistory.NumberOfAcceptedInvitees, null),
                IsDestructive = false
            };
            confirmedItem.Clicked += async (sender, e) => 
            {
                descriptionHistory.SelectedInviteeType = Model.InviteeStatus.ACCEPTED;
            };
            ContextActions.Add(confirmedItem);

            var refusedItem = new MenuItem()
            {
                Text = Resources.Screens.SelectInviteeTypeDeclined(descriptionHistory.NumberOfDeclinedInvitees, null),
                IsDestructive = false
            };
            refusedItem.Clicked += async (sender, e) => 
            {
                descriptionHistory.SelectedInviteeType = Model.InviteeStatus.DECLINED;
            };
            ContextActions.Add(refusedItem);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Cast, not "as": a context of another type fails here rather than later.
            _descriptionHistory = (DescriptionHistoryViewModel)BindingContext;

            // Rebuilt on every appearance, so a cell reused for another item gets that item's
            // counts and handlers.
            SetCustomActions(_descriptionHistory);
        }

        protected override void OnBindingContextChanged()
        {
            // Only defers to the base; a context change while the cell stays visible keeps the old
            // menu until OnAppearing runs again.
            base.OnBindingContextChanged();
        }
	}
}
