// Stand-in for Android's launch (no device here): the program's Main creates the [Application]
// class and calls its OnCreate, then the [Activity(MainLauncher = true)] class and its OnCreate,
// and then prints the page shown, at the start and after each command read from standard input.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Microsoft.Maui;
using Microsoft.Maui.Dispatching;
namespace Android.App
{
    public static class Launcher
    {
        public static void Main()
        {
            var activity = Launch();
            Console.WriteLine(activity.Screen());
            for (string? command; (command = Console.ReadLine()) != null;)
            {
                activity.Do(command);
                Console.WriteLine(activity.Screen());
            }
        }
        public static MauiAppCompatActivity Launch()
        {
            DispatcherProvider.SetCurrent(new Dispatcher());
            var types = typeof(Launcher).Assembly.GetTypes();
            var application = (MauiApplication)Activator.CreateInstance(types.Single(t => t.IsDefined(typeof(ApplicationAttribute))), (nint)0, JniHandleOwnership.DoNotTransfer)!;
            application.OnCreate();
            var activity = (MauiAppCompatActivity)Activator.CreateInstance(types.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true))!;
            activity.OnCreate();
            return activity;
        }
        // There is no Looper: work is run on the calling thread.
        sealed class Dispatcher : IDispatcher, IDispatcherProvider
        {
            public bool IsDispatchRequired => false;
            public bool Dispatch(Action action)
            {
                action();
                return true;
            }
            public bool DispatchDelayed(TimeSpan delay, Action action) => throw new NotSupportedException();
            public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
            public IDispatcher? GetForCurrentThread() => this;
        }
    }
}
