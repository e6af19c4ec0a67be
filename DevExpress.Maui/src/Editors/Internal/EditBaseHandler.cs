/*
 * Binds a cross-platform EditBase element to a native Android editor view and keeps the two in
 * step. ConnectHandler attaches focus, gesture and editor-action listeners, then pushes every
 * property to the native view through UpdateAll while rendering is suspended. After that,
 * UpdateValue routes each changed property name to one Update method. That method reads the value
 * from Element or its resolved ActualAppearance, writes it to the native view, and often calls
 * PlatformSizeChanged so the element can re-measure. Icons are converted to drawables
 * asynchronously and assigned in callbacks. The nested Java listener classes forward native
 * callbacks into the handler, and DisconnectHandler undoes the wiring.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Microsoft.Maui;
using AndroidX.Core.View;
using DevExpress.Android.Core;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.Internal;
using DevExpress.Android.Editors.Layout;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.Editors.Internal;
using Java.Lang;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using DevExpress.Maui.Controls.Android.Internal;
using Microsoft.Maui.Handlers;

namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// Generic over the element type and the native editor type, so a derived editor handler
    /// inherits all of the shared box, label, icon, font and color syncing and extends it through
    /// the virtual members.
    /// </summary>
    public abstract class EditBaseHandler<TVirtualView, TPlatformView> : DXViewHandler<TVirtualView, TPlatformView>
        where TVirtualView : EditBase
        where TPlatformView : DevExpress.Android.Editors.EditBase {
        /// <summary>
        /// Starts from DXViewMapper and replaces its BackgroundColor and Background entries with a
        /// no-op. Mapper-driven updates of these two keys therefore leave the native view's own
        /// background alone; the editor's color is applied to the box by UpdateBoxBackgroundColor
        /// instead.
        /// </summary>
        static readonly PropertyMapper<EditBase, EditBaseHandler<TVirtualView, TPlatformView>> EditBaseMapper = new PropertyMapper<EditBase, EditBaseHandler<TVirtualView, TPlatformView>>(DXViewMapper) {
            [nameof(EditBase.BackgroundColor)] = MapBackgroundColor,
            [nameof(EditBase.Background)] = MapBackgroundColor,
        };
#pragma warning disable CA2252
        /// <summary>
        /// The body is empty, so mapping either background key changes nothing on the native view.
        /// </summary>
        static void MapBackgroundColor(EditBaseHandler<TVirtualView, TPlatformView> arg1, EditBase arg2) { }
#pragma warning restore CA2252
        /// <summary>
        /// The four icon listeners are created once in Setup and wrap the controller's Send
        /// methods. The UpdateXxxIconClickListener methods attach or detach them as handlers come
        /// and go, and DisconnectHandler disposes them.
        /// </summary>
        IconClickedListener startIconClickedListener;
        IconClickedListener endIconClickedListener;
        IconClickedListener errorIconClickedListener;
        IconClickedListener clearIconClickedListener;
        /// <summary>
        /// Created anew on every connect and registered for box margin changes; disposed on
        /// disconnect.
        /// </summary>
        BoxModeChangedListener boxModeChangedListener;
        /// <summary>
        /// Holds the window's soft input mode captured when an editor inside a Cell gains focus, so
        /// it can be restored when focus leaves.
        /// </summary>
        SoftInput startingInputMode;
        /// <summary>
        /// Cached native defaults for the text, label and bottom fonts. A size of 0 means nothing
        /// has been captured yet; the first non-default font captures the native values, and they
        /// are restored when the font returns to Font.Default.
        /// </summary>
        float defaultFontTextSize;
        Typeface defaultTextTypeface;
        float defaultLabelFontTextSize;
        Typeface defaultLabelTypeface;
        float defaultBottomFontTextSize;
        Typeface defaultBottomTextTypeface;
        /// <summary>
        /// True only while ConnectHandler runs its initial pass, letting derived code tell that
        /// pass apart from later property changes.
        /// </summary>
        protected bool isHandlerConnecting;
        /// <summary>
        /// Hard cast of Element, so an element that does not implement IEditController throws
        /// InvalidCastException on first use.
        /// </summary>
        internal virtual IEditController Controller => (IEditController)Element;
        /// <summary>
        /// Resolved appearance values. Many Update methods read colors, sizes and paddings from
        /// here rather than from the element's raw properties.
        /// </summary>
        protected EditBaseActualAppearance ActualAppearance => Element.ActualAppearance;
        /// <summary>
        /// IME action used when the element's ReturnType is Default; derived handlers can override
        /// it.
        /// </summary>
        protected virtual ImeAction DefaultImeOptions => ImeAction.Done;
        /// <summary>
        /// Gate for the soft-input-mode switch in HandlePlatformFocusChange; false here, so the
        /// base handler never touches the window mode.
        /// </summary>
        protected virtual bool RequiresInputModeChange => false;

        /// <summary>
        /// Hands EditBaseMapper to the base handler so the background entries above take effect.
        /// </summary>
        protected EditBaseHandler() : base(EditBaseMapper) { }

        /// <summary>
        /// UpdateAll, which runs from ConnectHandler, reads the icon listener fields assigned here,
        /// so they must exist before the handler connects.
        /// </summary>
        protected override void Setup(TPlatformView platformView) {
            base.Setup(platformView);
            // Turning off child and padding clipping lets content inside the native editor draw
            // outside its own bounds and its padding area.
            platformView.SetClipChildren(false);
            platformView.SetClipToPadding(false);
            startIconClickedListener = new IconClickedListener(Controller.SendStartIconClicked);
            endIconClickedListener = new IconClickedListener(Controller.SendEndIconClicked);
            errorIconClickedListener = new IconClickedListener(Controller.SendErrorIconClicked);
            clearIconClickedListener = new IconClickedListener(Controller.SendClearIconClicked);
        }
        /// <summary>
        /// The order matters. Listeners are attached first, and the font caches are reset so
        /// defaults are captured from this native view. The full property pass runs inside
        /// SuspendRender/ResumeRender, so dozens of setters lead to one render. DisplayText is read
        /// back only after every property has been applied.
        /// </summary>
        protected override void ConnectHandler(TPlatformView nativeView) {
            base.ConnectHandler(nativeView);
            isHandlerConnecting = true;
            // These listener objects hold the handler and route native callbacks to
            // OnEditorAction, HandlePlatformFocusChange and the tap methods.
            Control.OnEditActionListener = new OnEditActionListener(this);
            Control.ContainsFocusChangeListener = new OnFocusChangeListener(this);
            Control.EditorGestureListener = new EditorGestureListener(this);
            // Zeroing the cached sizes makes the next non-default font capture its defaults from
            // this native view rather than from one used in an earlier connection.
            defaultFontTextSize = 0;
            defaultBottomFontTextSize = 0;
            defaultLabelFontTextSize = 0;
            Controller.IconClickedHandlerChanged += IconClickedHandlerChanged;
            // The listener is built per connection and registered for box margin changes on the
            // control.
            boxModeChangedListener = new BoxModeChangedListener(new(Element), new(Control.Context));
            Control.SetOnBoxMarginChangedListener(boxModeChangedListener);
            // Suspending rendering batches every native setter in UpdateAll into a single render
            // on ResumeRender.
            Control.SuspendRender();
            UpdateAll();
            Control.ResumeRender();
            Controller.IconPropertyChanged += OnIconPropertyChanged;
            // Runs after UpdateAll so the element's read-only DisplayText reflects the native text
            // as formatted with every property already applied.
            SetDisplayTextFromNative();
            // Gives the element a layout wrapper around this native view; DisconnectHandler sets
            // it back to null.
            Element.EditorLayoutWrapper = new NativeEditorLayoutWrapper(nativeView);
            isHandlerConnecting = false;
        }
        /// <summary>
        /// Reverses ConnectHandler: it drops the layout wrapper, unsubscribes from controller
        /// events, clears the native listeners, and disposes the Java listener objects this handler
        /// created.
        /// </summary>
        protected override void DisconnectHandler(TPlatformView nativeView) {
            base.DisconnectHandler(nativeView);
            Element.EditorLayoutWrapper = null;
            Controller.IconClickedHandlerChanged -= IconClickedHandlerChanged;
            Controller.IconPropertyChanged -= OnIconPropertyChanged;
            nativeView.OnFocusChangeListener = null;
            nativeView.ContainsFocusChangeListener = null;
            nativeView.EditorGestureListener = null;
            nativeView.OnEditActionListener = null;
            // These listeners come from Setup. Once disposed, they cannot be attached again by the
            // click-listener updates.
            startIconClickedListener.Dispose();
            endIconClickedListener.Dispose();
            errorIconClickedListener.Dispose();
            boxModeChangedListener?.Dispose();
            clearIconClickedListener?.Dispose();
        }
        /// <summary>
        /// Reacts to focus gained or lost on the native editor. When RequiresInputModeChange is
        /// true and the element sits inside a Cell, it switches the activity window to AdjustPan on
        /// focus and restores the saved mode on blur. It then writes IsFocused through its
        /// read-only key and tells the focus services about the view.
        /// </summary>
        protected virtual void HandlePlatformFocusChange(bool hasFocus) {
            if(RequiresInputModeChange) {
                var isCellParent = false;
                Element parent = (Microsoft.Maui.Controls.Element)Element.RealParent;
                // Walks up RealParent until it reaches a Page or runs out of parents, stopping
                // early at the first Cell. An editor placed directly in a page therefore never
                // triggers the mode switch.
                while (parent is not Page && parent != null) {
                    if(parent is Microsoft.Maui.Controls.Cell) {
                        isCellParent = true;
                        break;
                    }
                    parent = parent.RealParent;
                }
                if(isCellParent) {
                    global::Android.Views.Window window = ((global::Android.App.Activity)ContextUtils.GetActivity(Context)).Window;
                    // The mode is saved on focus gain and restored on loss, so a blur restores
                    // whatever was captured at the last focus gain.
                    if(hasFocus) {
                        startingInputMode = window.Attributes.SoftInputMode;
                        window.SetSoftInputMode(SoftInput.AdjustPan);
                    } else {
                        window.SetSoftInputMode(startingInputMode);
                    }
                }
            }
            // IsFocused is read-only on the element, so it is set through its property key from
            // the renderer side.
            Controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, hasFocus);
            Services.UpdateFocusForView(Element);
        }
        /// <summary>
        /// Gesture callbacks from EditorGestureListener end here; the element's Raise result is
        /// returned to the native gesture listener.
        /// </summary>
        bool OnTap() => Element.RaiseTap();
        bool OnDoubleTap() => Element.RaiseDoubleTap();
        bool OnLongPress() => Element.RaiseLongPress();
        /// <summary>
        /// When the invalidation comes from a theme change, rendering is suspended here and resumed
        /// in AfterInvalidateView. All appearance updates in between then land in one render.
        /// </summary>
        protected override void BeforeInvalidateView() {
            if(!TryGetPlatformView(out var platformView))
                return;
            base.BeforeInvalidateView();
            if(IsUpdateOnThemeChanged) {
                platformView.SuspendRender();
            }
        }
        protected override void AfterInvalidateView() {
            if(!TryGetPlatformView(out var platformView))
                return;
            base.AfterInvalidateView();
            if(IsUpdateOnThemeChanged) {
                platformView.ResumeRender();
            }
        }
        /// <summary>
        /// Combines the horizontal and vertical alignment flags with a bitwise OR into one gravity
        /// value. It then picks the ellipsis side from the horizontal alignment: Start and Center
        /// truncate at the end, End truncates at the start. Any other value keeps the current
        /// ellipsize setting.
        /// </summary>
        void UpdateTextGravity() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.TextGravity = ActualAppearance.TextHorizontalAlignment.ToHorizontalGravityFlag() |
                                       ActualAppearance.TextVerticalAlignment.ToVerticalGravityFlag();
            platformView.Ellipsize = ActualAppearance.TextHorizontalAlignment switch {
                Microsoft.Maui.TextAlignment.Start => TextUtils.TruncateAt.End,
                Microsoft.Maui.TextAlignment.Center => TextUtils.TruncateAt.End,
                Microsoft.Maui.TextAlignment.End => TextUtils.TruncateAt.Start,
                _ => platformView.Ellipsize
            };
        }
        /// <summary>
        /// Copies the native view's formatted display text into the element's read-only DisplayText
        /// property.
        /// </summary>
        protected void SetDisplayTextFromNative() {
            if(!TryGetPlatformView(out var platformView))
                return;
            Controller.SetValueFromRenderer(EditBase.DisplayTextPropertyKey, platformView.DisplayText);
        }
        /// <summary>
        /// Virtual so derived handlers can add icons of their own; this base version updates the
        /// error, clear, start and end icon colors.
        /// </summary>
        protected virtual void UpdateIconsColors() {
            UpdateErrorIconColor();
            UpdateClearIconColor();
            UpdateStartIconColor();
            UpdateEndIconColor();
        }
        /// <summary>
        /// All four disabled icon colors come from the single DisabledIconColor appearance value.
        /// </summary>
        protected virtual void UpdateDisabledIconsColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.DisabledErrorIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
            platformView.DisabledClearIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
            platformView.DisabledStartIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
            platformView.DisabledEndIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
        }
        /// <summary>
        /// The conversion task is not awaited, so this returns before the drawable may exist.
        /// assignDrawableAction runs whenever SetPlatformImageAsync calls it, on the element's
        /// dispatcher passed in here.
        /// </summary>
        protected void UpdateIconCore(ImageSource icon, Action<Drawable> assignDrawableAction) {
            if(!TryGetPlatformView(out var platformView))
                return;
            ImageConverter.SetPlatformImageAsync(Element.Dispatcher, icon, assignDrawableAction).ConfigureAwait(false);
        }
        /// <summary>
        /// Loads two images and assigns both together, so a caller never sees one drawable applied
        /// without the other.
        /// </summary>
        protected void UpdateIconCore(ImageSource icon1, ImageSource icon2, Action<Drawable, Drawable> assignDrawableAction) {
            if(!TryGetPlatformView(out var control))
                return;

            var icon1Task = ImageConverter.ToPlatformImageAsync(icon1);
            var icon2Task = ImageConverter.ToPlatformImageAsync(icon2);
            // When both conversions finished synchronously, for example for images already cached,
            // the drawables are assigned right away on the calling thread.
            if (icon1Task.IsCompleted && icon2Task.IsCompleted)
                assignDrawableAction.Invoke(icon1Task.Result, icon2Task.Result);
            else
                Task.Factory.ContinueWhenAll(new Task<Drawable?>[] { icon1Task, icon2Task },
                    (tasks) => {
                        // The continuation may run off the UI thread, so the assignment is sent to
                        // the element's dispatcher. It is skipped when the handler has lost its
                        // Control or the captured native view's Java handle is zero by then.
                        Element.Dispatcher.Dispatch(() => {
                            if(Control != null && control.Handle != IntPtr.Zero)
                                assignDrawableAction(tasks[0].Result, tasks[1].Result);
                        });
                    }).ConfigureAwait(false);
        }
        void UpdateErrorIconColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.ErrorIconColor = (int)ActualAppearance.ErrorIconColor.ToAndroidIconColorDX();
        }
        void UpdateClearIconColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.ClearIconColor = (int)ActualAppearance.ClearIconColor.ToAndroidIconColorDX();
        }
        void UpdateStartIconColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.StartIconColor = (int)ActualAppearance.StartIconColor.ToAndroidIconColorDX();
        }
        void UpdateEndIconColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.EndIconColor = (int)ActualAppearance.EndIconColor.ToAndroidIconColorDX();
        }
        void UpdateBoxHeight() {
            if(IsPlatformViewDisposed())
                return;
            Control.SetBoxHeight((float)Element.BoxHeight, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        void UpdateIsLabelFloating() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.LabelFloating = Element.IsLabelFloating;
        }
        void UpdateLabelFont() {
            if(!TryGetPlatformView(out var platformView))
                return;

            // The label reuses the text font family and attributes but has its own size from
            // ActualAppearance.LabelFontSize.
            var font = FontBuilder.CreateFont(Element.TextFontAttributes, Element.TextFontFamily, ActualAppearance.LabelFontSize, Element.FontAutoScalingEnabled);
            // If no custom font was ever applied, the native label keeps its built-in typeface and
            // size and nothing is touched.
            if(font == Font.Default && defaultLabelFontTextSize == 0)
                return;
            // Captures the native label font once, before the first override. For example, a
            // native label of 36 px set to LabelFontSize 12 stores 36 here and applies 12 in the
            // font's unit; returning to Font.Default restores 36 px.
            if(defaultLabelFontTextSize == 0) {
                defaultLabelTypeface = platformView.LabelTypeface;
                defaultLabelFontTextSize = platformView.LabelTextSize;
            }
            // The restore uses pixels because that is the unit the code assumes for the size it
            // captured from the native view.
            if(font == Font.Default) {
                platformView.LabelTypeface = defaultLabelTypeface;
                platformView.SetLabelTextSize(ComplexUnitType.Px, defaultLabelFontTextSize);
            } else {
                platformView.LabelTypeface = font.ConvertToTypeface(Element);
                var size = font.GetFontSize(Element);
                platformView.SetLabelTextSize(size.Unit, size.Value);
            }
        }
        void UpdateCharacterCasing() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.CharacterCasing = Element.CharacterCasing.ToAndroid();
        }
        void UpdateReadOnly() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.ReadOnly = Element.IsReadOnly;
        }
        /// <summary>
        /// Same capture-and-restore scheme as the label font, using the bottom-text family,
        /// attributes and size. It also reports a size change, because the bottom text line affects
        /// the measured height.
        /// </summary>
        void UpdateBottomFont() {
            if(!TryGetPlatformView(out var platformView))
                return;
            var font = FontBuilder.CreateFont(Element.BottomTextFontAttributes, Element.BottomTextFontFamily, ActualAppearance.BottomTextFontSize, Element.FontAutoScalingEnabled);
            if(font == Font.Default && defaultBottomFontTextSize == 0)
                return;
            if(defaultBottomFontTextSize == 0) {
                defaultBottomTextTypeface = platformView.BottomTextTypeface;
                defaultBottomFontTextSize = platformView.BottomTextSize;
            }
            if(font == Font.Default) {
                platformView.BottomTextTypeface = defaultBottomTextTypeface;
                platformView.SetBottomTextSize(ComplexUnitType.Px, defaultBottomFontTextSize);
            } else {
                platformView.BottomTextTypeface = font.ConvertToTypeface(Element);
                var size = font.GetFontSize(Element);
                platformView.SetBottomTextSize(size.Unit, size.Value);
            }
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// Same capture-and-restore scheme for the main text font; the cached typeface and size are
        /// shared with no other part.
        /// </summary>
        void UpdateTextFont() {
            if(!TryGetPlatformView(out var platformView))
                return;

            var font = FontBuilder.CreateFont(Element.TextFontAttributes, Element.TextFontFamily, ActualAppearance.TextFontSize, Element.FontAutoScalingEnabled);
            if(font == Font.Default && defaultFontTextSize == 0)
                return;
            if(defaultFontTextSize == 0) {
                defaultTextTypeface = platformView.TextTypeface;
                defaultFontTextSize = platformView.TextSize;
            }
            if(font == Font.Default) {
                platformView.TextTypeface = defaultTextTypeface;
                platformView.SetTextSize(ComplexUnitType.Px, defaultFontTextSize);
            } else {
                platformView.TextTypeface = font.ConvertToTypeface(Element);
                var size = font.GetFontSize(Element);
                platformView.SetTextSize(size.Unit, size.Value);
            }
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// Icon visibility changes the space the box reserves, so each visibility update is
        /// followed by PlatformSizeChanged.
        /// </summary>
        void UpdateEndIconVisibility() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.EndIconVisible = Element.IsEndIconVisible;
            Element.PlatformSizeChanged();
        }
        void UpdateStartIconVisibility() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.StartIconVisible = Element.IsStartIconVisible;
            Element.PlatformSizeChanged();
        }
        void UpdateErrorIconVisibility() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.ErrorIconVisible = Element.IsErrorIconVisible;
            Element.PlatformSizeChanged();
        }
        void UpdateReserveBottomTextLine() {
            if (!TryGetPlatformView(out var platformView))
                return;
            platformView.ReserveBottomTextLine = Element.ReserveBottomTextLine;
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// Maps MAUI layout options to Android layout params: a dimension fills the parent when its
        /// alignment is Fill or an explicit request is positive, and wraps content otherwise.
        /// </summary>
        void UpdateLayoutParams() {
            if(!TryGetPlatformView(out var platformView))
                return;

            // Example: HorizontalOptions Start with WidthRequest -1 gives WrapContent, but the
            // same options with WidthRequest 200 give MatchParent.
            var width = ActualAppearance.HorizontalOptions.Alignment == Microsoft.Maui.Controls.LayoutAlignment.Fill ||
                        Element.WidthRequest > 0 ? ViewGroup.LayoutParams.MatchParent : ViewGroup.LayoutParams.WrapContent;
            var height = ActualAppearance.VerticalOptions.Alignment == Microsoft.Maui.Controls.LayoutAlignment.Fill ||
                         Element.HeightRequest > 0 ? ViewGroup.LayoutParams.MatchParent : ViewGroup.LayoutParams.WrapContent;
            // Existing params are changed in place rather than replaced, which keeps any
            // parent-specific params subclass and its extra fields.
            if(platformView.LayoutParameters == null)
                platformView.LayoutParameters = new ViewGroup.LayoutParams(width, height);
            else {
                platformView.LayoutParameters.Width = width;
                platformView.LayoutParameters.Height = height;
            }
            Element.PlatformSizeChanged();
        }
        void UpdateAllowAnimation() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.AllowAnimations = Element.AllowAnimation;
        }
        void UpdateLabelText() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.LabelText = Element.LabelText;
        }
        void UpdatePlaceholderText() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.Placeholder = Element.PlaceholderText;
            Element.PlatformSizeChanged();
        }
        void UpdateHelpText() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.HelpText = Element.HelpText;
            Element.PlatformSizeChanged();
        }
        void UpdateErrorText() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.ErrorText = Element.ErrorText;
            Element.PlatformSizeChanged();
        }
        void UpdateClearIconVisibility() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.ClearIconVisibility = DevExpress.Maui.Controls.Android.Internal.ToNativeConvertersShared.ToAndroid(ActualAppearance.ClearIconVisibility);
            Element.PlatformSizeChanged();
        }
        void UpdateHasError() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.HasError = Element.HasError;
            Element.PlatformSizeChanged();
        }
        void UpdateMinBoxHeight() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.SetMinBoxHeight((float)ActualAppearance.BoxMinHeight, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        void UpdateMinBoxWidth() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.SetMinBoxWidth((float)Element.BoxMinWidth, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// Switches between outlined and filled borders. Any other BoxMode value throws
        /// InvalidEnumArgumentException.
        /// </summary>
        void UpdateBoxMode() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.SuspendRender();
            platformView.BorderMode = Element.BoxMode switch {
                BoxMode.Outlined => DXBorderMode.Outlined,
                BoxMode.Filled => DXBorderMode.Filled,
                _ => throw new InvalidEnumArgumentException()
            };
            // Padding, box background, disabled background and disabled border thickness are
            // applied again right after the mode switch, inside the same suspended render, so the
            // native view receives them under the new border mode.
            UpdateBoxPadding();
            UpdateBoxBackgroundColor();
            UpdateDisabledBoxBackgroundColor();
            UpdateDisabledBorderThickness();
            platformView.ResumeRender();
            Element.PlatformSizeChanged();
        }
        void UpdateCornerMode() {
            if(IsPlatformViewDisposed())
                return;
            Control.CornerMode = Element.CornerMode.ToAndroid();
        }
        void UpdateCornerRadius() {
            if(!TryGetPlatformView(out var platformView))
                return;

            // Each corner radius is set separately in dips, so a CornerRadius of (8, 8, 0, 0)
            // rounds only the top corners.
            CornerRadius cornerRadius = ActualAppearance.CornerRadius;
            platformView.SetTopLeftCornerRadius((float)cornerRadius.TopLeft, ComplexUnitType.Dip);
            platformView.SetTopRightCornerRadius((float)cornerRadius.TopRight, ComplexUnitType.Dip);
            platformView.SetBottomLeftCornerRadius((float)cornerRadius.BottomLeft, ComplexUnitType.Dip);
            platformView.SetBottomRightCornerRadius((float)cornerRadius.BottomRight, ComplexUnitType.Dip);
        }
        /// <summary>
        /// The color updates below convert a MAUI color to an Android color value and store it as
        /// the int ARGB value the native view properties take.
        /// </summary>
        void UpdateBoxBackgroundColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.BoxBackgroundColor = (int)ActualAppearance.BackgroundColor.ToAndroidColor();
        }
        void UpdateTextColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.TextColor = (int)ActualAppearance.TextColor.ToAndroidColor();
        }
        void UpdateLabelColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.LabelColor = (int)ActualAppearance.LabelColor.ToAndroidColor();
        }
        void UpdatePlaceholderColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.PlaceholderColor = (int)ActualAppearance.PlaceholderColor.ToAndroidColor();
        }
        void UpdateHelpTextColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.HelpTextColor = (int)ActualAppearance.HelpTextColor.ToAndroidColor();
        }
        void UpdateErrorColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.ErrorColor = (int)ActualAppearance.ErrorColor.ToAndroidColor();
        }
        void UpdateBorderColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.BorderColor = (int)ActualAppearance.BorderColor.ToAndroidColor();
        }
        void UpdateFocusedLabelColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.FocusedLabelColor = (int)ActualAppearance.FocusedLabelColor.ToAndroidColor();
        }
        void UpdateFocusedBorderColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.FocusedBorderColor = (int)ActualAppearance.FocusedBorderColor.ToAndroidColor();
        }
        void UpdateDisabledBoxBackgroundColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.DisabledBoxBackgroundColor = (int)ActualAppearance.DisabledBackgroundColor.ToAndroidColor();
        }
        void UpdateDisabledTextColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.DisabledTextColor = (int)ActualAppearance.DisabledTextColor.ToAndroidColor();
        }
        void UpdateDisabledLabelColor() {
            if(!TryGetPlatformView(out var platformView))
                return;

            platformView.DisabledLabelColor = (int)ActualAppearance.DisabledLabelColor.ToAndroidColor();
        }
        void UpdateDisabledHelpTextColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.DisabledHelpTextColor = (int)ActualAppearance.DisabledHelpTextColor.ToAndroidColor();
        }
        void UpdateDisabledBorderColor() {
            if(IsPlatformViewDisposed())
                return;
            Control.DisabledBorderColor = (int)ActualAppearance.DisabledBorderColor.ToAndroidColor();
        }
        void UpdateCursorColor() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.CursorColor = (int)ActualAppearance.CursorColor.ToAndroidColor();
        }
        /// <summary>
        /// Border thicknesses for the normal, focused and disabled states are each set in dips from
        /// the resolved appearance.
        /// </summary>
        void UpdateBorderThickness() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.SetBorderThickness((float)ActualAppearance.BorderThickness, ComplexUnitType.Dip);
        }
        void UpdateFocusedBorderThickness() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.SetFocusedBorderThickness((float)ActualAppearance.FocusedBorderThickness, ComplexUnitType.Dip);
        }
        void UpdateDisabledBorderThickness() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.SetDisabledBorderThickness((float)ActualAppearance.DisabledBorderThickness, ComplexUnitType.Dip);
        }
        /// <summary>
        /// Assigns the drawable once it is ready and only then re-applies visibility. UpdateAll
        /// hides icons that have a source, so an icon stays hidden until its drawable exists. The
        /// start, end and clear icon updates follow the same pattern.
        /// </summary>
        void UpdateErrorIcon() {
            if(!TryGetPlatformView(out var control))
                return;
            UpdateIconCore(Element.GetErrorIcon(), d => {
                control.ErrorIcon = d;
                UpdateErrorIconVisibility();
            });
        }
        void UpdateClearIcon() {
            if(!TryGetPlatformView(out var control))
                return;
            UpdateIconCore(Element.GetClearIcon(), d => {
                control.ClearIcon = d;
                UpdateClearIconVisibility();
            });
        }
        void UpdateStartIcon() {
            if(!TryGetPlatformView(out var control))
                return;
            UpdateIconCore(Element.GetStartIcon(), d => {
                control.StartIcon = d;
                UpdateStartIconVisibility();
            });
        }
        void UpdateEndIcon() {
            if(!TryGetPlatformView(out var control))
                return;
            UpdateIconCore(Element.GetEndIcon(), d => {
                control.EndIcon = d;
                UpdateEndIconVisibility();
            });
        }
        /// <summary>
        /// Does nothing unless BoxPadding was set explicitly on the element, so an unset property
        /// leaves the native view's own padding in place.
        /// </summary>
        void UpdateBoxPadding() {

            if(!Element.IsSet(EditBase.BoxPaddingProperty) || !TryGetPlatformView(out var platformView))
                return;
            Thickness thickness = ActualAppearance.BoxPadding;
            // A NaN on any side resets the native padding to its default; otherwise all four sides
            // are applied in dips. For example, Thickness(NaN) resets, while Thickness(8, 4, 8, 4)
            // sets those dip values.
            if(double.IsNaN(thickness.Left) || double.IsNaN(thickness.Top) || double.IsNaN(thickness.Right) || double.IsNaN(thickness.Bottom))
                platformView.ResetBoxPadding();
            else
                platformView.SetBoxPadding(ComplexUnitType.Dip, (float)thickness.Left, (float)thickness.Top, (float)thickness.Right, (float)thickness.Bottom);
            Element.PlatformSizeChanged();
        }
        void UpdateBottomTextTopIndent() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.SetBottomTextTopIndent((float)ActualAppearance.BottomTextTopIndent, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// Start and end icons always share one vertical gravity derived from
        /// IconVerticalAlignment.
        /// </summary>
        void UpdateIconVerticalAlignment() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.StartIconVerticalGravity = Element.IconVerticalAlignment.ToGravity();
            platformView.EndIconVerticalGravity = Element.IconVerticalAlignment.ToGravity();
        }
        void UpdateIconIndent() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.SetIconIndent((float)ActualAppearance.IconIndent, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        void UpdateIconSpacing() {
            if(!TryGetPlatformView(out var platformView))
                return;
            platformView.SetIconSpacing((float)ActualAppearance.IconSpacing, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// ReturnType.Default falls back to DefaultImeOptions (Done unless a derived handler
        /// overrides it); any other return type is converted to its Android IME action.
        /// </summary>
        protected void UpdateReturnType() {
            if(!TryGetPlatformView(out var platformView))
                return;
            ReturnType returnType = Element.ReturnType;
            platformView.ImeActionOptions = returnType == ReturnType.Default ? DefaultImeOptions : returnType.ToAndroidImeAction();
        }
        /// <summary>
        /// The shared listener is attached only while the controller reports a handler for this
        /// icon; otherwise null is passed to the native view. The end, clear and error icon
        /// variants work the same way.
        /// </summary>
        void UpdateStartIconClickListener() {
            if(!TryGetPlatformView(out var platformView))
                return;
            var startIconListener = Controller.HasStartIconClickedHandler ? startIconClickedListener : null;
            platformView.SetStartIconClickedListener(startIconListener);
        }
        void UpdateEndIconClickListener() {
            if(!TryGetPlatformView(out var platformView))
                return;
            var endIconClickedListener = Controller.HasEndIconClickedHandler ? this.endIconClickedListener : null;
            platformView.SetEndIconClickedListener(endIconClickedListener);
        }
        void UpdateClearIconClickListener() {
            if(!TryGetPlatformView(out var platformView))
                return;
            var clearIconClickedListener = Controller.HasClearIconClickedHandler ? this.clearIconClickedListener : null;
            platformView.SetClearIconClickedListener(clearIconClickedListener);
        }
        void UpdateErrorIconClickListener() {
            if(!TryGetPlatformView(out var platformView))
                return;
            var errorIconClickedListener = Controller.HasErrorIconClickedHandler ? this.errorIconClickedListener : null;
            platformView.SetErrorIconClickedListener(errorIconClickedListener);
        }
        /// <summary>
        /// Routes a changed property name to its Update method, and returns at once when the native
        /// view is already disposed. Several names fan out to more than one update, and names not
        /// listed here go to the base handler.
        /// </summary>
        public override void UpdateValue(string property) {
            if (IsPlatformViewDisposed())
                return;
            switch (property) {
                case nameof(Microsoft.Maui.Controls.View.VerticalOptions):
                case nameof(Microsoft.Maui.Controls.View.HorizontalOptions):
                case nameof(VisualElement.WidthRequest):
                case nameof(VisualElement.HeightRequest):
                    UpdateLayoutParams();
                    break;
                case nameof(EditBase.AllowAnimation):
                    UpdateAllowAnimation();
                    break;
                case nameof(EditBase.HasError):
                    UpdateHasError();
                    break;
                case nameof(EditBase.IsLabelFloating):
                    UpdateIsLabelFloating();
                    break;
                case nameof(EditBase.IsStartIconVisible):
                    UpdateStartIconVisibility();
                    break;
                case nameof(EditBase.IsEndIconVisible):
                    UpdateEndIconVisibility();
                    break;
                case nameof(EditBase.IsErrorIconVisible):
                    UpdateErrorIconVisibility();
                    break;
                case nameof(EditBase.ClearIconVisibility):
                    UpdateClearIconVisibility();
                    break;
                case nameof(EditBase.ReturnType):
                    UpdateReturnType();
                    break;
                case nameof(EditBase.StartIconCommand):
                    UpdateStartIconClickListener();
                    break;
                case nameof(EditBase.EndIconCommand):
                    UpdateEndIconClickListener();
                    break;
                case nameof(EditBase.ClearIconCommand):
                    UpdateClearIconClickListener();
                    break;
                case nameof(EditBase.ErrorIconCommand):
                    UpdateErrorIconClickListener();
                    break;
                case nameof(EditBase.LabelText):
                    UpdateLabelText();
                    break;
                case nameof(EditBase.PlaceholderText):
                    UpdatePlaceholderText();
                    break;
                case nameof(EditBase.HelpText):
                    UpdateHelpText();
                    break;
                case nameof(EditBase.ErrorText):
                    UpdateErrorText();
                    break;
                case nameof(EditBase.StartIcon):
                    UpdateStartIcon();
                    break;
                case nameof(EditBase.EndIcon):
                    UpdateEndIcon();
                    break;
                case nameof(EditBase.ErrorIcon):
                    UpdateErrorIcon();
                    break;
                case nameof(EditBase.ClearIcon):
                    UpdateClearIcon();
                    break;
                case nameof(EditBase.BoxHeight):
                    UpdateBoxHeight();
                    break;
                case nameof(EditBase.BoxMinHeight):
                    UpdateMinBoxHeight();
                    break;
                case nameof(EditBase.BoxMinWidth):
                    UpdateMinBoxWidth();
                    break;
                case nameof(EditBase.BoxPadding):
                    UpdateBoxPadding();
                    break;
                case nameof(EditBase.IconIndent):
                    UpdateIconIndent();
                    break;
                case nameof(EditBase.IconSpacing):
                    UpdateIconSpacing();
                    break;
                case nameof(EditBase.BottomTextTopIndent):
                    UpdateBottomTextTopIndent();
                    break;
                case nameof(EditBase.IconVerticalAlignment):
                    UpdateIconVerticalAlignment();
                    break;
                case nameof(EditBase.TextVerticalAlignment):
                    UpdateTextGravity();
                    break;
                case nameof(EditBase.TextHorizontalAlignment):
                    UpdateTextGravity();
                    break;
                case nameof(EditBase.ReserveBottomTextLine):
                    UpdateReserveBottomTextLine();
                    break;
                case nameof(EditBase.BoxMode):
                    UpdateBoxMode();
                    break;
                case nameof(EditBase.CornerMode):
                    UpdateCornerMode();
                    break;
                case nameof(EditBase.TextFontSize):
                    UpdateTextFont();
                    break;
                case nameof(EditBase.LabelFontSize):
                    UpdateLabelFont();
                    break;
                case nameof(EditBase.CharacterCasing):
                    UpdateCharacterCasing();
                    break;
                case nameof(EditBase.IsReadOnly):
                    UpdateReadOnly();
                    break;
                // The label font is built from the text family and attributes, so changing either
                // one refreshes both the text font and the label font.
                case nameof (EditBase.TextFontFamily):
                case nameof (EditBase.TextFontAttributes):
                    UpdateTextFont();
                    UpdateLabelFont();
                    break;
                case nameof (EditBase.BottomTextFontSize):
                case nameof (EditBase.BottomTextFontAttributes):
                case nameof (EditBase.BottomTextFontFamily):
                    UpdateBottomFont();
                    break;
                // Auto scaling affects every font, so the text, bottom and label fonts are all
                // rebuilt.
                case nameof(EditBase.FontAutoScalingEnabled):
                    UpdateAllFonts();
                    break;
                case nameof(EditBase.CornerRadius):
                    UpdateCornerRadius();
                    break;
                case nameof(EditBase.BackgroundColor):
                    UpdateBoxBackgroundColor();
                    break;
                case nameof(EditBase.TextColor):
                    UpdateTextColor();
                    break;
                case nameof(EditBase.LabelColor):
                    UpdateLabelColor();
                    break;
                case nameof(EditBase.PlaceholderColor):
                    UpdatePlaceholderColor();
                    break;
                case nameof(EditBase.HelpTextColor):
                    UpdateHelpTextColor();
                    break;
                case nameof(EditBase.BorderColor):
                   UpdateBorderColor();
                    break;
                // ErrorColor also re-applies the error icon color, so a change to it reaches the
                // icon as well as the error text.
                case nameof (EditBase.ErrorColor):
                    UpdateErrorColor();
                    UpdateErrorIconColor();
                    break;
                // IconColor runs through UpdateIconsColors, which derived handlers can extend.
                case nameof(EditBase.IconColor):
                    UpdateIconsColors();
                    break;
                case nameof(EditBase.DisabledIconColor):
                    UpdateDisabledIconsColor();
                    break;
                case nameof(EditBase.ErrorIconColor):
                    UpdateErrorIconColor();
                    break;
                case nameof(EditBase.ClearIconColor):
                    UpdateClearIconColor();
                    break;
                case nameof(EditBase.StartIconColor):
                    UpdateStartIconColor();
                    break;
                case nameof(EditBase.EndIconColor):
                    UpdateEndIconColor();
                    break;
                case nameof (EditBase.FocusedLabelColor):
                    UpdateFocusedLabelColor();
                    break;
                case nameof (EditBase.FocusedBorderColor):
                    UpdateFocusedBorderColor();
                    break;
                case nameof (EditBase.DisabledBackgroundColor):
                    UpdateDisabledBoxBackgroundColor();
                    break;
                case nameof (EditBase.DisabledTextColor):
                    UpdateDisabledTextColor();
                    break;
                case nameof (EditBase.DisabledLabelColor):
                    UpdateDisabledLabelColor();
                    break;
                case nameof (EditBase.DisabledHelpTextColor):
                    UpdateDisabledHelpTextColor();
                    break;
                case nameof (EditBase.DisabledBorderColor):
                    UpdateDisabledBorderColor();
                    break;
                case nameof (EditBase.BorderThickness):
                    UpdateBorderThickness();
                    break;
                case nameof (EditBase.FocusedBorderThickness):
                    UpdateFocusedBorderThickness();
                    break;
                case nameof (EditBase.DisabledBorderThickness):
                    UpdateDisabledBorderThickness();
                    break;
                case nameof (EditBase.CursorColor):
                    UpdateCursorColor();
                    break;
                // Properties not handled here, including those of the base view, go to the base
                // implementation.
                default:
                    base.UpdateValue(property);
                    break;
            }
        }
        /// <summary>
        /// Pushes every property to the native view, in the order the calls below appear. Layout
        /// params come first, box mode comes before padding and sizes, and click listeners come
        /// last, relying on the listener fields created in Setup.
        /// </summary>
        protected override void UpdateAll() {
            if(!TryGetPlatformView(out var platformView))
                return;
            UpdateLayoutParams();
            UpdateBoxBackgroundColor();
            UpdateAllowAnimation();
            UpdateHasError();
            UpdateIsLabelFloating();
            UpdateReturnType();
            UpdateCharacterCasing();
            UpdateReadOnly();
            // An icon with a source is hidden here and made visible only by the visibility update
            // that runs after its drawable is assigned asynchronously. An icon without a source
            // gets its normal visibility right away.
            if(Element.StartIcon != null)
                platformView.StartIconVisible = false;
            else
                UpdateStartIconVisibility();
            if(Element.EndIcon != null)
                platformView.EndIconVisible = false;
            else
                UpdateEndIconVisibility();
            if(Element.GetErrorIcon() != null)
                platformView.ErrorIconVisible = false;
            else
                UpdateErrorIconVisibility();
            if(Element.ClearIcon != null)
                platformView.ClearIconVisibility = DXIconVisibility.Never;
            else
                UpdateClearIconVisibility();
            // Starts the asynchronous drawable loads; their callbacks re-apply visibility once
            // each drawable is assigned.
            UpdateStartIcon();
            UpdateEndIcon();
            UpdateErrorIcon();
            UpdateClearIcon();
            UpdateLabelText();
            UpdatePlaceholderText();
            UpdateHelpText();
            UpdateErrorText();
            // UpdateBoxMode already applies padding, box background, disabled background and
            // disabled border thickness for the current mode before the individual updates that
            // follow.
            UpdateBoxMode();
            UpdateCornerMode();
            UpdateMinBoxHeight();
            UpdateMinBoxWidth();
            UpdateBoxHeight();
            UpdateBoxPadding();
            UpdateIconIndent();
            UpdateIconSpacing();
            UpdateBottomTextTopIndent();
            UpdateIconVerticalAlignment();
            UpdateTextGravity();
            UpdateBorderThickness();
            UpdateFocusedBorderThickness();
            UpdateDisabledBorderThickness();
            UpdateReserveBottomTextLine();
            UpdateTextFont();
            UpdateBottomFont();
            UpdateLabelFont();
            UpdateCornerRadius();
            UpdateBoxBackgroundColor();
            UpdateTextColor();
            UpdateLabelColor();
            UpdatePlaceholderColor();
            UpdateHelpTextColor();
            UpdateErrorColor();
            UpdateBorderColor();
            UpdateIconsColors();
            UpdateDisabledIconsColor();
            UpdateFocusedLabelColor();
            UpdateFocusedBorderColor();
            UpdateDisabledBoxBackgroundColor();
            UpdateDisabledTextColor();
            UpdateDisabledLabelColor();
            UpdateDisabledHelpTextColor();
            UpdateDisabledBorderColor();
            UpdateCursorColor();
            UpdateStartIconClickListener();
            UpdateEndIconClickListener();
            UpdateClearIconClickListener();
            UpdateErrorIconClickListener();
        }
        /// <summary>
        /// Internal virtual so derived handlers can include fonts of their own when auto scaling or
        /// another global font setting changes.
        /// </summary>
        internal virtual void UpdateAllFonts() {
            UpdateTextFont();
            UpdateBottomFont();
            UpdateLabelFont();
        }
        /// <summary>
        /// Raised by the controller when a click handler for an icon is added or removed;
        /// re-attaches or detaches that icon's native listener. Icon types not listed are ignored.
        /// </summary>
        internal void IconClickedHandlerChanged(object sender, IconClickedEventArgs e) {
            switch(e.IconType) {
                case IconType.Start:
                    UpdateStartIconClickListener();
                    return;
                case IconType.End:
                    UpdateEndIconClickListener();
                    return;
                case IconType.Clear:
                    UpdateClearIconClickListener();
                    return;
                case IconType.Error:
                    UpdateErrorIconClickListener();
                    return;
            }
        }
        /// <summary>
        /// Reloads the drawable of the icon whose source changed; icon types not listed are
        /// ignored.
        /// </summary>
        internal virtual void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
            switch(e.IconType) {
                case IconType.Start:
                    UpdateStartIcon();
                    return;
                case IconType.End:
                    UpdateEndIcon();
                    return;
                case IconType.Clear:
                    UpdateClearIcon();
                    return;
                case IconType.Error:
                    UpdateErrorIcon();
                    return;
            }
        }
        /// <summary>
        /// Handles the keyboard action key. Next moves focus to the following editor on screen, or
        /// clears focus and hides the keyboard when there is none, and returns true. Any other
        /// action hides the keyboard and returns false. Completed is sent in every case once the
        /// native view exists.
        /// </summary>
        protected virtual bool OnEditorAction([GeneratedEnum] ImeAction actionId) {
            if(!TryGetPlatformView(out var control))
                return false;
            bool result;
            if(actionId == ImeAction.Next) {
                DevExpress.Android.Editors.EditBase? nextEdit = null;
                // The search is limited to the subtree under the page, popup or bottom sheet that
                // holds this editor.
                var rootElement = GetRootElement(VirtualView);
                if (rootElement != null) {
                    var controlCoord = new int[2];
                    var coord = new int[2];
                    control.GetLocationOnScreen(controlCoord);
                    // Keeps visible native editors other than this one whose screen position is
                    // below this editor, or on the same row at or to the right of it. For example,
                    // from (0, 100), an editor at (200, 100) or (0, 300) qualifies, but one at (0,
                    // 50) does not.
                    var filteredViews = rootElement.GetPlatformChildrenInTree().OfType<DevExpress.Android.Editors.EditBase>().Where((e) => {
                        if(e == control || e.Visibility != ViewStates.Visible)
                            return false;
                        e.GetLocationOnScreen(coord);
                        // The coordinate array is shared and overwritten by each
                        // GetLocationOnScreen call, so it is read right after every call.
                        return coord[1] > controlCoord[1] || (coord[1] == controlCoord[1] && coord[0] >= controlCoord[0]);
                    }).OrderBy((e) => {
                        e.GetLocationOnScreen(coord);
                        return new Microsoft.Maui.Graphics.Point(coord[0], coord[1]);
                    }, new PointComparer());
                    if(filteredViews.Any())
                        nextEdit = filteredViews.FirstOrDefault();
                }
                if(nextEdit != null) {
                    nextEdit.RequestFocus();
                    // If the newly focused editor is not a text editor, the keyboard is hidden
                    // because it has no text to take.
                    if(!nextEdit.InternalEditor.OnCheckIsTextEditor()) {
                        KeyboardManager.HideKeyboard(control);
                    }
                } else {
                    control.ClearFocus();
                    KeyboardManager.HideKeyboard(control);
                }
                result = true;
            } else {
                KeyboardManager.HideKeyboard(control);
                result = false;
            }
            Controller.SendCompleted();
            return result;
        }
        /// <summary>
        /// Climbs Parent until the next parent is missing, or is a Page, DXPopup or BottomSheet,
        /// and returns the element just below that boundary. For an editor in a StackLayout in a
        /// ContentPage, this returns the StackLayout; a null view returns null.
        /// </summary>
        Element GetRootElement(Element view) {
            if(view == null)
                return null;
            while(view.Parent != null && view.Parent is not Page && view.Parent is not DevExpress.Maui.Controls.DXPopup && view.Parent is not DevExpress.Maui.Controls.BottomSheet)
                view = view.Parent;
            return view;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so the native view can hold it as a Java listener. It
        /// forwards focus changes to HandlePlatformFocusChange, and ConnectHandler assigns it as
        /// the control's ContainsFocusChangeListener.
        /// </summary>
        class OnFocusChangeListener : Java.Lang.Object, global::Android.Views.View.IOnFocusChangeListener {
            readonly EditBaseHandler<TVirtualView, TPlatformView> handler;
            public OnFocusChangeListener(EditBaseHandler<TVirtualView, TPlatformView> handler) {
                this.handler = handler;
            }
            public void OnFocusChange(global::Android.Views.View v, bool hasFocus) {
                handler.HandlePlatformFocusChange(hasFocus);
            }
        }
        /// <summary>
        /// Forwards native tap, double-tap and long-press callbacks to the handler and returns the
        /// element's result for each; a single tap-up counts as a tap.
        /// </summary>
        class EditorGestureListener : Java.Lang.Object, IEditorGestureListener {
            readonly EditBaseHandler<TVirtualView, TPlatformView> handler;
            public EditorGestureListener(EditBaseHandler<TVirtualView, TPlatformView> handler) {
                this.handler = handler;
            }
            public bool OnDoubleTap() => handler.OnDoubleTap();
            public bool OnLongPress() => handler.OnLongPress();
            public bool OnSingleTapUp() => handler.OnTap();
        }
        /// <summary>
        /// Forwards the keyboard action key to the handler's virtual OnEditorAction, so derived
        /// handlers can change how Next and other actions behave.
        /// </summary>
        class OnEditActionListener : Java.Lang.Object, IOnEditActionListener {
            readonly EditBaseHandler<TVirtualView, TPlatformView> handler;
            public OnEditActionListener(EditBaseHandler<TVirtualView, TPlatformView> handler) {
                this.handler = handler;
            }
            public bool OnEditorAction([GeneratedEnum] ImeAction actionId) => handler.OnEditorAction(actionId);
        }
    }
}
