/*
 * Lays out an about screen: an introduction text and three link rows at the top, with a version
 * line pinned to the bottom of the scrollable area. The content is an AbsoluteLayout whose
 * children are positioned by hand in LayoutChildren from the size the content received, so the
 * bottom line follows the page height. A transparent button placed exactly over the version line
 * turns a tap on that text into HelpdeskMailCommand.
 */
using System;
using TelraTec.Client;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Menu;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Menu
{
	public class AboutPage : BaseScrollViewNavigationPage<AboutViewModel>
	{		
		private CLLabel _versionLabel;
		private CLButton _helpdeskButton;

		public AboutPage(AboutViewModel viewModel) : base(viewModel)
	    {
	    }

		private AbsoluteLayout _absoluteLayout;
		private StackLayout _stackLayout;

		/// <summary>
		/// Runs on every layout pass after the base has sized the scroll content, and relies on
		/// SetContent having assigned the fields. Example: content of 360 by 600 gives the stack
		/// 360 by 570, and both the version label and the helpdesk button the rectangle at x 20, y
		/// 560, 320 wide and 30 high, ending 10 units above the bottom.
		/// </summary>
		protected override void LayoutChildren(double x, double y, double width, double height)
		{
			base.LayoutChildren(x, y, width, height);

			AbsoluteLayout.SetLayoutBounds(_absoluteLayout, new Rectangle(0,0, LayoutScrollView.Content.Bounds.Width, LayoutScrollView.Content.Bounds.Height));
			AbsoluteLayout.SetLayoutBounds(_stackLayout, new Rectangle(0,0, LayoutScrollView.Content.Bounds.Width, LayoutScrollView.Content.Bounds.Height - 30));
			AbsoluteLayout.SetLayoutBounds(_versionLabel, new Rectangle(20, LayoutScrollView.Content.Bounds.Height - 40, LayoutScrollView.Content.Bounds.Width - 40, 30));
			AbsoluteLayout.SetLayoutBounds(_helpdeskButton, new Rectangle(20, LayoutScrollView.Content.Bounds.Height - 40, LayoutScrollView.Content.Bounds.Width - 40, 30));
		}


		protected override void SetContent ()
		{
			var navigationHeader = new NavigationHeader(ViewModel, Colors.IxdetecBlue);
			navigationHeader.RightButtonHidden = true;

			LayoutGrid.Children.Add(navigationHeader, 0, 0);

			var labelIntroduction = new CLLabel
			{
				Font = Fonts.UserName,
				TextColor = Color.Black,
				HorizontalOptions = LayoutOptions.Start
			};
			
			labelIntroduction.SetBinding(CLLabel.TextProperty, new Binding("TextIntroduction"));

			// MenuButton takes the text binding name, the command binding name, the left and right
			// icons, the text alignment, then hideBorders and firstRow.
			var btnFacebook = new MenuButton("TextFaceBookButton", "FacebookCommand",
				Images.FacebookCircleIconBlue, Images.NextCircleIconBlue,
				TextAlignment.Start, hideBorders:false, firstRow:false)
			{HeightRequest = 30};

			var btnTwitter = new MenuButton("TextTwitterButton", "TwitterCommand",
				Images.TwitterCircleIconBlue, Images.NextCircleIconBlue,
				TextAlignment.Start, hideBorders:false, firstRow:false)
			{HeightRequest = 30};

			var btnWebSite = new MenuButton("TextWebsiteButton", "WebsiteCommand",
				Images.WebsiteCircleIconBlue, Images.NextCircleIconBlue,
				TextAlignment.Start, hideBorders:false, firstRow:false)
			{HeightRequest = 30};

            _stackLayout = new StackLayout
				{ 
					Padding = new Thickness(15, 10, 15, 10),
					Spacing = 10
				};


            _stackLayout.Children.Add(new ContentView
			{
                HeightRequest = 10
			});

			_stackLayout.Children.Add(labelIntroduction);

			_stackLayout.Children.Add(new ContentView
			{
				HeightRequest = 30
			});

			_stackLayout.Children.Add(btnFacebook);
			_stackLayout.Children.Add(btnTwitter);
			_stackLayout.Children.Add(btnWebSite);

			_versionLabel = new CLLabel
			{
				Text = $"v.{CxApp.Version}{(string.IsNullOrEmpty(Server.Description) ? string.Empty : $" - {Server.Description}")}",
				XAlign = TextAlignment.End,
				TextColor = Colors.LightGray,
				YAlign = TextAlignment.Center,
				Font = Fonts.IxdetecDetailLabel,
			};

			// Same height as version START
			_helpdeskButton = new CLButton()
			{
				BackgroundColor = Color.Transparent
			};
			_helpdeskButton.SetBinding(Button.CommandProperty, new Binding("HelpdeskMailCommand"));
			// Same height as version END

			_absoluteLayout = new AbsoluteLayout();
			_absoluteLayout.Children.Add(_stackLayout);
			_absoluteLayout.Children.Add(_versionLabel);
			// Added after the version label, so the button draws on top of it and gets the taps
			// inside their shared rectangle.
			_absoluteLayout.Children.Add(_helpdeskButton);

			LayoutScrollView.Content = _absoluteLayout;
		}
	}
}
