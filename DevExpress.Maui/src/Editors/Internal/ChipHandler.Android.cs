/*
 * Keeps a native Android chip view in step with a MAUI Chip element. CreateNativeView builds the
 * native chip around an action object that wraps the element. ConnectHandler subscribes to icon
 * changes and pushes every property once, and UpdateValue then routes each changed property name
 * to a matching Assign method. Each Assign method returns early once the native view is disposed,
 * reads sizes and colors from the element's actual appearance, converts units to pixels and colors
 * to Android integers, and writes them to the native chip. Icons load asynchronously behind
 * per-icon version counters, and templated content is watched so measure changes reach the
 * element's size notification.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using DevExpress.Android.Editors;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.Editors.Handlers.Internal;
using DevExpress.Maui.Editors.Handlers.Internal.Chip;
using AndroidChip = DevExpress.Android.Editors.Chip;
using M_Content = Microsoft.Maui;
using M_Controls = Microsoft.Maui.Controls;
namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// Handler that pairs the MAUI Chip with the native chip and owns the event subscriptions
    /// between them.
    /// </summary>
    public class ChipHandler : DXViewHandler<Chip, AndroidChip> {
        /// <summary>
        /// Native typeface and text size saved the first time a non-default font is applied. A text
        /// size of zero means nothing has been saved yet. AssignFontSettings uses these to restore
        /// the native look when the font returns to Default.
        /// </summary>
        Typeface defaultLabelTypeface;
        float defaultLabelTextSize;
        /// <summary>
        /// Passed to DispatchLockedActionIfNotLocked in OnContentMeasureInvalidated, which posts
        /// the size notification for content measure changes.
        /// </summary>
        Locker locker_OnContentMeasureInvalidated = new Locker();
        /// <summary>
        /// MAUI element behind the current templated content, kept so its MeasureInvalidated
        /// handler can be removed when the content is replaced or the handler disconnects. It is
        /// null when there is no template.
        /// </summary>
        M_Controls.VisualElement content;
        /// <summary>
        /// Load counters for the chip icon, check icon and remove icon. Each Assign*Icon call bumps
        /// its counter, and an async load applies its result only if the counter still matches.
        /// Example: AssignIcon runs twice and takes versions 1 and 2. If load 1 finishes after load
        /// 2, its check sees 1 != 2 and the result is dropped.
        /// </summary>
        int iconLoadVersion;
        int checkIconLoadVersion;
        int removeIconLoadVersion;
        /// <summary>
        /// Element's appearance cast to the chip-specific type. Sizes, colors, padding and fonts
        /// are read from here rather than from the element's own properties.
        /// </summary>
        ChipActualAppearance ActualAppearance { get => (ChipActualAppearance)Element.ActualAppearance; }
        protected override AndroidChip CreateNativeView()  {
            // The action object is created from the element, so the native chip can call back into
            // this Chip.
            var action = new ChipActionImplementation(Element);
            return new AndroidChip(Context) { ChipAction = action, };
        }
        protected override void ConnectHandler(AndroidChip nativeView)  {
            base.ConnectHandler(nativeView);
            Element.IconPropertyChanged += OnIconPropertyChanged;
            // Runs after the icon event is hooked, so all native properties start in sync with the
            // element.
            AssignProperties();
        }
        protected override void DisconnectHandler(AndroidChip nativeView)  {
            base.DisconnectHandler(nativeView);
            Element.IconPropertyChanged -= OnIconPropertyChanged;
            // Stops the templated content from calling OnContentMeasureInvalidated on this handler
            // after it has disconnected.
            if (content != null) {
                content.MeasureInvalidated -= OnContentMeasureInvalidated;
                content = null;
            }
        }
        protected override void Setup(AndroidChip platformView)  {
            base.Setup(platformView);
            // Turns off clipping to padding and to bounds, so children of the native chip may draw
            // outside those areas.
            platformView.SetClipToPadding(false);
            platformView.SetClipChildren(false);
        }
        /// <summary>
        /// Icon source changes arrive through this event rather than UpdateValue. Each icon type
        /// reloads only its own image, and unknown types are ignored.
        /// </summary>
        void OnIconPropertyChanged(object sender, IconPropertyChangedEventArgs<Chip.IconType> e)  {
            switch (e.IconType) {
                case Chip.IconType.Icon:
                    AssignIcon();
                    break;
                case Chip.IconType.Check:
                    AssignCheckIcon();
                    break;
                case Chip.IconType.Remove:
                    AssignRemoveIcon();
                    break;
            }
        }
        /// <summary>
        /// Maps a changed property name to the one Assign method that refreshes it. Names that are
        /// not listed fall through to the base handler. Nothing happens once the native view is
        /// disposed.
        /// </summary>
        public override void UpdateValue(string property)  {
            if (IsPlatformViewDisposed())
                return;
            switch (property) {
                case nameof(Chip.Text):
                    AssignText();
                    break;
                case nameof(Chip.FontAttributes):
                case nameof(Chip.FontFamily):
                case nameof(Chip.FontSize):
                case nameof(Chip.FontAutoScalingEnabled):
                    AssignFontSettings();
                    break;
                case nameof(Chip.IsVisible):
                    UpdateVisibility();
                    break;
                case nameof(Chip.BackgroundColor):
                    AssignBackgroundColor();
                    break;
                case nameof(Chip.PressedBackgroundColor):
                    AssignPressedBackgroundColor();
                    break;
                case nameof(Chip.DisabledBackgroundColor):
                    AssignDisabledBackgroundColor();
                    break;
                case nameof(Chip.SelectedBackgroundColor):
                    AssignSelectedBackgroundColor();
                    break;
                case nameof(Chip.SelectedDisabledBackgroundColor):
                    AssignSelectedDisabledBackgroundColor();
                    break;
                case nameof(Chip.TextColor):
                    AssignTextColor();
                    break;
                case nameof(Chip.PressedTextColor):
                    AssignPressedTextColor();
                    break;
                case nameof(Chip.DisabledTextColor):
                    AssignDisabledTextColor();
                    break;
                case nameof(Chip.SelectedTextColor):
                    AssignSelectedTextColor();
                    break;
                case nameof(Chip.SelectedDisabledTextColor):
                    AssignSelectedDisabledTextColor();
                    break;
                case nameof(Chip.BorderColor):
                    AssignBorderColor();
                    break;
                case nameof(Chip.PressedBorderColor):
                    AssignPressedBorderColor();
                    break;
                case nameof(Chip.DisabledBorderColor):
                    AssignDisabledBorderColor();
                    break;
                case nameof(Chip.SelectedBorderColor):
                    AssignSelectedBorderColor();
                    break;
                case nameof(Chip.SelectedDisabledBorderColor):
                    AssignSelectedDisabledBorderColor();
                    break;
                case nameof(Chip.IconColor):
                    AssignIconColor();
                    break;
                case nameof(Chip.DisabledIconColor):
                    AssignDisabledIconColor();
                    break;
                case nameof(Chip.PressedIconColor):
                    AssignPressedIconColor();
                    break;
                case nameof(Chip.SelectedIconColor):
                    AssignSelectedIconColor();
                    break;
                case nameof(Chip.SelectedDisabledIconColor):
                    AssignSelectedDisabledIconColor();
                    break;
                case nameof(Chip.CheckIconColor):
                    AssignCheckIconColor();
                    break;
                case nameof(Chip.DisabledCheckIconColor):
                    AssignDisabledCheckIconColor();
                    break;
                case nameof(Chip.PressedCheckIconColor):
                    AssignPressedCheckIconColor();
                    break;
                case nameof(Chip.RemoveIconColor):
                    AssignRemoveIconColor();
                    break;
                case nameof(Chip.DisabledRemoveIconColor):
                    AssignDisabledRemoveIconColor();
                    break;
                case nameof(Chip.PressedRemoveIconColor):
                    AssignPressedRemoveIconColor();
                    break;
                case nameof(Chip.SelectedRemoveIconColor):
                    AssignSelectedRemoveIconColor();
                    break;
                case nameof(Chip.SelectedDisabledRemoveIconColor):
                    AssignSelectedDisabledRemoveIconColor();
                    break;
                case nameof(Chip.BorderThickness):
                    AssignBorderThickness();
                    break;
                case nameof(Chip.CornerRadius):
                    AssignCornerRadius();
                    break;
                case nameof(Chip.UseRippleEffect):
                    AssignUseRippleEffect();
                    break;
                case nameof(Chip.Padding):
                    AssignPadding();
                    break;
                // The template view is requested with the element's binding context, so a new
                // binding context rebuilds the content just as a new template does.
                case nameof(Chip.BindingContext):
                case nameof(Chip.ContentTemplate):
                    AssignContent();
                    break;
                case nameof(Chip.IconIndent):
                    AssignIconIndent();
                    break;
                case nameof(Chip.Icon):
                    AssignIcon();
                    break;
                case nameof(Chip.RemoveIcon):
                    AssignRemoveIcon();
                    break;
                case nameof(Chip.CheckIcon):
                    AssignCheckIcon();
                    break;
                case nameof(Chip.IsSelected):
                    AssignIsSelected();
                    break;
                case nameof(Chip.IsIconVisible):
                    AssignIsIconVisible();
                    break;
                case nameof(Chip.IsRemoveIconVisible):
                    AssignIsRemoveIconVisible();
                    break;
                case nameof(Chip.IsCheckIconVisible):
                    AssignIsCheckIconVisible();
                    break;
                case nameof(Chip.VerticalContentAlignment):
                    AssignVerticalContentAlignment();
                    break;
                case nameof(Chip.HorizontalContentAlignment):
                    AssignHorizontalContentAlignment();
                    break;
                case nameof(Chip.IconSize):
                    AssignIconSize();
                    break;
                case nameof(Chip.RoundedIcon):
                    AssignRoundedIcon();
                    break;
                case nameof(Chip.IsEnabled):
                    AssignIsEnabled();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }
        void AssignIconSize()  {
            if (IsPlatformViewDisposed()) return;
            // Width and height are converted from device-independent units to pixels and truncated
            // to integers before reaching the native view.
            Control.UpdateIconSize((int)ContextUtils.DXToPixels(Context, ActualAppearance.IconSize.Width), (int)ContextUtils.DXToPixels(Context, ActualAppearance.IconSize.Height));
        }
        void AssignRoundedIcon()  {
            if (IsPlatformViewDisposed()) return;
            Control.RoundedIcon = Element.RoundedIcon;
        }
        void AssignIsEnabled()  {
            if (IsPlatformViewDisposed()) return;
            // The enabled state is also copied to templated content, which the native enabled flag
            // does not reach.
            Control.Enabled = Element.IsEnabled;
            if (content != null)
                content.IsEnabled = Element.IsEnabled;
        }
        void AssignIconColor()  {
            if (IsPlatformViewDisposed()) return;
            // Icon colors go through ToAndroidIconColorDX, while text, background and border
            // colors use ToAndroidColor.
            Control.EnabledIconColor = (int)ActualAppearance.IconColor.ToAndroidIconColorDX();
        }
        void AssignSelectedIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.SelectedIconColor = (int)ActualAppearance.SelectedIconColor.ToAndroidIconColorDX();
        }
        void AssignPressedIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.PressedIconColor = (int)ActualAppearance.PressedIconColor.ToAndroidIconColorDX();
        }
        void AssignDisabledIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.DisabledIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
        }
        void AssignSelectedDisabledIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.SelectedDisabledIconColor = (int)ActualAppearance.SelectedDisabledIconColor.ToAndroidIconColorDX();
        }
        void AssignCheckIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.EnabledCheckIconColor = (int)ActualAppearance.CheckIconColor.ToAndroidIconColorDX();
        }
        void AssignDisabledCheckIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.DisabledCheckIconColor = (int)ActualAppearance.DisabledCheckIconColor.ToAndroidIconColorDX();
        }
        void AssignPressedCheckIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.PressedCheckIconColor = (int)ActualAppearance.PressedCheckIconColor.ToAndroidIconColorDX();
        }
        void AssignRemoveIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.EnabledCloseIconColor = (int)ActualAppearance.RemoveIconColor.ToAndroidIconColorDX();
        }
        void AssignDisabledRemoveIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.DisabledCloseIconColor = (int)ActualAppearance.DisabledRemoveIconColor.ToAndroidIconColorDX();
        }
        void AssignPressedRemoveIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.PressedCloseIconColor = (int)ActualAppearance.PressedRemoveIconColor.ToAndroidIconColorDX();
        }
        void AssignSelectedRemoveIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.SelectedCloseIconColor = (int)ActualAppearance.SelectedRemoveIconColor.ToAndroidIconColorDX();
        }
        void AssignSelectedDisabledRemoveIconColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.SelectedDisabledCloseIconColor = (int)ActualAppearance.SelectedDisabledRemoveIconColor.ToAndroidIconColorDX();
        }
        /// <summary>
        /// Sets no native visibility flag. It only asks the native view for a new layout pass.
        /// </summary>
        void UpdateVisibility()  {
            if (IsPlatformViewDisposed()) return;
            Control.RequestLayout();
        }
        protected override void UpdateAll()  {
            if (IsPlatformViewDisposed()) return;
            AssignProperties();
        }
        /// <summary>
        /// Pushes every property to the native chip, and is used on connect and by UpdateAll. The
        /// three icon loads start first, so their async results can land during the calls that
        /// follow. AssignIsIconVisible runs after AssignIcon, so a null icon stays hidden. Padding
        /// is set here and is then set again by the selection and visibility calls near the end.
        /// </summary>
        void AssignProperties()  {
            if (IsPlatformViewDisposed()) return;
            AssignText();
            AssignIcon();
            AssignRemoveIcon();
            AssignCheckIcon();
            AssignContent();
            AssignBackgroundColor();
            AssignPressedBackgroundColor();
            AssignDisabledBackgroundColor();
            AssignSelectedBackgroundColor();
            AssignSelectedDisabledBackgroundColor();
            AssignTextColor();
            AssignPressedTextColor();
            AssignDisabledTextColor();
            AssignSelectedTextColor();
            AssignSelectedDisabledTextColor();
            AssignIconColor();
            AssignPressedIconColor();
            AssignDisabledIconColor();
            AssignSelectedIconColor();
            AssignSelectedDisabledIconColor();
            AssignCheckIconColor();
            AssignDisabledCheckIconColor();
            AssignPressedCheckIconColor();
            AssignRemoveIconColor();
            AssignPressedRemoveIconColor();
            AssignDisabledRemoveIconColor();
            AssignSelectedRemoveIconColor();
            AssignSelectedDisabledRemoveIconColor();
            AssignBorderColor();
            AssignPressedBorderColor();
            AssignDisabledBorderColor();
            AssignSelectedBorderColor();
            AssignSelectedDisabledBorderColor();
            AssignCornerRadius();
            AssignBorderThickness();
            AssignPadding();
            AssignIconIndent();
            AssignFontSettings();
            AssignUseRippleEffect();
            AssignIsSelected();
            AssignIsIconVisible();
            AssignIsRemoveIconVisible();
            AssignIsCheckIconVisible();
            AssignVerticalContentAlignment();
            AssignHorizontalContentAlignment();
            AssignIconSize();
            AssignRoundedIcon();
            UpdateVisibility();
        }
        void AssignHorizontalContentAlignment()  {
            if (IsPlatformViewDisposed()) return;
            // Start becomes 2, End becomes 3, and any other value, such as Center, becomes 1. The
            // vertical mapping below uses the same numbers.
            Control.HorizontalContentAlignment = Element.HorizontalContentAlignment switch {
                M_Content.TextAlignment.Start => 2,
                M_Content.TextAlignment.End => 3,
                _ => 1,
            };
        }
        void AssignVerticalContentAlignment()  {
            if (IsPlatformViewDisposed()) return;
            Control.VerticalContentAlignment = Element.VerticalContentAlignment switch {
                M_Content.TextAlignment.Start => 2,
                M_Content.TextAlignment.End => 3,
                _ => 1,
            };
        }
        void AssignIsCheckIconVisible()  {
            if (IsPlatformViewDisposed()) return;
            Control.CheckedIconVisible = Element.IsCheckIconVisible;
            // Each check-icon, remove-icon, chip-icon visibility change and each selection change
            // sends the appearance padding to the native chip again.
            AssignPadding();
        }
        void AssignIsRemoveIconVisible()  {
            if (IsPlatformViewDisposed()) return;
            Control.CloseIconVisible = Element.IsRemoveIconVisible;
            AssignPadding();
        }
        void AssignIsIconVisible()  {
            if (IsPlatformViewDisposed()) return;
            // The chip icon is shown only when an icon exists and IsIconVisible is true. A null
            // Icon keeps it hidden whatever IsIconVisible says.
            Control.ChipIconVisible = Element.Icon is not null && Element.IsIconVisible;
            AssignPadding();
        }
        void AssignIsSelected()  {
            if (IsPlatformViewDisposed()) return;
            Control.Checked = Element.IsSelected;
            AssignPadding();
            // After the native checked state changes, the element's platform size-changed
            // notification is raised through MauiReflection.
            if (Element is not null)
                MauiReflection.VisualElement.PlatformSizeChanged(Element);
        }
        void AssignUseRippleEffect()  {
            if (IsPlatformViewDisposed()) return;
            Control.UseRippleEffect = Element.UseRippleEffect;
        }
        void AssignIcon()  {
            if (IsPlatformViewDisposed()) return;
            // The counter is bumped before the null check. Setting Icon to null therefore also
            // cancels the effect of any load still in flight, and the cleared icon is not
            // overwritten later.
            int version = ++iconLoadVersion;
            if (Element.Icon is not null) {
                // The image loads asynchronously and the task is not awaited. The callback applies
                // the image only if no newer AssignIcon has run and the native chip still exists
                // with a non-zero Java handle, so it does nothing after the view is released.
                ImageConverter.SetPlatformImageAsync(Element.Dispatcher, Element.GetIconImage(), (icon) => {
                    if (version == iconLoadVersion && Control != null && Control.Handle != System.IntPtr.Zero) {
                        Control.ChipIcon = icon;
                        // The loaded icon is known to be non-null here, so visibility depends only
                        // on IsIconVisible.
                        Control.ChipIconVisible = Element.IsIconVisible;
                    }
                }).ConfigureAwait(false);
            } else {
                // With no icon, the native icon is cleared and hidden at once, with no async step.
                Control.ChipIcon = null;
                Control.ChipIconVisible = false;
            }
        }
        void AssignCheckIcon()  {
            if (IsPlatformViewDisposed()) return;
            // Same version-guarded async pattern as AssignIcon, applied to the checked-state icon.
            // It does not change visibility, which AssignIsCheckIconVisible controls.
            int version = ++checkIconLoadVersion;
            if (Element.CheckIcon is not null) {
                ImageConverter.SetPlatformImageAsync(Element.Dispatcher, Element.GetCheckIconImage(), (icon) => {
                    if (version == checkIconLoadVersion && Control != null && Control.Handle != System.IntPtr.Zero) {
                        Control.CheckedIcon = icon;
                    }
                }).ConfigureAwait(false);
            } else {
                Control.CheckedIcon = null;
            }
        }
        void AssignRemoveIcon()  {
            if (IsPlatformViewDisposed()) return;
            // Same version-guarded pattern for the remove icon, which the native view calls the
            // close icon.
            int version = ++removeIconLoadVersion;
            if (Element.RemoveIcon is not null) {
                ImageConverter.SetPlatformImageAsync(Element.Dispatcher, Element.GetRemoveIconImage(), (icon) => {
                    if (version == removeIconLoadVersion && Control != null && Control.Handle != System.IntPtr.Zero) {
                        Control.CloseIcon = icon;
                    }
                }).ConfigureAwait(false);
            } else {
                Control.CloseIcon = null;
            }
        }
        void AssignIconIndent()  {
            if (IsPlatformViewDisposed()) return;
            // One appearance IconIndent in pixels is used for both the leading icon and the close
            // icon.
            Control.IconIndent = Context.DXToPixels(ActualAppearance.IconIndent);
            Control.CloseIconIndent = Context.DXToPixels(ActualAppearance.IconIndent);
        }
        void AssignPadding()  {
            if (IsPlatformViewDisposed()) return;
            // Each side is converted to pixels and truncated to an integer. Example: at a density
            // of 2, a left padding of 8.5 becomes 17, and at 1.5 it becomes 12 (12.75 truncated).
            var padding = ActualAppearance.Padding;
            Control.SetPadding((int)Context.DXToPixels(padding.Left), (int)Context.DXToPixels(padding.Top), (int)Context.DXToPixels(padding.Right), (int)Context.DXToPixels(padding.Bottom));
        }
        void AssignBorderThickness()  {
            if (IsPlatformViewDisposed()) return;
            Control.BorderThickness = Context.DXToPixels(ActualAppearance.BorderThickness);
        }
        void AssignBackgroundColor()  {
            if (IsPlatformViewDisposed()) return;
            // Base colors go to the Enabled* native properties. The pressed, disabled, selected
            // and selected-disabled variants below each go to their own native property.
            Control.EnabledBackgroundColor = (int)ActualAppearance.BackgroundColor.ToAndroidColor();
        }
        void AssignTextColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.EnabledTextColor = (int)ActualAppearance.TextColor.ToAndroidColor();
        }
        void AssignBorderColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.EnabledBorderColor = (int)ActualAppearance.BorderColor.ToAndroidColor();
        }
        void AssignPressedBackgroundColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.PressedBackgroundColor = (int)ActualAppearance.PressedBackgroundColor.ToAndroidColor();
        }
        void AssignPressedTextColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.PressedTextColor = (int)ActualAppearance.PressedTextColor.ToAndroidColor();
        }
        void AssignPressedBorderColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.PressedBorderColor = (int)ActualAppearance.PressedBorderColor.ToAndroidColor();
        }
        void AssignDisabledBackgroundColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.DisabledBackgroundColor = (int)ActualAppearance.DisabledBackgroundColor.ToAndroidColor();
        }
        void AssignDisabledTextColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.DisabledTextColor = (int)ActualAppearance.DisabledTextColor.ToAndroidColor();
        }
        void AssignDisabledBorderColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.DisabledBorderColor = (int)ActualAppearance.DisabledBorderColor.ToAndroidColor();
        }
        void AssignSelectedBackgroundColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.SelectedBackgroundColor = (int)ActualAppearance.SelectedBackgroundColor.ToAndroidColor();
        }
        void AssignSelectedTextColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.SelectedTextColor = (int)ActualAppearance.SelectedTextColor.ToAndroidColor();
        }
        void AssignSelectedBorderColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.SelectedBorderColor = (int)ActualAppearance.SelectedBorderColor.ToAndroidColor();
        }
        void AssignSelectedDisabledBackgroundColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.SelectedDisabledBackgroundColor = (int)ActualAppearance.SelectedDisabledBackgroundColor.ToAndroidColor();
        }
        void AssignSelectedDisabledTextColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.SelectedDisabledTextColor = (int)ActualAppearance.SelectedDisabledTextColor.ToAndroidColor();
        }
        void AssignSelectedDisabledBorderColor()  {
            if (IsPlatformViewDisposed()) return;
            Control.SelectedDisabledBorderColor = (int)ActualAppearance.SelectedDisabledBorderColor.ToAndroidColor();
        }
        void AssignCornerRadius()  {
            if (IsPlatformViewDisposed()) return;
            // Each corner is converted to pixels separately and passed in the order top-left,
            // top-right, bottom-left, bottom-right.
            Control.SetCornerRadii(
                Context.DXToPixels(ActualAppearance.CornerRadius.TopLeft),
                Context.DXToPixels(ActualAppearance.CornerRadius.TopRight),
                Context.DXToPixels(ActualAppearance.CornerRadius.BottomLeft),
                Context.DXToPixels(ActualAppearance.CornerRadius.BottomRight)
                );
        }
        /// <summary>
        /// Rebuilds the templated content on each call. With a template set, a new provider creates
        /// a native view for the current binding context, and the MAUI element behind it is looked
        /// up for measure tracking. Without a template, both stay null and the native content is
        /// cleared.
        /// </summary>
        void AssignContent()  {
            if (IsPlatformViewDisposed()) return;
            var contentTemplate = Element.ContentTemplate;
            View content = null;
            M_Controls.VisualElement contentForSize = null;
            if (contentTemplate != null) {
                TemplatedViewProvider templatedViewProvider = new TemplatedViewProvider(Element, contentTemplate, true, Context);
                content = templatedViewProvider.RequestView(Element.BindingContext);
                templatedViewProvider.EnableView(content);
                contentForSize = templatedViewProvider.GetXamarinViewByNative(content);
            }
            // The measure subscription moves only when the tracked element changes, so the same
            // element is never subscribed twice.
            if (this.content != contentForSize) {
                if (this.content != null)
                    this.content.MeasureInvalidated -= OnContentMeasureInvalidated;
                if (contentForSize != null)
                    contentForSize.MeasureInvalidated += OnContentMeasureInvalidated;
                this.content = contentForSize;
            }
            // The native content is replaced, and a size notification raised, only when the native
            // view actually differs.
            if (Control.ContentView != content) {
                Control.ContentView = content;
                MauiReflection.VisualElement.PlatformSizeChanged(Element);
            }
        }
        void OnContentMeasureInvalidated(object sender, System.EventArgs e)  {
            // The size notification is posted to the element's dispatcher through the locker's
            // DispatchLockedActionIfNotLocked instead of being called inline from the measure
            // event.
            locker_OnContentMeasureInvalidated.DispatchLockedActionIfNotLocked(Element.Dispatcher, () => MauiReflection.VisualElement.PlatformSizeChanged(Element));
        }
        void AssignText()  {
            if (IsPlatformViewDisposed()) return;
            Control.Text = Element.Text;
        }
        void AssignFontSettings()  {
            if (IsPlatformViewDisposed()) return;
            // Builds a MAUI Font from the appearance's attributes, family and size, plus the
            // element's auto-scaling flag.
            Microsoft.Maui.Font font = FontBuilder.CreateFont(ActualAppearance.FontAttributes, ActualAppearance.FontFamily, ActualAppearance.FontSize, Element.FontAutoScalingEnabled);
            // While the font is Default and no native defaults have been saved, the native chip
            // keeps its own font untouched. Example: a default font first returns here, then Bold
            // saves the native typeface and size and applies bold, and a later Default restores
            // the saved pair.
            if (font == Microsoft.Maui.Font.Default && defaultLabelTextSize == 0)
                return;
            // The native defaults are saved only once, before the first non-default font
            // overwrites them.
            if (defaultLabelTextSize == 0) {
                defaultLabelTypeface = Control.Typeface;
                defaultLabelTextSize = Control.TextSize;
            }
            if (font == Microsoft.Maui.Font.Default) {
                Control.Typeface = defaultLabelTypeface;
                Control.TextSize = defaultLabelTextSize;
            } else {
                Control.Typeface = font.ConvertToTypeface(Element);
                Microsoft.Maui.FontSize fontSize = font.GetFontSize(Element);
                // The size is set with the unit MAUI returns in FontSize together with its value,
                // rather than in an assumed unit.
                Control.SetTextSize(fontSize.Unit, fontSize.Value);
            }
        }
    }
}
