// Stand-in for Mono.Android's Android.Views menu surface: the IMenu contract (android.view.Menu) with
// IMenuItem, ISubMenu, MenuInflater, KeyEvent and the Keycode / MenuPerformFlags / MenuAppendFlags enums.
using System;
using Android.Runtime;
using Java.Lang;

namespace Android.Views
{
    [Register("android/view/Menu", "", "")]
    public partial interface IMenu : IJavaObject
    {
        bool HasVisibleItems { get; }
        IMenuItem Add(int titleRes);
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
        IMenuItem Add(int groupId, int itemId, int order, ICharSequence title);
        IMenuItem Add(ICharSequence title);
        int AddIntentOptions(int groupId, int itemId, int order, global::Android.Content.ComponentName caller,
            global::Android.Content.Intent[] specifics, global::Android.Content.Intent intent, [GeneratedEnum] MenuAppendFlags flags, IMenuItem[] outSpecificItems);
        ISubMenu AddSubMenu(int titleRes);
        ISubMenu AddSubMenu(int groupId, int itemId, int order, int titleRes);
        ISubMenu AddSubMenu(int groupId, int itemId, int order, ICharSequence title);
        ISubMenu AddSubMenu(ICharSequence title);
        void Clear();
        void Close();
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        bool IsShortcutKey([GeneratedEnum] Keycode keyCode, KeyEvent e);
        bool PerformIdentifierAction(int id, [GeneratedEnum] MenuPerformFlags flags);
        bool PerformShortcut([GeneratedEnum] Keycode keyCode, KeyEvent e, [GeneratedEnum] MenuPerformFlags flags);
        void RemoveGroup(int groupId);
        void RemoveItem(int id);
        void SetGroupCheckable(int group, bool checkable, bool exclusive);
        void SetGroupEnabled(int group, bool enabled);
        void SetGroupVisible(int group, bool visible);
        void SetQwertyMode(bool isQwerty);
        int Size();
    }

    [Register("android/view/MenuItem", "", "")]
    public partial interface IMenuItem : IJavaObject
    {
    }

    [Register("android/view/SubMenu", "", "")]
    public partial interface ISubMenu : IMenu
    {
    }

    [Register("android/view/MenuInflater", DoNotGenerateAcw = true)]
    public partial class MenuInflater : Java.Lang.Object
    {
        protected MenuInflater(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/view/KeyEvent", DoNotGenerateAcw = true)]
    public partial class KeyEvent : Java.Lang.Object
    {
        protected KeyEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    /// <summary>
    /// No key codes are declared here, unlike Mono.Android's Keycode, so a value can only come from
    /// a cast.
    /// </summary>
    public enum Keycode
    {
    }

    [Flags]
    public enum MenuPerformFlags
    {
        /// <summary>
        /// Only None is declared, where Mono.Android also defines the menu perform flags.
        /// </summary>
        None = 0,
    }

    [Flags]
    public enum MenuAppendFlags
    {
        /// <summary>
        /// Only None is declared, where Mono.Android also defines an append flag.
        /// </summary>
        None = 0,
    }
}
