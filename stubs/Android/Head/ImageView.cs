// Stand-in for Mono.Android's Android.Widget.ImageView.SetImageResource (used by the Android head's toast
// look, Ixdetec.Client.Android's Utils.GetImage): the view keeps the drawable's resource id.
namespace Android.Widget
{
    public partial class ImageView
    {
        /// <summary>The drawable resource id the view shows, 0 for none.</summary>
        public int ImageResource { get; private set; }

        public virtual void SetImageResource(int resId)
        {
            ImageResource = resId;
        }
    }
}
