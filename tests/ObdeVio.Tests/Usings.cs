global using Microsoft.Maui.Storage;
global using Microsoft.Maui.ApplicationModel;
global using Microsoft.Maui.Controls;
global using System;
global using System.Collections.Generic;
global using System.IO;
global using System.Linq;
global using System.Threading.Tasks;
global using Xunit;

// The app keeps its session in static state (AppConstants, Application.Current): one app at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
