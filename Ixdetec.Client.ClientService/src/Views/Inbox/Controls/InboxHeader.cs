/*
 * Builds the inbox header bar: a seven-column grid with a menu button on the left, a notifications
 * button on the right and three centered buttons for rejected, pending and accepted items. Each
 * button is given a command name and an image name. The grid's background color follows the view
 * model's CurrentView through the nested converter, so the bar turns red, blue or green with the
 * selected inbox. On iOS an extra top row is inserted, and every child is placed in row 1 instead
 * of row 0.
 */
using System;
using System.Globalization;
using Ixdetec.Client.ClientService.Style;
using Xamarin.Forms;
using Dimensions=Ixdetec.Client.ClientService.Style.Dimensions;
using CLImageButton=Ixdetec.Client.ClientService.Views.Controls.CLImageButton;
using InboxViewModel=Ixdetec.Client.ClientService.ViewModels.Inbox.InboxViewModel;

namespace Ixdetec.Client.ClientService.Views.Inbox.Controls
{
    public class InboxHeader : ContentView
    {
        public InboxHeader(InboxViewModel viewModel)
        {
            BindingContext = viewModel;

            // Columns are 4 | 36 | star | auto | star | 36 | 4. The 4-unit gutters frame the two
            // 36-wide side buttons, and the two equal star columns split the leftover width, so
            // the auto-sized column 3 stays in the middle.
            var topGrid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                  new ColumnDefinition {Width = new GridLength(4)},
                  new ColumnDefinition {Width = new GridLength(36)},
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)},
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto)},
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)},
                  new ColumnDefinition { Width = new GridLength(36)},
                  new ColumnDefinition { Width = new GridLength(4) }
                },
                RowDefinitions = new RowDefinitionCollection(),
            };

            // Any CurrentView value other than the three inbox types makes the converter throw, so
            // CurrentView must always hold one of them.
            topGrid.SetBinding(VisualElement.BackgroundColorProperty, "CurrentView", BindingMode.Default, new CurrentViewToColorConverter());

            // The 10-unit spacer row must be added before the header row so that it becomes row 0
            // on iOS. The Device.OnPlatform<int>(1, 0, 0) calls below rely on this: they pick row
            // 1 on iOS and row 0 on Android and Windows Phone.
            if (Device.OS == TargetPlatform.iOS)
            {
                //Add padding
                topGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10) });
            }            
            
            topGrid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(Dimensions.HeaderHeightLabel)});
                       
            _leftButton = new CLImageButton(36, 20, (int)Dimensions.HeaderHeightLabel, 29, "ShowMenuCommand", "MenuButtonImage");
            topGrid.Children.Add(_leftButton, 1, Device.OnPlatform<int>(1, 0, 0));            

            // With zero spacing and padding the three buttons sit edge to edge, and the Auto
            // column 3 gives the stack its natural width.
            var stackLayout = new StackLayout
            {
                Spacing = 0,
                Padding = 0,
                Orientation = StackOrientation.Horizontal,                 
            };           

            _rejectedButton = new CLImageButton(54, 54, (int)Dimensions.HeaderHeightLabel, 30, "ShowRejectedCommand", "RejectButtonImage");
            _rejectedButton.ImageHorizontalLayoutOptions = LayoutOptions.End;
            stackLayout.Children.Add(_rejectedButton);

            _pendingButton = new CLImageButton(54, 54, (int)Dimensions.HeaderHeightLabel, 30, "ShowPendingCommand", "PendingButtonImage");
            _pendingButton.ImageHorizontalLayoutOptions = LayoutOptions.CenterAndExpand;
            stackLayout.Children.Add(_pendingButton);            

            _acceptedButton = new CLImageButton(54, 54, (int)Dimensions.HeaderHeightLabel, 30, "ShowAcceptedCommand", "AcceptButtonImage");
            _acceptedButton.ImageHorizontalLayoutOptions = LayoutOptions.Start;
            stackLayout.Children.Add(_acceptedButton);

            topGrid.Children.Add(stackLayout, 3, Device.OnPlatform<int>(1, 0, 0)); 
                        
            _rightButton = new CLImageButton(36, 20, (int)Dimensions.HeaderHeightLabel, 29, "ShowNotificationsCommand", "NotificationButtonImage");            
            topGrid.Children.Add(_rightButton, 5, Device.OnPlatform<int>(1, 0, 0));
            
            Content = topGrid;
        }

        private CLImageButton _acceptedButton;
        private CLImageButton _leftButton;
        private CLImageButton _pendingButton;
        private CLImageButton _rejectedButton;
        private CLImageButton _rightButton;          

        private InboxViewModel _viewModel;

        public class CurrentViewToColorConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter,
                    CultureInfo culture)
            {
                // Unboxes the value directly, so a null value throws before the switch.
                switch ((Model.InboxType)value)
                {
                    case Model.InboxType.Rejected:
                        return Colors.IxdetecRed;
                    case Model.InboxType.Pending:
                        return Colors.IxdetecBlue;
                    case Model.InboxType.Accepted:
                        return Colors.IxdetecGreen;
                    // Any other InboxType value has no color and throws.
                    default:
                        throw new ArgumentOutOfRangeException();                        
                }
            }

            /// <summary>
            /// The header only reads CurrentView, so turning a color back into an inbox type is not
            /// supported.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter,
                    CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
