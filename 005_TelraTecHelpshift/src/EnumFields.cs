using Android.Runtime;
