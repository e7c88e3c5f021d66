// Stand-in for Mono.Android's boxed java.lang types (Enum, String, Boolean, Integer, Float) and
// ICharSequence, as a generated binding names them: types with their wrapping constructor.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial interface ICharSequence : IJavaObject
    {
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract partial class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed partial class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        /// <summary>
        /// Wrapping a handle leaves value null here, so ToString gives null, unlike Mono.Android,
        /// which reads the text from the Java string.
        /// </summary>
        internal String(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override string ToString()
        {
            return value;
        }
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed partial class Boolean : Object
    {
        internal Boolean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed partial class Integer : Object
    {
        internal Integer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("java/lang/Float", DoNotGenerateAcw = true)]
    public sealed partial class Float : Object
    {
        internal Float(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
