/*
 * Receives VIEW intents for the ixdetec URL scheme from browsable links and stores the full data
 * string in App.AppLink when the intent carries data. It then starts SplashActivity and finishes
 * itself, so it does not stay in the back stack.
 */
using Ixdetec.Client.ClientService;
using Ixdetec.Client.NativeImplementation.Activities;

namespace Ixdetec.Client.NativeImplementation.AppLink
{
    using Android.App;
    using Android.Content;
    using Android.OS;
    using AN = Android;

    using CB = TelraTec.Client;

    [Activity(Label = "Ixdetec", Theme = "@style/CustomActionBarTheme")]
    [IntentFilter(new[] { AN.Content.Intent.ActionView }, DataScheme = "ixdetec", Categories = new[] { AN.Content.Intent.CategoryBrowsable, AN.Content.Intent.CategoryDefault })]
    public class AppLinkReceiverActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
			base.OnCreate(bundle);
            if (Intent.Data != null)
            {
                App.AppLink = Intent.DataString;
            }

            this.StartActivity(new Intent(this, typeof(SplashActivity)));

            this.Finish();
		}
    }
}
