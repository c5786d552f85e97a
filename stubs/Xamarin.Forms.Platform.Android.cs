// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): no native views are drawn.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static global::Android.Content.Context Context { get; private set; }

        public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
        {
            var services = new AndroidPlatformServices();
            Context = activity;
            Device.PlatformServices = services;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(services);
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    class AndroidPlatformServices : IPlatformServices, ISystemResourcesProvider
    {
        public string RuntimePlatform => Device.Android;
        /// <summary>
        /// This is always false here, unlike Xamarin.Forms on Android, which checks whether the
        /// caller is on the main looper thread.
        /// </summary>
        public bool IsInvokeRequired => false;
        public void BeginInvokeOnMainThread(Action action) => global::Android.App.Activity.MainThread.Enqueue(action);
        public Ticker CreateTicker() => new AnimationsOff();
        /// <summary>
        /// Every named size gives 14 here, unlike Xamarin.Forms on Android, where the size depends
        /// on the NamedSize asked for.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();

        // As on a device with animations off: each animation jumps to its end.
        class AnimationsOff : Ticker
        {
            public override bool SystemEnabled => false;
            protected override void EnableTimer() => throw new NotSupportedException();
            protected override void DisableTimer() => throw new NotSupportedException();
        }
    }

    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Application application) => Render(application.MainPage);

        // Hands each view to a new instance of the renderer exported for its type.
        static void Render(Element element)
        {
            // Renderers are made only once, for the tree under MainPage at load, unlike
            // Xamarin.Forms. There, renderers are also made for pages pushed later.
            if (element is View view && Registrar.Registered.GetHandlerType(view.GetType()) is Type renderer)
                ((ViewRenderer)Activator.CreateInstance(renderer)).SetElement(view);
            foreach (var child in ((IElementController)element).LogicalChildren)
                Render(child);
        }
    }

    public class ViewRenderer
    {
        public View Element { get; private set; }
        public global::Android.Views.View Control { get; private set; }
        public global::Android.Content.Context Context => Forms.Context;

        public void SetElement(View element)
        {
            var e = new ElementChangedEventArgs<View>(Element);
            Element = element;
            OnElementChanged(e);
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<View> e)
        {
        }

        protected void SetNativeControl(global::Android.Views.View control) => Control = control;
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        /// <summary>
        /// Only the old element is carried here. Xamarin.Forms' own arguments also give NewElement.
        /// </summary>
        public ElementChangedEventArgs(TElement oldElement)
        {
            OldElement = oldElement;
        }

        public TElement OldElement { get; }
    }
}
