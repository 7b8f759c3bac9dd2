// Stand-in for the Android host's attributes and JNI handle type (no .NET for Android here):
// only what src/ uses. The launcher (Launcher.cs) finds the app's classes by these attributes.
using System;
namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
    }
}
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer,
    }
}
