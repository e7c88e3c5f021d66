namespace TelraTec.Forms.Platform.Android
{
    using global::Android.Content;
    using global::Android.Widget;

    /// <summary>
    /// The image view ZoomImageRenderer and the crop page show the picture in; the drawing cache of this
    /// view is what gets saved as the cropped image.
    /// </summary>
    public class ScaleImageView : ImageView
    {
        public ScaleImageView(Context context) : base(context)
        {
        }
    }
}
