/*
 * Connects a MAUI ChipGroup, or a subclass T, to the native Android chip group. Setup creates a
 * view provider and subscribes to its ViewChanged event. ConnectHandler connects that provider,
 * attaches it to the native view and applies all properties. The appearance, spacing and padding
 * setters are reached through UpdateValue by property name.
 */
using System;
using System.Reflection;
using Android.Content;
using Android.Views;
using DevExpress.Android.Editors;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
	public class ChipGroupHandler<T> : DXViewHandler<T, DevExpress.Android.Editors.ChipGroup> where T : ChipGroup {
		/// <summary>
		/// Created in Setup, so it exists before ConnectHandler connects it and attaches it to the
		/// native view.
		/// </summary>
		internal CGViewProvider<T> viewProvider;
		protected virtual ChipGroupActualAppearance ActualAppearance {
			get {
				return VirtualView.ActualAppearance;
			}
		}
		protected override void ConnectHandler(DevExpress.Android.Editors.ChipGroup platformView) {
			base.ConnectHandler(platformView);
			viewProvider.Connect();
			// The provider is reassigned only if it differs, which avoids resetting a native view
			// that already uses it.
			if(!ReferenceEquals(PlatformView.Provider, viewProvider)) {
				PlatformView.Provider = viewProvider;
			}
			AssignProperties();
		}
		protected override void DisconnectHandler(DevExpress.Android.Editors.ChipGroup platformView) {
			base.DisconnectHandler(platformView);
			viewProvider.Disconnect();
		}
		protected override DevExpress.Android.Editors.ChipGroup CreateNativeView() {
			// The layout action holds the MAUI element, so native layout changes can be reported
			// back as size changes.
			IChipGroupAction chipGroupAction = new ChipGroupActionImplementation(VirtualView);
			return new DevExpress.Android.Editors.ChipGroup(this.Context) {
				ChipGroupAction = chipGroupAction,
			};
		}
		protected override void Setup(DevExpress.Android.Editors.ChipGroup platformView) {
			base.Setup(platformView);
			this.viewProvider = CreateViewProvider(Context);
			viewProvider.ViewChanged += OnViewProviderViewChanged;
		}
		protected override void UpdateAll() {
			base.UpdateAll();
			AssignProperties();
		}
		internal virtual CGViewProvider<T> CreateViewProvider(Context context) {
			return new CGViewProvider<T>(this, context);
		}
		/// <summary>
		/// Any change in the provider's views marks the native items for refresh.
		/// </summary>
		void OnViewProviderViewChanged(object? sender, EventArgs e) {
			if(IsPlatformViewDisposed()) {
				return;
			}
			PlatformView?.SetItemsNeedUpdate();
		}
		public override void UpdateValue(string propertyName) {
			if(IsPlatformViewDisposed()) {
				return;
			}
			switch(propertyName) {
				case nameof(ChipGroup.BackgroundColor):
					AssignBackgroundColor();
					break;
				case nameof(ChipGroup.IsMultiline):
					AssignLayoutMode();
					break;
				case nameof(ChipGroup.Padding):
					AssignPadding();
					break;
				case nameof(ChipGroup.HorizontalSpacing):
					AssignHorizontalSpacing();
					break;
				case nameof(ChipGroup.VerticalSpacing):
					AssignVerticalSpacing();
					break;
				case nameof(ChipGroup.IsScrollBarVisible):
					AssignScrollBarVisible();
					break;
				// IsEnabled is consumed here without action, so the base handler never processes
				// it for this control.
				case nameof(ChipGroup.IsEnabled):
					break;
				default:
					base.UpdateValue(propertyName);
					break;
			}
		}
		/// <summary>
		/// Uses reflection to call UpdateValue once for each public instance property name of T.
		/// Names without a matching case fall through to the base handler, so every declared
		/// property gets a chance to apply.
		/// </summary>
		void AssignProperties() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			var properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
			foreach(var property in properties) {
				UpdateValue(property.Name);
			}
		}
		void AssignBackgroundColor() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			PlatformView.SetBackgroundColor(ActualAppearance.BackgroundColor.ToAndroidColor());
		}
		void AssignVerticalSpacing() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			// Spacing and padding are converted from device-independent units to whole pixels with
			// ContextUtils.DXToPixels.
			PlatformView.VerticalItemSpacing = (int)ContextUtils.DXToPixels(Context, ActualAppearance.VerticalSpacing);
		}
		void AssignHorizontalSpacing() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			PlatformView.HorizontalItemSpacing = (int)ContextUtils.DXToPixels(Context, ActualAppearance.HorizontalSpacing);
		}
		void AssignPadding() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			var padding = ActualAppearance.Padding;
			PlatformView.SetPadding((int)ContextUtils.DXToPixels(Context, padding.Left), (int)ContextUtils.DXToPixels(Context, padding.Top), (int)ContextUtils.DXToPixels(Context, padding.Right), (int)ContextUtils.DXToPixels(Context, padding.Bottom));
		}
		void AssignLayoutMode() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			PlatformView.Multiline = ActualAppearance.IsMultiline;
		}
		void AssignScrollBarVisible() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			// Unlike the other setters, this reads the element directly instead of
			// ActualAppearance.
			PlatformView.ScrollBarVisible = (VirtualView as ChipGroup)!.IsScrollBarVisible;
		}
	}
}
