/*
 * Nests a private sealed partial PageHelper class inside MainPage; it has only an empty
 * constructor here and holds no state.
 */
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Dispatching;

namespace ObdeVio.Views
{
	public partial class MainPage : ContentPage
	{
		private sealed partial class PageHelper
		{
			/// <summary>
			/// Takes no arguments and does no setup.
			/// </summary>
			public PageHelper()
			{
			}
		}
	}
}
