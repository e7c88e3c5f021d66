/*
 * A list cell for one user key, built as a single 45-high grid row. The row holds a 22×22 icon,
 * the key text with font attributes from the binding, and an activation icon. Each time the cell
 * appears it reads its UserKeyViewModel binding context and offers a Delete context action only
 * for inactive keys. Deleting calls the service and then publishes ReloadUserKeys so listeners can
 * refresh.
 */
using System;
using Xamarin.Forms;

using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Views.Controls;

namespace Ixdetec.Client.ClientService.Views.User
{
    class UserKeyCell : ViewCell
    {
        private UserKeyViewModel _userKey;

        public UserKeyCell() {

            var icon = new CLImageView { WidthRequest = 22, HeightRequest = 22, VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.CenterAndExpand, Aspect = Aspect.AspectFit };
            icon.SetBinding(Image.SourceProperty, "Icon");

            var keyLabel = new CLLabel { TextColor = Colors.IxdetecBlue, Font = Fonts.UserKeyLabel, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Start };
            keyLabel.SetBinding(Label.FontAttributesProperty, "KeyFontAttributes");
            keyLabel.SetBinding(Label.TextProperty, "Key");

            var activeStateImage = new CLImageView { WidthRequest = 20, HeightRequest = 20, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, Aspect = Aspect.AspectFit };
            activeStateImage.SetBinding(Image.SourceProperty, "ActivateIcon");            

            // The column widths are 5 margin, 30 for the icon, the rest for the label, 22 for the
            // activation icon and 5 margin. For a 320 wide row the label gets 320 − 62 = 258.
            var stack = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = 5 },
                    new ColumnDefinition { Width = 30 },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = 22 },
                    new ColumnDefinition { Width = 5 }
                },
                RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = 45 } },
                Children =
                {
                    {icon, 1, 0 },
                    {keyLabel, 2, 0 },
                    {activeStateImage, 3, 0 }
                },
                BackgroundColor = Color.White
            };

            View = stack;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The cast throws if the binding context is anything other than a UserKeyViewModel.
            var userKey = (UserKeyViewModel)BindingContext;            

            if (!userKey.UserKey.IsActive)
            { 
                // OnAppearing can run many times for one cell, so the count checks keep at most
                // one Delete item. One is added only when none exists, and removed only when
                // exactly one does.
                if (ContextActions.Count == 0) 
                {
                    AddDeleteAction();
                }
            }
            else 
            {
                if (ContextActions.Count == 1)
                    ContextActions.RemoveAt(0);
            }
        }

        private void AddDeleteAction() 
        {
            var item = new MenuItem { Text = "Delete", IsDestructive = true };
            item.Clicked += async (object sender, EventArgs e) =>
            {
                var userKey = (UserKeyViewModel)BindingContext;

                // The state is read again at click time, not when the item was added, so a key
                // that has become active since then is not deleted.
                if (!userKey.UserKey.IsActive)
                {
                    await App.IxdetecService.DeleteUserKey(userKey.UserKey.Id);
                    // The reload message goes out only after the awaited delete finishes; if the
                    // delete throws, nothing is published.
                    MessengerHub.ReloadUserKeys.Publish(this);
                }
            };

            ContextActions.Add(item);
        }
    }
}
