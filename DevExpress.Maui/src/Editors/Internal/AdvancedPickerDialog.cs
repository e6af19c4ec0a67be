/*
 * Wraps a picker view in a DXPopup with a two-row layout: the picker fills the top row and a
 * button area sits below it. That area is either three built-in OK, Cancel and Clear buttons or
 * content from the owner DateEdit's PickerButtonAreaTemplate. Style and placement properties are
 * stored in fields and pushed to the popup or the buttons through matching Update methods.
 * Button-related setters only store their value until UpdateFooterContent has built the buttons.
 * Popup open and close events are re-raised unchanged, and three commands raise OkClicked,
 * CancelClicked and ClearClicked with the dialog as sender, whichever button area is shown.
 */
using System;
using System.ComponentModel;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

using DXStackLayout = DevExpress.Maui.Core.DXStackLayout;
using DXPopup = DevExpress.Maui.Controls.DXPopup;
using PopupHorizontalAlignment = DevExpress.Maui.Controls.PopupHorizontalAlignment;
using PopupVerticalAlignment = DevExpress.Maui.Controls.PopupVerticalAlignment;

namespace DevExpress.Maui.Editors.Internal {
	public abstract class AdvancedPickerDialog<TPicker> where TPicker : View {
		/// <summary>
		/// Created in the constructor before any property is set, because the alignment, margin,
		/// scrim and animation setters write straight to it.
		/// </summary>
		DXPopup popup;
		DXDockLayout buttonsLayout;
		DXButton okButton;
		DXButton cancelButton;
		DXButton clearButton;
		/// <summary>
		/// Null until UpdateFooterContent runs, and replaced by a new Grid on each call.
		/// </summary>
		Grid mainLayout;
		Color backgroundColor;
		PopupHorizontalAlignment horizontalAlignment;
		PopupVerticalAlignment verticalAlignment;
		Thickness margin;
		Color scrimColor;
		bool allowScrim;
		TimeSpan animationDuration;
		Color buttonBackgroundColor;
		Color buttonTextColor;
		bool fontAutoScalingEnabled = true;
		Color buttonPressedBackgroundColor;
		bool isClearButtonVisible;
		bool isClearButtonEnabled = true;

