using System;
using Xamarin.Forms;

namespace TelraTec.Forms
{
    /// <summary>
    /// Both bindable properties default to null, so code reading them must handle no command and no
    /// image yet.
    /// </summary>
    public class ZoomImage : Image
    {
        //Constructor
        public ZoomImage()
        {
        }

        //Bindable Properties

        public static readonly BindableProperty ProcessImageCommandProperty =
            BindableProperty.Create<ZoomImage, CxCommand>(p => p.ProcessImageCommand, null);

        /// <summary>
        /// TwoWay binding lets a value set on the control flow back to the bound view model source,
        /// so the zoomed bytes reach the caller without a separate callback.
        /// </summary>
        public static readonly BindableProperty ZoomedImageProperty =
            BindableProperty.Create<ZoomImage, Byte[]>(p => p.ZoomedImage, null, BindingMode.TwoWay);

        /// <summary>
        /// Gets or sets the process image CX command.
        /// </summary>
        /// <value>The process image CX command.</value>
        public CxCommand ProcessImageCommand
        {
            get { return (CxCommand)GetValue(ProcessImageCommandProperty); }
            set { SetValue(ProcessImageCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the zoomed image.
        /// </summary>
        /// <value>The zoomed image.</value>
        public Byte[] ZoomedImage
        {
            // The cast is safe only because the property was created with the Byte[] type.
            get { return (Byte[])GetValue(ZoomedImageProperty); }
            set { SetValue(ZoomedImageProperty, value); }
        }
    }
}
