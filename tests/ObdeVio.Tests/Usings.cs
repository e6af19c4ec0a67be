global using Xunit;

// The app keeps its session in static state (AppConstants, Application.Current): one app at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