		/// <summary>
		/// Created once in the constructor and shared by the built-in buttons and the template view
		/// model, so either button area raises the same events.
		/// </summary>
		Command okCommand;
		Command cancelCommand;
		Command clearCommand;
		public Color BackgroundColor {
			get => backgroundColor;
			set {
				if (backgroundColor == value) {
					return;
				}
				backgroundColor = value;

				// Before UpdateFooterContent the value is only stored; UpdateFooterContent then
				// applies it to the new grid.
				if (mainLayout == null) {
					return;
				}

				UpdateBackgroundColor();
			}
		}
		public PopupHorizontalAlignment HorizontalAlignment {
			get => horizontalAlignment;
			set {
				if (horizontalAlignment == value) {
					return;
				}
				horizontalAlignment = value;
				UpdateHorizontalAlignment();
			}
		}
		public PopupVerticalAlignment VerticalAlignment {
			get => verticalAlignment;
			set {
				if (verticalAlignment == value) {
					return;
				}
				verticalAlignment = value;
				UpdateVerticalAlignment();
			}
		}
		public Thickness Margin {
			get => margin;
			set {
				if (margin == value) {
					return;
				}
				margin = value;
				UpdateMargin();
			}
		}
		public Color ScrimColor {
			get => scrimColor;
			set {
				if (scrimColor == value) {
					return;
				}
				scrimColor = value;
				UpdateScrimColor();
			}
		}
		public bool AllowScrim {
			get => allowScrim;
			set {
				if (allowScrim == value) {
					return;
				}
				allowScrim = value;
				UpdateAllowScrim();
			}
		}
		public TimeSpan AnimationDuration {
			get => animationDuration;
			set {
				if (animationDuration == value) {
					return;
				}
				animationDuration = value;
				UpdateAnimationDuration();
			}
		}
		public Color ButtonBackgroundColor {
			get => buttonBackgroundColor;
			set {
				if (buttonBackgroundColor == value) {
					return;
				}
				buttonBackgroundColor = value;

				// The buttons exist only after UpdateFooterContent has built the default button
				// area, and are null when a template is used. In that case the value is just kept
				// and used for buttons made by a later call.
				if(okButton == null || cancelButton == null || clearButton == null) {
					return;
				}

				UpdateButtonBackground();
			}
		}
		public Color ButtonTextColor {
			get => buttonTextColor;
			set {
				if (buttonTextColor == value) {
					return;
				}
				buttonTextColor = value;

				if (okButton == null || cancelButton == null || clearButton == null) {
					return;
				}

				UpdateButtonTextColor();
			}
		}
		public bool FontAutoScalingEnabled {
			get => fontAutoScalingEnabled;
			set {
				if (fontAutoScalingEnabled == value) {
					return;
				}
				fontAutoScalingEnabled = value;

				if (okButton == null || cancelButton == null || clearButton == null) {
					return;
				}

				UpdateFontAutoScalingEnabled();
			}
		}
		public Color ButtonPressedBackgroundColor {
			get => buttonPressedBackgroundColor;
			set {
				if (buttonPressedBackgroundColor == value) {
					return;
				}
				buttonPressedBackgroundColor = value;

				if (okButton == null || cancelButton == null || clearButton == null) {
					return;
				}

				UpdateButtonPressedBackgroundColor();
			}
		}
		public bool IsClearButtonVisible {
			get => isClearButtonVisible;
			set {
				if (isClearButtonVisible == value) {
					return;
				}
				isClearButtonVisible = value;

				// Without built-in buttons the value is stored, and the next UpdateFooterContent
				// uses it as the Clear button's initial IsVisible.
				if (clearButton == null) {
					return;
				}

				UpdateIsClearButtonVisible();
			}
		}
		public bool IsClearButtonEnabled {
			get => isClearButtonEnabled;
			set {
				if (isClearButtonEnabled == value) {
					return;
				}
				isClearButtonEnabled = value;
				if (clearButton == null) {
					return;
				}

				UpdateIsClearButtonEnabled();
			}
		}

		/// <summary>
		/// Reads and writes the popup directly, so it works before UpdateFooterContent, though this
		/// class does not set popup.Content until then.
		/// </summary>
		public bool IsOpen {
			get => popup.IsOpen;
			set => popup.IsOpen = value;
		}
		public TPicker Picker { get; }

		internal View Popup => popup;
		public event CancelEventHandler Opening;
		public event EventHandler Opened;
		public event CancelEventHandler Closing;
		public event EventHandler Closed;
		public event EventHandler OkClicked;
		public event EventHandler CancelClicked;
		public event EventHandler ClearClicked;
		/// <summary>
		/// The popup must be assigned before the property assignments below, because their setters
		/// call Update methods that dereference it. Margin = 16 converts implicitly to a uniform
		/// Thickness of 16 on every side.
		/// </summary>
		protected AdvancedPickerDialog(TPicker popupContent) {
			popup = new DXPopup();
			Picker = popupContent;
			Picker.Parent = popup;
			VerticalAlignment = PopupVerticalAlignment.Center;
			HorizontalAlignment = PopupHorizontalAlignment.Center;
			AnimationDuration = TimeSpan.FromMilliseconds(300);
			Margin = 16;
			AllowScrim = true;
			// The handlers pass on the popup's own sender and event args. A subscriber sees the
			// popup as sender, and any Cancel it sets is on the popup's CancelEventArgs instance.
			popup.Opening += OnOpening;
			popup.Opened += OnOpened;
			popup.Closing += OnClosing;
			popup.Closed += OnClosed;

			okCommand = new Command(() => {
				OkClicked?.Invoke(this, EventArgs.Empty);
			});
			cancelCommand = new Command(() => {
				CancelClicked?.Invoke(this, EventArgs.Empty);
			});
			clearCommand = new Command(() => {
				ClearClicked?.Invoke(this, EventArgs.Empty);
			});
		}

