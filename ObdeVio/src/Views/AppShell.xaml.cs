namespace ObdeVio.Views;

/// <summary>The app's shell: its tabs (0 home, 1 e-shop, 2 card, 3 flyers, 4 more, 5 basket).</summary>
public partial class AppShell : Shell
{
    TaskCompletionSource<bool> _initCompletionSource = new TaskCompletionSource<bool>();

    /// <summary>Completes when the shell's start is done; the home page waits for it.</summary>
    public Task InitCompletion => _initCompletionSource.Task;

    /// <summary>When the shell last loaded its data; the app reloads it two hours later.</summary>
    public DateTime lastUpdated;

    public AppShell()
    {
        InitializeComponent();
        Init();
    }

    public void Init()
    {
        if (_initCompletionSource.Task.IsCompleted)
            _initCompletionSource = new TaskCompletionSource<bool>();
        lastUpdated = DateTime.Now;
        _initCompletionSource.TrySetResult(true);
    }

    public void SwitchtoTab(int index)
    {
        if (index >= 0 && index < Tabs.Items.Count)
            CurrentItem = Tabs.Items[index];
    }
}
