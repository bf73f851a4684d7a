// Stand-in for the phone and for Xamarin.Forms' platform renderer, which no package here serves for this machine.
// It does the platform's part and no more: the main thread, Device services, Application.Properties kept in a file,
// pages shown (IsPlatformEnabled, Appearing / Disappearing), alerts answered with their accept button, and the
// text-to-speech device. Program and the tests start the app through it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using PokedexMobile.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

[assembly: Dependency(typeof(PokedexMobile.PhoneHost.Phone.Speaker))]

namespace PokedexMobile.PhoneHost
{
    public static class Phone
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static readonly Thread mainThread = new Thread(Loop) { IsBackground = true, Name = "main" };

        /// <summary>Each alert shown, as "title | message".</summary>
        public static ConcurrentQueue<string> Alerts { get; } = new ConcurrentQueue<string>();

        /// <summary>The last text read aloud by the text-to-speech device.</summary>
        public static string LastSpoken { get; private set; }

        /// <summary>
        /// Starts the app as a phone does: dataFolder is the app's own folder (its documents folder is
        /// dataFolder/Documents), MainPage is shown and its list loaded. A second call is a restart of the app.
        /// </summary>
        public static App Start(string dataFolder)
        {
            // The app that runs goes to sleep, which saves its properties.
            if (mainThread.IsAlive)
                Run(() => Application.Current?.SendSleep());
            Environment.SetEnvironmentVariable("HOME", Path.GetFullPath(dataFolder));
            Directory.CreateDirectory(Path.Combine(dataFolder, "Documents"));
            if (!mainThread.IsAlive)
            {
                mainThread.Start();
                Run(Init);
            }
            var app = Run(() =>
            {
                // A new process starts with no open database and no error.
                var helper = typeof(App).Assembly.GetType("PokedexMobile.Helpers.DatabaseHelper");
                var instance = helper.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                if (instance != null)
                    helper.GetMethod("Close").Invoke(instance, null);
                Global.bddError = false;
                Alerts.Clear();
                var app = new App();
                app.ModalPushed += (s, e) => { Hide(Global.NavPage?.CurrentPage); Show(e.Modal); };
                app.ModalPopped += (s, e) => { Hide(e.Modal); Show(app.MainPage.Navigation.ModalStack.LastOrDefault() ?? Global.NavPage?.CurrentPage); };
                Show(app.MainPage);
                return app;
            });
            // As on a phone, the first screen is ready once its list has loaded or failed to.
            var list = Run(() => ((Page)((MasterDetailPage)app.MainPage).Detail).Navigation.NavigationStack[0].FindByName<ListView>("listView_Pokemon"));
            WaitFor(() => list.ItemsSource != null || Global.bddError);
            return app;
        }

        /// <summary>Runs the action on the main thread and waits for it.</summary>
        public static T Run<T>(Func<T> action)
        {
            if (Thread.CurrentThread == mainThread)
                return action();
            var done = new TaskCompletionSource<T>();
            queue.Add(() =>
            {
                try { done.SetResult(action()); }
                catch (Exception ex) { done.SetException(ex); }
            });
            return done.Task.GetAwaiter().GetResult();
        }

        public static void Run(Action action) => Run(() => { action(); return 0; });