		/// <summary>
		/// Call before showing the dialog. Each call builds a fresh grid, replaces the previous
		/// button references and sets the grid as the popup content.
		/// </summary>
		public void UpdateFooterContent(DateEdit owner) {
			// Row 0 takes all remaining height for the picker, and row 1 sizes to the button area.
			var rowDefinitions = new RowDefinitionCollection() { 
				new RowDefinition() { Height=GridLength.Star},
				new RowDefinition() { Height = GridLength.Auto},
			};
			mainLayout = new Grid() { RowDefinitions = rowDefinitions };
			mainLayout.BackgroundColor = backgroundColor;
			mainLayout.Children.Add(Picker);
			if (owner.PickerButtonAreaTemplate == null) {
				// The horizontal margins leave 24 units at the outer edges of Clear and OK and 8
				// between Cancel and OK, and all three buttons have 16 at the bottom. Background,
				// text color and Clear visibility come from the stored fields here. Pressed color,
				// font scaling and the Clear enabled state are applied by the calls after
				// construction.
				okButton = new DXButton() { FontAttributes=FontAttributes.Bold, BackgroundColor=buttonBackgroundColor, TextColor=buttonTextColor, PressedTextColor=buttonTextColor, FontSize=14, ButtonType=DXButtonType.Accent, Margin=new Thickness(8, 0, 24, 16), Padding= new Thickness(10), VerticalOptions = LayoutOptions.End };
				cancelButton = new DXButton() { FontAttributes=FontAttributes.Bold, BackgroundColor=buttonBackgroundColor, TextColor=buttonTextColor, PressedTextColor=buttonTextColor, FontSize=14, ButtonType=DXButtonType.Accent, Margin=new Thickness(0, 0, 0, 16), Padding= new Thickness(10), VerticalOptions = LayoutOptions.End };
				clearButton = new DXButton() { FontAttributes=FontAttributes.Bold, BackgroundColor=buttonBackgroundColor, TextColor=buttonTextColor, PressedTextColor=buttonTextColor, FontSize=14, ButtonType=DXButtonType.Accent, Margin=new Thickness(24, 0, 8,16), Padding= new Thickness(10), IsVisible = IsClearButtonVisible, VerticalOptions = LayoutOptions.End};
				var acceptedCanceledView = new DXStackLayout() { Orientation=Microsoft.Maui.Controls.StackOrientation.Horizontal, Children= { cancelButton, okButton}, HorizontalOptions = LayoutOptions.End };
				// Clear docks left and the Cancel/OK stack docks right; StretchLastItem false
				// keeps the stack from being stretched over the leftover width.
				buttonsLayout = new DXDockLayout() { StretchLastItem = false, Children = { clearButton, acceptedCanceledView} };
				DXDockLayout.SetDock(clearButton, Dock.Left);
				DXDockLayout.SetDock(acceptedCanceledView, Dock.Right);
				Grid.SetRow(buttonsLayout, 1);
				mainLayout.Children.Add(buttonsLayout);
				okButton.Content = EditorLocalizer.GetString(EditorStringId.DateEdit_Picker_OK);
				cancelButton.Content = EditorLocalizer.GetString(EditorStringId.DateEdit_Picker_CANCEL);
				clearButton.Content = EditorLocalizer.GetString(EditorStringId.DateEdit_Picker_CLEAR);
				okButton.Command = okCommand;
				cancelButton.Command = cancelCommand;
				clearButton.Command = clearCommand;

				UpdateButtonPressedBackgroundColor();
				UpdateFontAutoScalingEnabled();
				UpdateIsClearButtonEnabled();
			}
			else {
				// Clearing the references makes the button setters only store their values,
				// instead of styling buttons from an earlier call that are no longer shown.
				okButton = null;
				cancelButton = null;
				clearButton = null;
				buttonsLayout = null;

				var content = owner.PickerButtonAreaTemplate.CreateContent();
				// The view model carries the same three commands, so template buttons bound to it
				// raise the same Clicked events as the built-in ones.
				var viewModel = new DateEditPickerButtonAreaViewModel(okCommand, cancelCommand, clearCommand, owner);
				if (content is not VisualElement bindedView) {
					return;
				}
				Grid.SetRow(bindedView, 1);
				mainLayout.Children.Add(bindedView);
				bindedView.BindingContext = viewModel;
			}

			popup.Content = mainLayout;
		}

