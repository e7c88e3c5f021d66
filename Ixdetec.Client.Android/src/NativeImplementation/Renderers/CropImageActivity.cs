/*
 * Shows the bitmap held in the static CropImagePageRenderer.Bitmap inside the ScaleImageView of
 * the CropPage layout. The bitmap is read once, when the activity is created.
 */
namespace Ixdetec.Client.NativeImplementation.Renderers
{
    using Android.App;
    using Android.OS;

    using Resource = Ixdetec.Client.NativeImplementation.Resource;

    using TelraTec.Forms.Platform.Android;

    using global::Android.Graphics;

    [Activity(Label = "CropImageActivity")]
    public class CropImageActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            this.SetContentView(Resource.Layout.CropPage);
            var image = this.FindViewById<ScaleImageView>(Resource.Id.CropImage);
            image.SetImageBitmap(CropImagePageRenderer.Bitmap);
        }
    }
}
