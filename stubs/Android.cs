// Stand-in for the Android framework (Mono.Android) and the device: only what the Android head uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Content
{
    /// <summary>
    /// This Context is concrete and empty, unlike Android, where Context is abstract and has many
    /// members.
    /// </summary>
    public class Context
    {
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Content.Context
    {
        // Actions posted to the main thread, run after the current one returns.
        public static readonly Queue<Action> MainThread = new Queue<Action>();

        protected virtual void OnCreate(OS.Bundle savedInstanceState)
        {
        }

        public static void RunMainThread()
        {
            while (MainThread.Count > 0)
                MainThread.Dequeue()();
        }

        // What the device does when the app's icon is tapped.
        public static Activity Launch()
        {
            var type = typeof(Activity).Assembly.GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.OnCreate(null);
            RunMainThread();
            return activity;
        }

        public static void Main() => Launch();
    }
}

namespace Android.Views
{
    public class View
    {
        public View(Content.Context context)
        {
            Context = context;
        }

        public Content.Context Context { get; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public event EventHandler Click;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }

    public class ViewGroup
    {
        public class LayoutParams
        {
            public const int WrapContent = -2;

            /// <summary>
            /// Width and height are ignored here, unlike Android, where LayoutParams keeps them in
            /// its width and height fields.
            /// </summary>
            public LayoutParams(int width, int height)
            {
            }
        }
    }
}

namespace Android.Widget
{
    public class LinearLayout
    {
        public class LayoutParams : Views.ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }
}