		void OnOpening(object sender, CancelEventArgs e) {
			Opening?.Invoke(sender, e);
		}

		void OnOpened(object sender, EventArgs e) {
			Opened?.Invoke(sender, e);
		}

		void OnClosing(object sender, CancelEventArgs e) {
			Closing?.Invoke(sender, e);
		}

		void OnClosed(object sender, EventArgs e) {
			Closed?.Invoke(sender, e);
		}

		void UpdateFontAutoScalingEnabled() {
			okButton.FontAutoScalingEnabled = fontAutoScalingEnabled;
			cancelButton.FontAutoScalingEnabled = fontAutoScalingEnabled;
			clearButton.FontAutoScalingEnabled = fontAutoScalingEnabled;
		}

		/// <summary>
		/// Besides the grid, this sets the popup's own background. It runs only from the setter
		/// once mainLayout exists.
		/// </summary>
		void UpdateBackgroundColor() {
			mainLayout.BackgroundColor = BackgroundColor;
			Popup.BackgroundColor = BackgroundColor;
		}
		void UpdateButtonBackground() {
			okButton.BackgroundColor = ButtonBackgroundColor;
			cancelButton.BackgroundColor = ButtonBackgroundColor;
			clearButton.BackgroundColor = ButtonBackgroundColor;
		}
		/// <summary>
		/// The pressed text color is kept equal to the normal text color, so the label keeps its
		/// color while a button is held.
		/// </summary>
		void UpdateButtonTextColor() {
			okButton.TextColor = ButtonTextColor;
			cancelButton.TextColor = ButtonTextColor;
			clearButton.TextColor = ButtonTextColor;
			okButton.PressedTextColor = ButtonTextColor;
			cancelButton.PressedTextColor = ButtonTextColor;
			clearButton.PressedTextColor = ButtonTextColor;
		}
		void UpdateButtonPressedBackgroundColor() {
			// Transparent is treated as no override: null is assigned instead of a transparent
			// color.
			if (ButtonPressedBackgroundColor == Colors.Transparent) {
				okButton.PressedBackgroundColor = null;
				cancelButton.PressedBackgroundColor = null;
				clearButton.PressedBackgroundColor = null;
			}
			else {
				okButton.PressedBackgroundColor = ButtonPressedBackgroundColor;
				cancelButton.PressedBackgroundColor = ButtonPressedBackgroundColor;
				clearButton.PressedBackgroundColor = ButtonPressedBackgroundColor;
			}
		} 
		void UpdateIsClearButtonVisible() {
			clearButton.IsVisible = IsClearButtonVisible;
		}
		void UpdateIsClearButtonEnabled() {
			clearButton.IsEnabled = IsClearButtonEnabled;
		}
		/// <summary>
		/// These popup setters apply at once with no null check, since the popup is created in the
		/// constructor.
		/// </summary>
		void UpdateHorizontalAlignment() {
			popup.HorizontalAlignment = HorizontalAlignment;
		}
		void UpdateVerticalAlignment() {
			popup.VerticalAlignment = VerticalAlignment;
		}
		void UpdateMargin() {
			popup.Margin = Margin;
		}
		void UpdateScrimColor() {
			popup.ScrimColor = ScrimColor;
		}
		void UpdateAllowScrim() {
			popup.AllowScrim = AllowScrim;
		}
		void UpdateAnimationDuration() {
			popup.AnimationDuration = AnimationDuration;
		}
	}
}
