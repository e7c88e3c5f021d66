// Stand-in for Mono.Android's Android.Views.View, ViewGroup, LayoutInflater and View.MeasureSpec: a tree of
// views with ids, layout parameters and a drawing cache, laid out where the caller says. LayoutInflater
// builds a layout from the factory the host registered for its id (AndroidHost.Layouts).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.Runtime;

namespace Android.Views
{
    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648,
    }

    public partial class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; }

        public int Id { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public bool DrawingCacheEnabled { get; set; }

        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }

        public void BuildDrawingCache(bool autoScale)
        {
        }

        /// <summary>The view as drawn: a bitmap of its laid-out size (in this stand-in, what it shows).</summary>
        public virtual Bitmap GetDrawingCache(bool autoScale)
        {
            // A zero-sized view still gets a 1 by 1 bitmap here, where Android gives null, and
            // with the cache off this gives null even after BuildDrawingCache, where Android
            // returns the cache that call built.
            return DrawingCacheEnabled ? Bitmap.CreateBitmap(Math.Max(1, Right - Left), Math.Max(1, Bottom - Top)) : null;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return FindViewTraversal(id) as T;
        }

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            MeasuredWidth = MeasureSpec.GetSize(widthMeasureSpec);
            MeasuredHeight = MeasureSpec.GetSize(heightMeasureSpec);
        }

        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        public static partial class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;

            public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
        }
    }

    public abstract partial class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        protected ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => _children[index];

        /// <summary>
        /// There is no parent check here: Android throws when the child already has a parent, but
        /// this stub adds the child anyway.
        /// </summary>
        public void AddView(View child) => _children.Add(child);

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in _children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// This body is empty, so children are never laid out and keep zero bounds, whereas
        /// Android's ViewGroup leaves this method abstract for each layout to place its children.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }

        public partial class LayoutParams : Java.Lang.Object
        {
            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public partial class LayoutInflater : Java.Lang.Object
    {
        protected LayoutInflater(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private readonly Context _context;

        internal LayoutInflater(Context context)
        {
            _context = context;
        }

        /// <summary>The view the host's factory makes for the layout id; attached to root when asked.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            if (!AndroidHost.Layouts.TryGetValue(resource, out var factory))
                throw new InvalidOperationException("The host has no layout " + resource + ".");
            var view = factory(_context);
            // Android returns root itself once it attaches the view and, whenever root is given,
            // applies layout parameters made by root, but this stub does neither.
            if (root != null && attachToRoot)
                root.AddView(view);
            return view;
        }
    }
}

namespace Android.Widget
{
    public partial class ImageView : Android.Views.View
    {
        public ImageView(Context context) : base(context)
        {
        }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The bitmap the view shows.</summary>
        public Bitmap Bitmap { get; private set; }

        public virtual void SetImageBitmap(Bitmap bm)
        {
            Bitmap = bm;
        }

        public override Bitmap GetDrawingCache(bool autoScale)
        {
            return DrawingCacheEnabled && Bitmap != null ? Bitmap : base.GetDrawingCache(autoScale);
        }
    }

    public partial class LinearLayout : Android.Views.ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public new partial class LayoutParams : Android.Views.ViewGroup.LayoutParams
        {
            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }
}
