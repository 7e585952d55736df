// Stands in for a phone's platform part (what MAUI's Android layer does for the app): the UI
// thread with its dispatcher, Preferences, Connectivity, MainThread, and an Application handler
// whose MauiContext holds the app's services. Nothing is drawn: the pages live as objects only.
// Essentials has no public way in for these, so its internal hooks are called by reflection.
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using System.Reflection;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace MauiHost;

public static class HeadlessPlatform
{
    /// <summary>The one UI thread: every page is made and driven on it.</summary>
    public static UiLoop Loop { get; } = new();
    public static MemoryPreferences Preferences { get; } = new();
    static bool installed;

    public static void Install()
    {
        if (installed) return;
        installed = true;
        DispatcherProvider.SetCurrent(new LoopDispatcher(Loop));
        Hook(typeof(Microsoft.Maui.Storage.Preferences), "SetDefault", Preferences);
        Hook(typeof(Connectivity), "SetCurrent", new MachineConnectivity());
        Hook(typeof(MainThread), "SetCustomImplementation", (Func<bool>)(() => Loop.IsOnLoop), (Action<Action>)Loop.Post);
    }

    static void Hook(Type type, string method, params object[] args) =>
        (type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static)
            ?? throw new MissingMethodException(type.Name, method)).Invoke(null, args);

    /// <summary>
    /// Builds the app on the UI thread with fresh preferences, gives the Application its handler
    /// and opens its window, as the platform does at launch.
    /// </summary>
    public static Window Launch(Func<MauiApp> createMauiApp)
    {
        Install();
        return Loop.Invoke(() =>
        {
            Preferences.Clear();
            var mauiApp = createMauiApp();
            var app = (Application)mauiApp.Services.GetRequiredService<IApplication>();
            app.Handler = new AppHandler(new MauiContext(mauiApp.Services));
            return (Window)((IApplication)app).CreateWindow(null);
        });
    }

    sealed class AppHandler(IMauiContext context) : IElementHandler
    {
        public object? PlatformView => null;
        public IElement? VirtualView { get; private set; }
        public IMauiContext? MauiContext => context;
        public void SetMauiContext(IMauiContext mauiContext) { }
        public void SetVirtualView(IElement view) => VirtualView = view;
        public void UpdateValue(string property) { }
        public void Invoke(string command, object? args = null) { }
        public void DisconnectHandler() => VirtualView = null;
    }
}

/// <summary>
/// The UI thread's message loop. Posted work (await continuations, Dispatch, MainThread) runs on
/// it one item at a time; it counts pending work and running async void handlers so a driver can
/// wait until the app is idle.
/// </summary>
public sealed class UiLoop : SynchronizationContext
{
    readonly BlockingCollection<Action> queue = new();
    readonly Thread thread;
    int pending, operations;
    public List<Exception> Errors { get; } = new();

    public UiLoop()
    {
        thread = new Thread(Run) { IsBackground = true, Name = "UI" };
        thread.Start();
    }

    void Run()
    {
        SetSynchronizationContext(this);
        foreach (var work in queue.GetConsumingEnumerable())
        {
            try { work(); }
            catch (Exception e)
            {
                lock (Errors) Errors.Add(e);
                Console.WriteLine($"[Host] unhandled exception: {e}");
            }
            finally { Interlocked.Decrement(ref pending); }
        }
    }

    public bool IsOnLoop => Thread.CurrentThread == thread;
    public void Post(Action work) { Interlocked.Increment(ref pending); queue.Add(work); }
    public override void Post(SendOrPostCallback d, object? state) => Post(() => d(state));
    public override void Send(SendOrPostCallback d, object? state) => Invoke(() => d(state));
    public override SynchronizationContext CreateCopy() => this;
    public override void OperationStarted() => Interlocked.Increment(ref operations);
    public override void OperationCompleted() => Interlocked.Decrement(ref operations);

    /// <summary>Runs f on the UI thread and returns its result (exceptions go to the caller).</summary>
    public T Invoke<T>(Func<T> f)
    {
        if (IsOnLoop) return f();
        var done = new TaskCompletionSource<T>();
        Post(() => { try { done.SetResult(f()); } catch (Exception e) { done.SetException(e); } });
        return done.Task.GetAwaiter().GetResult();
    }

    public void Invoke(Action a) => Invoke(() => { a(); return 0; });

    /// <summary>
    /// Waits until no work is queued and no async handler is running, or until nothing has been
    /// queued for half a second while waitsForPerson holds (a handler awaiting an open dialog);
    /// false on time-out.
    /// </summary>
    public bool Settle(int maxMs = 10000, Func<bool>? waitsForPerson = null)
    {
        var end = Environment.TickCount64 + maxMs;
        for (int quiet = 0; Environment.TickCount64 < end; Thread.Sleep(20))
            if (Volatile.Read(ref pending) != 0) quiet = 0;
            else if (Volatile.Read(ref operations) == 0 ? ++quiet >= 3 : ++quiet >= 25 && waitsForPerson?.Invoke() == true) return true;
        return false;
    }
}

sealed class LoopDispatcher(UiLoop loop) : IDispatcher, IDispatcherProvider
{
    public IDispatcher GetForCurrentThread() => this;
    public bool IsDispatchRequired => !loop.IsOnLoop;
    public bool Dispatch(Action action) { loop.Post(action); return true; }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        loop.OperationStarted();
        Task.Delay(delay).ContinueWith(_ => { loop.Post(action); loop.OperationCompleted(); });
        return true;
    }

    public IDispatcherTimer CreateTimer() => new LoopTimer(loop);

    sealed class LoopTimer(UiLoop loop) : IDispatcherTimer
    {
        Timer? timer;
        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler? Tick;
        public void Stop() { timer?.Dispose(); timer = null; }

        public void Start()
        {
            Stop();
            timer = new Timer(_ => loop.Post(() =>
            {
                if (!IsRepeating) Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        }
    }
}

/// <summary>Preferences kept in memory for the life of the process.</summary>
public sealed class MemoryPreferences : IPreferences
{
    readonly ConcurrentDictionary<(string?, string), object?> values = new();
    public bool ContainsKey(string key, string? sharedName = null) => values.ContainsKey((sharedName, key));
    public void Remove(string key, string? sharedName = null) => values.TryRemove((sharedName, key), out _);
    public void Clear(string? sharedName = null) { foreach (var k in values.Keys.Where(k => k.Item1 == sharedName)) values.TryRemove(k, out _); }
    public void Set<T>(string key, T value, string? sharedName = null) => values[(sharedName, key)] = value;
    public T Get<T>(string key, T defaultValue, string? sharedName = null) =>
        values.TryGetValue((sharedName, key), out var v) && v is T t ? t : defaultValue;
}

/// <summary>Reports this machine's network state: Internet while a network interface other than loopback is up.</summary>
sealed class MachineConnectivity : IConnectivity
{
    static IEnumerable<NetworkInterface> Up => NetworkInterface.GetAllNetworkInterfaces()
        .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);

    public NetworkAccess NetworkAccess => Up.Any() ? NetworkAccess.Internet : NetworkAccess.Local;

    public IEnumerable<ConnectionProfile> ConnectionProfiles => Up.Select(n => n.NetworkInterfaceType switch
    {
        NetworkInterfaceType.Wireless80211 => ConnectionProfile.WiFi,
        NetworkInterfaceType.Ethernet => ConnectionProfile.Ethernet,
        _ => ConnectionProfile.Unknown,
    }).Distinct().ToList();

    public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged { add { } remove { } }
}
