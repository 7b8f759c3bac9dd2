// Stand-in for the Android host's Microsoft.Maui.MauiApplication (no .NET for Android here):
// OnCreate builds the MauiApp and makes this the current IPlatformApplication, as the real one does.
using System;
using Android.Runtime;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
namespace Microsoft.Maui
{
    public abstract class MauiApplication : IPlatformApplication
    {
        protected MauiApplication(nint handle, JniHandleOwnership ownership)
        {
        }
        public IServiceProvider Services { get; private set; } = null!;
        public IApplication Application { get; private set; } = null!;
        protected abstract MauiApp CreateMauiApp();
        public virtual void OnCreate()
        {
            Services = CreateMauiApp().Services;
            IPlatformApplication.Current = this;
            Application = Services.GetRequiredService<IApplication>();
        }
    }
}
