/*
 * Writes a banner with the local time to the debug output each time a MainPage is constructed.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using ObdeVio.Models;
using Microsoft.Maui.Storage;
using Microsoft.Maui;


namespace ObdeVio.Views
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            // Force immediate console output
            System.Diagnostics.Debug.WriteLine("[MAIN] ===============================================");
            System.Diagnostics.Debug.WriteLine("[MAIN] MainPage CONSTRUCTOR CALLED!");
            // The format gives 24-hour local time with milliseconds, such as 14:05:09.123, so
            // construction can be timed against other debug lines.
            System.Diagnostics.Debug.WriteLine("[MAIN] Time: " + DateTime.Now.ToString("HH:mm:ss.fff"));
            System.Diagnostics.Debug.WriteLine("[MAIN] ===============================================");
        }
    }
}
