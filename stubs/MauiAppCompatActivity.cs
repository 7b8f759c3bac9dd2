// Stand-in for the Android host's Microsoft.Maui.MauiAppCompatActivity and its screen (no device
// here): OnCreate opens the application's window; the Shell's current page is shown on the console
// (Screen) and touched through commands (Do): "Name=text", "tap X" and "back".
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
namespace Microsoft.Maui
{
    public class MauiAppCompatActivity
    {
        static readonly MethodInfo SendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance)!;
        readonly Loop loop = new();
        public Window Window { get; private set; } = null!;
        public Page Page => ((Shell)Window.Page!).CurrentPage;
        /// <summary>
        /// MAUI's Android activity overrides a protected OnCreate(Bundle) and builds native views.
        /// This public OnCreate takes no argument, and its window handler's platform element is a
        /// bare object, so nothing is drawn. It also creates the first Shell content itself, up
        /// front.
        /// </summary>
        public virtual void OnCreate()
        {
            var context = new MauiContext(IPlatformApplication.Current!.Services);
            Window = (Window)IPlatformApplication.Current.Application.CreateWindow(new ActivationState(context));
            var handler = new WindowHandler();
            handler.SetMauiContext(context);
            Window.Handler = handler;
            var shell = (Shell)Window.Page!;
            ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
        }
        public string Screen()
        {
            var screen = new StringBuilder(Page.Title + "\n");
            foreach (var view in Visible(Page))
            {
                string? line = view switch
                {
                    Label label => label.Text,
                    Entry entry => $"{entry.StyleId}: {(string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text)}",
                    Picker picker => $"{picker.StyleId}: {picker.SelectedItem} ({string.Join(", ", picker.Items)})",
                    Button button => $"[{button.Text}]",
                    Image image => image.Source?.ToString(),
                    _ => null,
                };
                if (line != null)
                    screen.AppendLine(line);
            }
            return screen.ToString();
        }
        public void Do(string command) => loop.Run(() =>
        {
            if (command == "back")
            {
                Window.Page!.SendBackButtonPressed();
                return;
            }
            var typed = command.Split('=', 2);
            var (name, text) = command.StartsWith("tap ") ? (command[4..], null) : (typed[0], typed[1]);
            var view = Visible(Page).First(v => v.StyleId == name || (text == null && v is Button b && b.Text == name));
            switch (view)
            {
                case Entry entry: entry.Text = text; break;
                case Picker picker: picker.SelectedItem = text; break;
                case Button button: button.SendClicked(); break;
                default: SendTapped.Invoke(view.GestureRecognizers.OfType<TapGestureRecognizer>().First(), [view, null]); break;
            }
        });
        static IEnumerable<View> Visible(Element element) =>
            ((IVisualTreeElement)element).GetVisualChildren().OfType<View>().Where(v => v.IsVisible).SelectMany(v => Visible(v).Prepend(v));
        sealed class WindowHandler() : ElementHandler<IElement, object>(new PropertyMapper<IElement, WindowHandler>())
        {
            protected override object CreatePlatformElement() => new();
        }
        // Runs a command and then the work that it posts, until its async void handlers are done.
        sealed class Loop : SynchronizationContext
        {
            readonly BlockingCollection<Action> work = new();
            int running;
            public override void Post(SendOrPostCallback callback, object? state) => work.Add(() => callback(state));
            public override void OperationStarted() => Interlocked.Increment(ref running);
            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref running);
                work.Add(() => { });
            }
            public void Run(Action command)
            {
                var outer = Current;
                SetSynchronizationContext(this);
                try
                {
                    command();
                    while (running > 0 || work.Count > 0)
                        work.Take()();
                }
                finally
                {
                    SetSynchronizationContext(outer);
                }
            }
        }
    }
}
