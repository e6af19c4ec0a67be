/*
 * Registers the editor handlers and supplies the Android calendar with the cell and header views
 * it draws. For a cell position, each view provider answers three calls from the native calendar:
 * Check whether an existing view can be reused, Request a new view, and Update a reused one. Each
 * of these calls builds its binding data from the DXCalendar. When a cell template is set, views
 * come from the calendar's shared container recycler; otherwise native calendar cell views are
 * styled directly and kept in a per-provider cache when recycled. The header provider either
 * shares one lazily created header element or recycles templated ones.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Handlers;
using Microsoft.Maui.Platform;

namespace DevExpress.Maui.Editors.Internal
{
	static class EditorsHandlersRegistrar
	{
		/// <summary>
		/// The registrations run in the static constructor, so they happen once, the first time any
		/// member of this class is touched.
		/// </summary>
		static EditorsHandlersRegistrar()
		{
			DevExpressHandlers.TryAddHandler<AutoCompleteEdit, AutoCompleteEditHandler>();
			DevExpressHandlers.TryAddHandler<AutoCompleteTokenEdit, AutoCompleteTokenEditHandler>();
			DevExpressHandlers.TryAddHandler<CheckEdit, CheckEditHandler>();
			DevExpressHandlers.TryAddHandler<ComboBoxEdit, ComboBoxEditHandler>();
			DevExpressHandlers.TryAddHandler<DevExpress.Maui.DataForm.DataFormView, DevExpress.Maui.DataForm.Internal.DataFormViewHandler>();
			DevExpressHandlers.TryAddHandler<DateEdit, DateEditHandler>();
			DevExpressHandlers.TryAddHandler<MultilineEdit, MultilineEditHandler>();
			DevExpressHandlers.TryAddHandler<NumericEdit, NumericEditHandler>();
			DevExpressHandlers.TryAddHandler<PasswordEdit, PasswordEditHandler>();
			DevExpressHandlers.TryAddHandler<TextEdit, TextEditHandler>();
			DevExpressHandlers.TryAddHandler<TimeEdit, TimeEditHandler>();
			DevExpressHandlers.TryAddHandler<TokenEdit, TokenEditHandler>();
			DevExpressHandlers.TryAddHandler<Chip, ChipHandler>();
			// The plain, choice and filter chip groups share one generic handler closed over each
			// group type, while input chip groups use their own handler.
			DevExpressHandlers.TryAddHandler<ChipGroup, ChipGroupHandler<ChipGroup>>();
			DevExpressHandlers.TryAddHandler<ChoiceChipGroup, ChipGroupHandler<ChoiceChipGroup>>();
			DevExpressHandlers.TryAddHandler<InputChipGroup, InputChipGroupHandler>();
			DevExpressHandlers.TryAddHandler<FilterChipGroup, ChipGroupHandler<FilterChipGroup>>();
			DevExpressHandlers.TryAddHandler<DXCalendar, DXCalendarHandler>();
		}

		/// <summary>
		/// The body is empty; calling it forces the static constructor above to run first, and that
		/// constructor performs the registrations.
		/// </summary>
		public static void Init() { }
	}

	/// <summary>
	/// Base for the calendar cell providers: subclasses supply the template, the binding data for a
	/// position and the styling info, and this class chooses between templated views from the
	/// recycler and cached native cell views.
	/// </summary>
	abstract class CellViewProvider<CellViewInfoType, CellDataContextType> : Java.Lang.Object where CellViewInfoType : CellViewInfo where CellDataContextType : DisplayData {
		/// <summary>
		/// Android context used to create native cell views and to convert padding into pixels.
		/// </summary>
		protected global::Android.Content.Context context;
		public CellViewProvider(global::Android.Content.Context context, DXCalendar calendar) {
			this.context = context;
			Calendar = calendar;
		}

		/// <summary>
		/// Any native calendar cell view qualifies for reuse, but a templated container qualifies
		/// only if its template equals the one selected for the cell's data. The data is passed as
		/// a function, so it is built only in the container case.
		/// </summary>
		protected bool CheckViewCore(global::Android.Views.View view, Func<object> getBindingContext) {
			if(view is DevExpress.Android.Editors.Pickers.CalendarCellView) return true;
			return view is DevExpress.Maui.Core.Internal.DXViewContainer dxViewContainer &&
				dxViewContainer.Template == GetTemplate(getBindingContext);
		}
		/// <summary>
		/// With a template set, the view comes from the calendar's recycler, and the result is null
		/// if there is no recycler. Without a template, a native view is taken from the cache or
		/// created, then styled from the cell info.
		/// </summary>
		protected global::Android.Views.View RequestCore(CellDataContextType bindingContext) {
			if(DataTemplate != null) {
				var template = GetTemplate(() => bindingContext);
				return Recycler?.GetView(template, bindingContext)!;
			}
			else {
				var nativeView = GetNativeViewFromCacheOrCreateNew();
				UpdateNativeView(nativeView, bindingContext);
				return nativeView;
			}
		}
		/// <summary>
		/// A templated container only needs its binding context swapped, while a native view holds
		/// no binding and must be restyled. Views of any other type are left unchanged.
		/// </summary>
		protected void UpdateCore(global::Android.Views.View view, CellDataContextType bindingContext) {
			if(view is DevExpress.Maui.Core.Internal.DXViewContainer dxViewContainer) {
				dxViewContainer.Element.BindingContext = bindingContext;
			}
			else if(view is DevExpress.Android.Editors.Pickers.CalendarCellView nativeView) {
				UpdateNativeView(nativeView, bindingContext);
			}
		}
		/// <summary>
		/// Templated containers go back to the shared recycler; native views are reset and pushed
		/// to the front of this provider's cache. Any other view is ignored.
		/// </summary>
		public void Recycle(global::Android.Views.View view) {
			if(view is DevExpress.Maui.Core.Internal.DXViewContainer dxViewContainer) {
				Recycler?.RecycleView(dxViewContainer);
			}
			else if(view is DevExpress.Android.Editors.Pickers.CalendarCellView nativeView) {
				nativeView.OnRecycle();
				nativeViewsCache.Insert(0, nativeView);
			}
		}

		/// <summary>
		/// Recycled native cell views used as a stack: Recycle inserts at index 0 and the getter
		/// removes index 0, so the most recently recycled view is reused first.
		/// </summary>
		readonly List<DevExpress.Android.Editors.Pickers.CalendarCellView> nativeViewsCache = new List<DevExpress.Android.Editors.Pickers.CalendarCellView>();
		DevExpress.Android.Editors.Pickers.CalendarCellView GetNativeViewFromCacheOrCreateNew() {
			if(nativeViewsCache.Count > 0) {
				var result = nativeViewsCache[0];
				nativeViewsCache.RemoveAt(0);
				return result;
			}
			return new DevExpress.Android.Editors.Pickers.CalendarCellView(context);
		}
		/// <summary>
		/// Copies each visual setting from the cell info onto the native view, so a reused view
		/// carries no styling over from its previous cell; OnUpdate is called only after all
		/// properties are set.
		/// </summary>
		void UpdateNativeView(DevExpress.Android.Editors.Pickers.CalendarCellView calendarCellView, CellDataContextType bindingContext) {
			var cellViewInfo = GetCellViewInfo(bindingContext);
			// Font scaling follows the calendar's FontAutoScalingEnabled setting.
			var font = Maui.Core.Internal.FontBuilder.CreateFont(cellViewInfo.FontAttributes, cellViewInfo.FontFamily, cellViewInfo.FontSize, Calendar.FontAutoScalingEnabled);
			calendarCellView.Typeface = font.ConvertToTypeface(Calendar);
			var fontSize = font.GetFontSize(Calendar);
			// Passes the unit the font reports together with its value, rather than assuming a
			// fixed unit.
			calendarCellView.SetTextSize(fontSize.Unit, fontSize.Value);
			calendarCellView.SetBackgroundColor(cellViewInfo.BackgroundColor.ToAndroidColor());
			calendarCellView.TextColor = (int)cellViewInfo.TextColor.ToAndroidColor();
			calendarCellView.Text = cellViewInfo.DisplayText;
			calendarCellView.Circle = IsCircle;
			var padding = cellViewInfo.Padding;
			// Each side of the padding is converted to pixels by DXToPixels and then truncated by
			// the int cast.
			calendarCellView.SetPadding((int)context.DXToPixels(padding.Left), (int)context.DXToPixels(padding.Top), (int)context.DXToPixels(padding.Right), (int)context.DXToPixels(padding.Bottom));
			calendarCellView.PressedMarkColor = (int)Calendar.ActualAppearance.PressedItemColor.ToAndroidColor();
			// The mark takes the cell's ellipse color only when the cell is visible and its info
			// is selectable; otherwise it is made transparent, so hidden cells show no mark.
			if(IsViewVisible(bindingContext) && cellViewInfo is SelectableCellViewInfo selectableViewInfo)
				calendarCellView.MarkColor = (int)selectableViewInfo.EllipseBackgroundColor.ToAndroidColor();
			else
				calendarCellView.MarkColor = (int)DevExpress.Maui.Core.Internal.DXColor.Transparent.ToAndroidColor();
			calendarCellView.Enabled = !bindingContext.IsDisabled;
			calendarCellView.OnUpdate();
		}

		/// <summary>
		/// Supplies the font, colors, text and padding used when a native view is styled.
		/// </summary>
		protected abstract CellViewInfoType GetCellViewInfo(CellDataContextType cellDataContext);
		/// <summary>
		/// Hook for hiding cells; a false result makes the native mark transparent. The base
		/// returns true, so every cell counts as visible.
		/// </summary>
		protected virtual bool IsViewVisible(CellDataContextType cellDataContext) {
			return true;
		}
		/// <summary>
		/// When true, the native view draws its mark as a circle; in this document only the
		/// day-of-month provider turns it on.
		/// </summary>
		protected virtual bool IsCircle { get { return false; } }

		/// <summary>
		/// Resolves the template with the calendar as container, so a DataTemplateSelector can
		/// return a different template per cell, while a plain template comes back unchanged.
		/// </summary>
		Microsoft.Maui.Controls.DataTemplate GetTemplate(Func<object> getBindingContext) {
			return DataTemplate.SelectTemplate(getBindingContext(), Calendar);
		}
		protected abstract Microsoft.Maui.Controls.DataTemplate DataTemplate { get; }

		protected DXCalendar Calendar { get; private set; }
		/// <summary>
		/// Becomes null once Dispose drops the calendar reference, and the null-conditional callers
		/// then skip recycling.
		/// </summary>
		protected DXViewContainerRecycler Recycler { get { return Calendar?.ViewContainerRecycler; } }

		/// <summary>
		/// On explicit disposal, releases the cached native views and the calendar reference before
		/// the base class disposes the Java peer.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				nativeViewsCache.Clear();
				Calendar = null!;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Serves the row of weekday name cells, each addressed by a single cell index.
	/// </summary>
	class DayOfWeekViewProvider : CellViewProvider<CellViewInfo, DayOfWeekCellData>, DevExpress.Android.Editors.Pickers.Providers.IDayOfWeekViewProvider {
		public DayOfWeekViewProvider(global::Android.Content.Context context, DXCalendar calendar) : base(context, calendar) {
		}

		protected override Microsoft.Maui.Controls.DataTemplate DataTemplate { get { return Calendar.DayOfWeekCellTemplate; } }
		/// <summary>
		/// Builds fresh binding data on each call, so Check, Request and Update each get their own
		/// instance for the same index.
		/// </summary>
		DayOfWeekCellData GetBindingContext(int cellIndex) {
			return Calendar.CreateDayOfWeekCellData(cellIndex);
		}
		public bool Check(global::Android.Views.View view, int cellIndex) {
			return CheckViewCore(view, () => GetBindingContext(cellIndex));
		}
		public global::Android.Views.View Request(int cellIndex) {
			return RequestCore(GetBindingContext(cellIndex));
		}
		public void Update(global::Android.Views.View view, int cellIndex) {
			UpdateCore(view, GetBindingContext(cellIndex));
		}
		protected override CellViewInfo GetCellViewInfo(DayOfWeekCellData cellDataContext) {
			return Calendar.GetDayOfWeekCellViewInfo(cellDataContext);
		}
	}

	/// <summary>
	/// Serves the day cells of a month page, drawn as circles; trailing days from neighbouring
	/// months are hidden unless the calendar shows them.
	/// </summary>
	class DayOfMonthViewProvider : CellViewProvider<SelectableCellViewInfo, CalendarCellData>, DevExpress.Android.Editors.Pickers.Providers.IDayOfMonthViewProvider {
		public DayOfMonthViewProvider(global::Android.Content.Context context, DXCalendar calendar) : base(context, calendar) {
		}

		protected override Microsoft.Maui.Controls.DataTemplate DataTemplate { get { return Calendar.DayCellTemplate; } }
		protected override bool IsCircle { get { return true; } }

		/// <summary>
		/// The native side counts months from zero, while the calendar data counts them from one;
		/// for example, zeroBasedMonth 0 is passed on as month 1.
		/// </summary>
		CalendarCellData GetBindingContext(int year, int zeroBasedMonth, int cellIndex) {
			return Calendar.CreateDayCellData(year, zeroBasedMonth + 1, cellIndex);
		}
		protected override SelectableCellViewInfo GetCellViewInfo(CalendarCellData cellDataContext) {
			return Calendar.GetDayCellViewInfo(cellDataContext);
		}
		public bool Check(global::Android.Views.View view, int year, int zeroBasedMonth, int cellIndex) {
			return CheckViewCore(view, () => GetBindingContext(year, zeroBasedMonth, cellIndex));
		}
		/// <summary>
		/// Returns null for a hidden trailing day, which leaves that cell empty instead of creating
		/// a view for it.
		/// </summary>
		public global::Android.Views.View Request(int year, int zeroBasedMonth, int cellIndex) {
			var bindingContext = GetBindingContext(year, zeroBasedMonth, cellIndex);
			if(!IsViewVisible(bindingContext))
				return null;
			return RequestCore(bindingContext);
		}
		public void Update(global::Android.Views.View view, int year, int zeroBasedMonth, int cellIndex) {
			UpdateCore(view, GetBindingContext(year, zeroBasedMonth, cellIndex));
		}
		/// <summary>
		/// A cell is hidden only when it is trailing and ShowTrailingDays is off. For example, a
		/// trailing day with ShowTrailingDays false gives false, while a non-trailing day gives
		/// true whatever the setting.
		/// </summary>
		protected override bool IsViewVisible(CalendarCellData cellDataContext) {
			return !cellDataContext.IsTrailing || Calendar.ShowTrailingDays;
		}
	}

	/// <summary>
	/// Serves the month cells of a year page, addressed by year and cell index.
	/// </summary>
	class MonthViewProvider : CellViewProvider<SelectableCellViewInfo, CalendarCellData>, DevExpress.Android.Editors.Pickers.Providers.IMonthViewProvider {
		public MonthViewProvider(global::Android.Content.Context context, DXCalendar calendar) : base(context, calendar) {
		}

		protected override Microsoft.Maui.Controls.DataTemplate DataTemplate { get { return Calendar.MonthCellTemplate; } }

		CalendarCellData GetBindingContext(int year, int cellIndex) {
			return Calendar.CreateMonthCellData(year, cellIndex);
		}
		protected override SelectableCellViewInfo GetCellViewInfo(CalendarCellData cellDataContext) {
			return Calendar.GetMonthCellViewInfo(cellDataContext);
		}
		public bool Check(global::Android.Views.View view, int year, int cellIndex) {
			return CheckViewCore(view, () => GetBindingContext(year, cellIndex));
		}
		public global::Android.Views.View Request(int year, int cellIndex) {
			return RequestCore(GetBindingContext(year, cellIndex));
		}
		public void Update(global::Android.Views.View view, int year, int cellIndex) {
			UpdateCore(view, GetBindingContext(year, cellIndex));
		}
	}

	/// <summary>
	/// Serves the year cells of a decade page, addressed by decade and cell index.
	/// </summary>
	class YearViewProvider : CellViewProvider<SelectableCellViewInfo, CalendarCellData>, DevExpress.Android.Editors.Pickers.Providers.IYearViewProvider {
		public YearViewProvider(global::Android.Content.Context context, DXCalendar calendar) : base(context, calendar) {
		}

		protected override Microsoft.Maui.Controls.DataTemplate DataTemplate { get { return Calendar.YearCellTemplate; } }
		CalendarCellData GetBindingContext(int decade, int cellIndex) {
			return Calendar.CreateYearCellData(decade, cellIndex);
		}
		protected override SelectableCellViewInfo GetCellViewInfo(CalendarCellData cellDataContext) {
			return Calendar.GetYearCellViewInfo(cellDataContext);
		}
		public bool Check(global::Android.Views.View view, int decade, int cellIndex) {
			return CheckViewCore(view, () => GetBindingContext(decade, cellIndex));
		}
		public global::Android.Views.View Request(int decade, int cellIndex) {
			return RequestCore(GetBindingContext(decade, cellIndex));
		}
		public void Update(global::Android.Views.View view, int decade, int cellIndex) {
			UpdateCore(view, GetBindingContext(decade, cellIndex));
		}
	}

	/// <summary>
	/// Supplies the calendar header. Without a HeaderTemplate, one header element owned by the
	/// calendar serves every request; with a template, headers come from the recycler, wrapped in a
	/// border, so both paths yield a DXBorder.
	/// </summary>
	class CalendarHeaderViewProvider : Java.Lang.Object, DevExpress.Android.Editors.Pickers.Providers.IHeaderViewProvider {
		DXCalendar Calendar { get; }
		global::Android.Content.Context Context { get; }
		public CalendarHeaderViewProvider(global::Android.Content.Context context, DXCalendar calendar) {
			Context = context;
			Calendar = calendar;
		}
		DXViewContainerRecycler Recycler { get { return Calendar?.ViewContainerRecycler; } }
		/// <summary>
		/// The binding context is created first, so the template lambda and the recycler share the
		/// same instance.
		/// </summary>
		public global::Android.Views.View Request(int decade, int year, int month, DevExpress.Android.Editors.Pickers.CalendarViewStates states) {
			var bindingContext = CreateBindingContext(decade, year, month, states);
			var template = GetActualTemplate(() => bindingContext);
			if(template == null) {
				// The default header is built once: a border around the stock header view is added
				// to the calendar's visual children and stored in HeaderContainer, and later
				// requests return the platform view of that same element.
				var headerContainer = Calendar.HeaderContainer ?? new Maui.Core.DXBorder() {
					Content = new CalendarHeaderView()
				};
				if(Calendar.HeaderContainer == null) {
					Calendar.ChildrenConnector.VisualChildren.Add(headerContainer);
					Calendar.HeaderContainer = headerContainer;
				}
				// Dereferences the calendar's handler to get its MauiContext, so the calendar must
				// already have a handler when this runs.
				return ((VisualElement)Calendar.HeaderContainer).ToPlatform(Calendar.Handler.MauiContext);
			}
			// New template content is wrapped in a border, which matches the shape Update expects.
			return Recycler?.GetView(template, bindingContext, prepareNewElement: x => new Maui.Core.DXBorder() { Content = (Microsoft.Maui.Controls.View)x });
		}
		public void Update(global::Android.Views.View view, int decade, int year, int month, DevExpress.Android.Editors.Pickers.CalendarViewStates states) {
			// Uses the border inside a templated container, or falls back to the shared
			// HeaderContainer when the view is not a container or its element is not a border.
			var headerContainer = (((view as DevExpress.Maui.Core.Internal.DXViewContainer)?.Element) as Maui.Core.DXBorder ?? Calendar.HeaderContainer)!;
			((Microsoft.Maui.Controls.View)headerContainer.Content).IsVisible = Calendar.ShowHeader;
			// A new view model is assigned on every update.
			var bindingContext = CreateBindingContext(decade, year, month, states);
			headerContainer.BindingContext = bindingContext;
		}
		/// <summary>
		/// Only templated containers are returned to the recycler; any other view is left as it is.
		/// </summary>
		public void Recycle(global::Android.Views.View view, DevExpress.Android.Editors.Pickers.CalendarViewStates states) {
			if(view is DevExpress.Maui.Core.Internal.DXViewContainer dxViewContainer) {
				Recycler?.RecycleView(dxViewContainer);
			}
		}
		/// <summary>
		/// Any native cell view is accepted, a container is accepted only when its template matches
		/// the one selected now, and every other view is rejected.
		/// </summary>
		public bool Check(global::Android.Views.View view, int decade, int year, int month, DevExpress.Android.Editors.Pickers.CalendarViewStates states) {
			if(view is DevExpress.Android.Editors.Pickers.CalendarCellView) return true;
			if(view is DevExpress.Maui.Core.Internal.DXViewContainer dxViewContainer) {
				var template = GetActualTemplate(() => CreateBindingContext(decade, year, month, states));
				return dxViewContainer.Template == template;
			}
			return false;
		}
		/// <summary>
		/// Returns null when no HeaderTemplate is set, which Request takes as the signal to use the
		/// shared default header.
		/// </summary>
		Microsoft.Maui.Controls.DataTemplate GetActualTemplate(Func<object> getBindingContext) {
			var template = Calendar.HeaderTemplate;
			if(template == null)
				return null;
			return template.SelectTemplate(getBindingContext(), Calendar);
		}
		/// <summary>
		/// The view model is built from the calendar alone; the decade, year, month and states
		/// arguments do not feed into it.
		/// </summary>
		CalendarHeaderViewModel CreateBindingContext(int decade, int year, int month, DevExpress.Android.Editors.Pickers.CalendarViewStates states) {
			return new CalendarHeaderViewModel(Calendar);
		}
	}
}
