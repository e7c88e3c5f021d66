// Stand-in for the Xamarin.Forms Android platform's popup manager, and for its renderers as far as alerts need
// them: a page is platform-enabled when it is shown (as its renderer would make it), so its DisplayAlert goes
// out, and an alert shows as an Android AlertDialog (recorded in AndroidHost.Dialogs) whose buttons answer it.
using System.Linq;
using Android.App;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public partial class FormsApplicationActivity
    {
        private static readonly object AlertSubscriber = new object();

        static FormsApplicationActivity()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(AlertSubscriber, Page.AlertSignalName, (page, arguments) => ShowAlert(arguments));
        }

        /// <summary>The shown page and the pages in it.</summary>
        private static void EnablePlatform(Page page)
        {
            page.IsPlatformEnabled = true;
            foreach (var child in ((IElementController)page).LogicalChildren.OfType<Page>())
                EnablePlatform(child);
        }

        private static void ShowAlert(AlertArguments arguments)
        {
            var dialog = new AlertDialog.Builder(Forms.Context).Create();
            dialog.SetTitle(arguments.Title);
            dialog.SetMessage(arguments.Message);
            if (arguments.Accept != null)
                dialog.SetButton(arguments.Accept, (sender, e) => arguments.SetResult(true));
            dialog.SetButton(arguments.Cancel, (sender, e) => arguments.SetResult(false));
            dialog.Show();
        }
    }
}
