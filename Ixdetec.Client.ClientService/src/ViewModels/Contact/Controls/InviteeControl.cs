/*
 * Shows an invitee as one round 60 by 60 avatar whose image comes from the invitee's AvatarSource
 * binding.
 */
using Ixdetec.Client.ClientService.Model;
using Toasts.Forms.Plugin.Abstractions;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.ViewModels.Contact.Controls
{
	public class InviteeControl : ContentView
	{
		public InviteeControl (Invitee invitee)
		{
			BindingContext = invitee;
			SetLayout ();
		}

		private void SetLayout() {

			TelraTec.Forms.CircleImage avatar = new TelraTec.Forms.CircleImage {
							BackgroundColor = Color.Transparent,
							HeightRequest = 60,
							WidthRequest = 60,
							HorizontalOptions = LayoutOptions.Center
						};
			avatar.SetBinding (
							Image.SourceProperty, 
							"AvatarSource"
						);

			Content = avatar;

			// Content is the avatar itself, so this white colour shows behind the avatar's
			// transparent background.
			Content.BackgroundColor = Color.White;
		}

	}
}
