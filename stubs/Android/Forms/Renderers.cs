// Stand-in for the renderer base classes of the Xamarin.Forms Android platform (VisualElementRenderer,
// ViewRenderer, ImageRenderer, PageRenderer, ElementChangedEventArgs): a renderer is an Android view group
// that follows its Xamarin.Forms element. SetElement sends OnElementChanged; the element's property changes
// go to OnElementPropertyChanged.
using System;
using System.ComponentModel;
using Android.Runtime;
using AContext = Android.Content.Context;

namespace Xamarin.Forms.Platform.Android
{
    public partial class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public abstract partial class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup where TElement : VisualElement
    {
        protected VisualElementRenderer(AContext context) : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        protected VisualElementRenderer() : base(Forms.Context)
        {
        }

        protected VisualElementRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TElement Element { get; private set; }

        /// <summary>
        /// Only moves the PropertyChanged handler and raises OnElementChanged in this stub, whereas
        /// the Xamarin.Forms renderer also sets up layout tracking and child renderers here.
        /// </summary>
        public void SetElement(TElement element)
        {
            var old = Element;
            if (old != null)
                old.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
                element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Empty in this stub, so the native control and other children get no layout, unlike
        /// Xamarin.Forms, whose renderer lays them out here.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }
    }

    public abstract partial class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(AContext context) : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        protected ViewRenderer()
        {
        }

        protected ViewRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }
    }

    public partial class ImageRenderer : ViewRenderer<Image, global::Android.Widget.ImageView>
    {
        public ImageRenderer(AContext context) : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        public ImageRenderer()
        {
        }

        protected ImageRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public partial class PageRenderer : VisualElementRenderer<Page>
    {
        public PageRenderer(AContext context) : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        public PageRenderer()
        {
        }

        protected PageRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
