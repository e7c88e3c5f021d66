/*
 * Navigation page for the crop-image view model; AvatarImageSource reads from and writes straight
 * through to the view model's Avatar, so both always hold the same image.
 */
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.User.Views
{
    public class CropImagePage : BaseNavigationPage<CropImageViewModel>
    {

        public CropImagePage(CropImageViewModel viewModel)
            : base(viewModel)
        {

        }

        protected override void SetContent()
        {

        }


        public ImageSource AvatarImageSource
        {
            get { return ViewModel.Avatar; }
            set { ViewModel.Avatar = value; }                        
        }       
    } 
}