        /// <summary>Waits until the condition, read on the main thread, holds.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (Run(condition))
                    return true;
                Thread.Sleep(20);
            }
            return false;
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainContext());
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception ex) { Console.WriteLine(ex); }
            }
        }

        static void Init()
        {
            Device.PlatformServices = new Services();
            Device.Info = new Screen();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IDeserializer, PropertyStore>();
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Phone), Page.AlertSignalName, (page, alert) =>
            {
                Alerts.Enqueue(alert.Title + " | " + alert.Message);
                Console.WriteLine("[alert] " + alert.Title + ": " + alert.Message + " [" + (alert.Accept ?? alert.Cancel) + "]");
                // Every alert is answered at once with true, the accept result, where a real phone
                // waits for the user's tap.
                alert.SetResult(true);
            });
        }

        /// <summary>Shows a page: it and the pages it holds are enabled and appear.</summary>
        static void Show(Page page)
        {
            if (page == null)
                return;
            page.IsPlatformEnabled = true;
            page.SendAppearing();
            if (page is MasterDetailPage menu)
            {
                Show(menu.Master);
                Show(menu.Detail);
                menu.PropertyChanging += (s, e) => { if (e.PropertyName == "Detail") Hide(menu.Detail); };
                menu.PropertyChanged += (s, e) => { if (e.PropertyName == "Detail") Show(menu.Detail); };
            }
            if (page is NavigationPage nav && !nav.IsSet(ShownProperty))
            {
                nav.SetValue(ShownProperty, true);
                nav.Pushed += (s, e) => { Hide(nav.Navigation.NavigationStack.Reverse().Skip(1).FirstOrDefault()); Show(e.Page); };
                nav.Popped += (s, e) => { Hide(e.Page); Show(nav.CurrentPage); };
                Show(nav.CurrentPage);
            }
        }

        static readonly BindableProperty ShownProperty = BindableProperty.CreateAttached("Shown", typeof(bool), typeof(Phone), false);

        static void Hide(Page page) => page?.SendDisappearing();

        class MainContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));
        }

        class Services : IPlatformServices
        {
            public bool IsInvokeRequired => Thread.CurrentThread != mainThread;
            /// <summary>
            /// The theme is always Light whatever the machine's setting, and the platform always
            /// reports itself as Android.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;
            public void BeginInvokeOnMainThread(Action action) => queue.Add(action);
            public Ticker CreateTicker() => new TimerTicker();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public string GetHash(string input) => Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(input)));
            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));
            /// <summary>
            /// Every named colour resolves to Color.Default here instead of a platform colour.
            /// </summary>
            public Color GetNamedColor(string name) => Color.Default;
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new System.Net.Http.HttpClient().GetStreamAsync(uri, cancellationToken);
            /// <summary>
            /// Isolated storage is not available: any call throws NotSupportedException.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            /// <summary>
            /// Opening a URI only prints it; no browser is launched.
            /// </summary>
            public void OpenUriAction(Uri uri) => Console.WriteLine("[open] " + uri);
            /// <summary>
            /// Quitting does nothing here.
            /// </summary>
            public void QuitApplication() { }
            /// <summary>
            /// Every view measures 100 by 20 whatever its content and constraints, unlike a
            /// renderer, which measures the native control.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));

            /// <summary>
            /// Named font sizes are fixed numbers, not read from the device's settings.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 12;
                    case NamedSize.Medium: return 16;
                    case NamedSize.Large: return 20;
                    default: return 14;
                }
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => queue.Add(() => { if (!callback()) timer.Dispose(); }), null, interval, interval);
            }
        }

        class TimerTicker : Ticker
        {
            Timer timer;
            protected override void EnableTimer() => timer = new Timer(_ => queue.Add(() => SendSignals()), null, 16, 16);
            protected override void DisableTimer() => timer?.Dispose();
        }

        class Screen : DeviceInfo
        {
            /// <summary>
            /// The screen is fixed at 1080 by 1920 pixels, or 360 by 640 at a scale of 3.
            /// </summary>
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        class SystemResources : ISystemResourcesProvider
        {
            /// <summary>
            /// No system styles are supplied: the dictionary is empty.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>Application.Properties in a JSON file of the app's documents folder.</summary>
        class PropertyStore : IDeserializer
        {
            static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "PropertyStore.json");

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                IDictionary<string, object> properties = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                {
                    // Only ints, strings and booleans come back from the file; a stored value of
                    // any other kind is not restored with its type.
                    foreach (var p in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)))
                    {
                        properties[p.Key] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32()
                            : p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString()
                            : (object)p.Value.GetBoolean();
                    }
                }
                return Task.FromResult(properties);
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                File.WriteAllText(FilePath, JsonSerializer.Serialize(properties));
                return Task.CompletedTask;
            }
        }

        /// <summary>The text-to-speech device: prints the text and keeps the last one.</summary>
        public class Speaker : ITextToSpeech
        {
            public void Speak(string text)
            {
                LastSpoken = text;
                Console.WriteLine("[speech] " + text);
            }
        }
    }
}
