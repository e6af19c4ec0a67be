/*
 * Builds a calendar header with backward and forward tool buttons on the sides and a
 * subtitle-and-title stack between them, styled and wired from a CalendarHeaderViewModel. Update
 * copies texts, colors, fonts, icons and commands from the view model and its calendar's
 * ActualAppearance. Update runs only when the binding context changes, so appearance edits made
 * later do not reach the header through this class. Navigation and view switching go through the
 * view model's commands, while the subtitle uses a Clicked handler that sends the calendar
 * straight to the decade view.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors.Internal {
    class CalendarHeaderView : DXDockLayout {
        readonly DXButton forwardButton;
        readonly DXButton backwardButton;
        readonly DXButton titleButton;
        readonly DXButton subtitleButton;

        /// <summary>
        /// Runs the editors' handler registration once, before the first header is created or any
        /// static member is used.
        /// </summary>
        static CalendarHeaderView() {
            EditorsHandlersRegistrar.Init();
        }

        public CalendarHeaderView() {
            forwardButton = new DXButton {
                ButtonType = DXButtonType.ToolButton,
                VerticalOptions = LayoutOptions.End
            };
            backwardButton = new DXButton {
                ButtonType = DXButtonType.ToolButton,
                VerticalOptions = LayoutOptions.End
            };
            titleButton = new DXButton() {
                ButtonType = DXButtonType.ToolButton,
                Padding = new Thickness(24, 0),
            };
            subtitleButton = new DXButton() {
                ButtonType = DXButtonType.ToolButton,
                Padding = new Thickness(24, 0),
            };
            // The subtitle is added before the title, so it comes first in the stack.
            DXStackLayout labelsLayout = new DXStackLayout() {
                VerticalOptions = LayoutOptions.Center,
            };
            labelsLayout.Children.Add(subtitleButton);
            labelsLayout.Children.Add(titleButton);

            SetDock(backwardButton, Dock.Left);
            SetDock(forwardButton, Dock.Right);
            SetDock(labelsLayout, Dock.Top);
            Children.Add(forwardButton);
            Children.Add(backwardButton);
            Children.Add(labelsLayout);
            subtitleButton.Clicked += (s, e) => OnSubtitleClicked();
            Padding = new Thickness(0, 12);
        }

        /// <summary>
        /// Refreshes all header content each time a new context arrives.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            Update();
        }

        void Update() {
            // Any other binding context, including null, leaves the buttons as they are.
            if(BindingContext is CalendarHeaderViewModel viewModel) {
                DXCalendar calendar = viewModel.Calendar;
                BackgroundColor = calendar.ActualAppearance.HeaderBackgroundColor;
                titleButton.Content = viewModel.TitleText;
                subtitleButton.Content = viewModel.SubtitleText;
                titleButton.TextColor = calendar.ActualAppearance.HeaderTitleTextColor;
                // The disabled text color equals the enabled one and the disabled background is
                // transparent, so a disabled title button looks unchanged.
                titleButton.DisabledTextColor = calendar.ActualAppearance.HeaderTitleTextColor;
                titleButton.DisabledBackgroundColor = Colors.Transparent;
                subtitleButton.TextColor = calendar.ActualAppearance.HeaderSubtitleTextColor;
                titleButton.FontFamily = calendar.ActualAppearance.HeaderTitleFontFamily;
                subtitleButton.FontFamily = calendar.ActualAppearance.HeaderSubtitleFontFamily;
                titleButton.FontSize = calendar.ActualAppearance.HeaderTitleFontSize;
                subtitleButton.FontSize = calendar.ActualAppearance.HeaderSubtitleFontSize;
                titleButton.FontAttributes = calendar.ActualAppearance.HeaderTitleFontAttributes;
                subtitleButton.FontAttributes = calendar.ActualAppearance.HeaderSubtitleFontAttributes;
                // Subtitle visibility follows the calendar's ShowHeaderSubtitle flag at each
                // update.
                subtitleButton.IsVisible = calendar.ShowHeaderSubtitle;
                backwardButton.PressedBackgroundColor = calendar.ActualAppearance.PressedItemColor;
                forwardButton.PressedBackgroundColor = calendar.ActualAppearance.PressedItemColor;
                titleButton.PressedBackgroundColor = calendar.ActualAppearance.PressedItemColor;
                subtitleButton.PressedBackgroundColor = calendar.ActualAppearance.PressedItemColor;

                // The subtitle gets no command; its clicks go to OnSubtitleClicked.
                backwardButton.Command = viewModel.NavigateBackwardCommand;
                forwardButton.Command = viewModel.NavigateForwardCommand;
                titleButton.Command = viewModel.SwitchViewCommand;

                backwardButton.Icon = viewModel.BackwardIcon;
                forwardButton.Icon = viewModel.ForwardIcon;
                backwardButton.IconColor = viewModel.BackwardIconColor;
                forwardButton.IconColor = viewModel.ForwardIconColor;
            }
        }

        void OnSubtitleClicked() {
            if (BindingContext is CalendarHeaderViewModel viewModel) {
                // Skips the assignment when the decade view is already active.
                if (viewModel.Calendar.ActiveViewType != DXCalendarViewType.Decade) {
                    viewModel.Calendar.ActiveViewType = DXCalendarViewType.Decade;
                }
            }
        }
    }
}
