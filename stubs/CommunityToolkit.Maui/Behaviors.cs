// Stands in for CommunityToolkit.Maui's behaviors that the app sets: TouchBehavior (pressed/default
// looks of a tappable view), IconTintColorBehavior (an icon's tint), StatusBarBehavior (the status bar's
// colour and style) and EventToCommandBehavior (runs a command when the named event fires).
// The host has no touch renderer: the looks are kept and the default one is applied to the view.
using System.Reflection;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Core
{
	public enum StatusBarStyle { Default, LightContent, DarkContent }
}

namespace CommunityToolkit.Maui.Behaviors
{
	public class TouchBehavior : Behavior<VisualElement>
	{
		public static readonly BindableProperty DefaultScaleProperty = Create(nameof(DefaultScale), 1.0);
		public static readonly BindableProperty PressedScaleProperty = Create(nameof(PressedScale), 1.0);
		public static readonly BindableProperty DefaultOpacityProperty = Create(nameof(DefaultOpacity), 1.0);
		public static readonly BindableProperty PressedOpacityProperty = Create(nameof(PressedOpacity), 1.0);
		public static readonly BindableProperty DefaultBackgroundColorProperty = Create<Color>(nameof(DefaultBackgroundColor), null);
		public static readonly BindableProperty PressedBackgroundColorProperty = Create<Color>(nameof(PressedBackgroundColor), null);
		public static readonly BindableProperty DefaultAnimationDurationProperty = Create(nameof(DefaultAnimationDuration), 0);
		public static readonly BindableProperty PressedAnimationDurationProperty = Create(nameof(PressedAnimationDuration), 0);
		public static readonly BindableProperty DefaultAnimationEasingProperty = Create<Easing>(nameof(DefaultAnimationEasing), null);
		public static readonly BindableProperty PressedAnimationEasingProperty = Create<Easing>(nameof(PressedAnimationEasing), null);

		static BindableProperty Create<T>(string name, T value) =>
			BindableProperty.Create(name, typeof(T), typeof(TouchBehavior), value, propertyChanged: (b, _, _) => ((TouchBehavior)b).ApplyDefault());

		public double DefaultScale { get => (double)GetValue(DefaultScaleProperty); set => SetValue(DefaultScaleProperty, value); }
		public double PressedScale { get => (double)GetValue(PressedScaleProperty); set => SetValue(PressedScaleProperty, value); }
		public double DefaultOpacity { get => (double)GetValue(DefaultOpacityProperty); set => SetValue(DefaultOpacityProperty, value); }
		public double PressedOpacity { get => (double)GetValue(PressedOpacityProperty); set => SetValue(PressedOpacityProperty, value); }
		public Color DefaultBackgroundColor { get => (Color)GetValue(DefaultBackgroundColorProperty); set => SetValue(DefaultBackgroundColorProperty, value); }
		public Color PressedBackgroundColor { get => (Color)GetValue(PressedBackgroundColorProperty); set => SetValue(PressedBackgroundColorProperty, value); }
		public int DefaultAnimationDuration { get => (int)GetValue(DefaultAnimationDurationProperty); set => SetValue(DefaultAnimationDurationProperty, value); }
		public int PressedAnimationDuration { get => (int)GetValue(PressedAnimationDurationProperty); set => SetValue(PressedAnimationDurationProperty, value); }
		public Easing DefaultAnimationEasing { get => (Easing)GetValue(DefaultAnimationEasingProperty); set => SetValue(DefaultAnimationEasingProperty, value); }
		public Easing PressedAnimationEasing { get => (Easing)GetValue(PressedAnimationEasingProperty); set => SetValue(PressedAnimationEasingProperty, value); }

		VisualElement element;

		protected override void OnAttachedTo(VisualElement bindable)
		{
			base.OnAttachedTo(bindable);
			element = bindable;
			ApplyDefault();
		}

		protected override void OnDetachingFrom(VisualElement bindable)
		{
			element = null;
			base.OnDetachingFrom(bindable);
		}

		/// <summary>
		/// Only the default look is applied, on attach and on every property change. The Pressed
		/// values, durations and easings are stored but never used, unlike the toolkit, which
		/// animates the view to them when it is touched.
		/// </summary>
		void ApplyDefault()
		{
			if (element == null) return;
			element.Scale = DefaultScale;
			element.Opacity = DefaultOpacity;
			if (DefaultBackgroundColor != null) element.BackgroundColor = DefaultBackgroundColor;
		}
	}

	/// <summary>
	/// This stub only stores TintColor, while the toolkit's behavior tints the attached view's
	/// image with it.
	/// </summary>
	public class IconTintColorBehavior : Behavior<View>
	{
		public static readonly BindableProperty TintColorProperty =
			BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior));

		public Color TintColor { get => (Color)GetValue(TintColorProperty); set => SetValue(TintColorProperty, value); }
	}

	/// <summary>
	/// This stub only stores the colour and style, while the toolkit's behavior applies them to the
	/// platform status bar.
	/// </summary>
	public class StatusBarBehavior : Behavior<Page>
	{
		public static readonly BindableProperty StatusBarColorProperty =
			BindableProperty.Create(nameof(StatusBarColor), typeof(Color), typeof(StatusBarBehavior), Colors.Black);
		public static readonly BindableProperty StatusBarStyleProperty =
			BindableProperty.Create(nameof(StatusBarStyle), typeof(Core.StatusBarStyle), typeof(StatusBarBehavior), Core.StatusBarStyle.Default);

		public Color StatusBarColor { get => (Color)GetValue(StatusBarColorProperty); set => SetValue(StatusBarColorProperty, value); }
		public Core.StatusBarStyle StatusBarStyle { get => (Core.StatusBarStyle)GetValue(StatusBarStyleProperty); set => SetValue(StatusBarStyleProperty, value); }
	}

	public class EventToCommandBehavior : Behavior<VisualElement>
	{
		public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
		public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));
		public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

		public string EventName { get => (string)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }
		public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
		public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
		/// <summary>A property path into the event's arguments whose value is passed to the command.</summary>
		public string EventArgsParameterPath { get; set; }

		VisualElement element;
		EventInfo eventInfo;
		Delegate handler;

		protected override void OnAttachedTo(VisualElement bindable)
		{
			base.OnAttachedTo(bindable);
			element = bindable;
			BindingContext = bindable.BindingContext;
			bindable.BindingContextChanged += OnElementBindingContextChanged;
			eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
				?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event named {EventName} on {bindable.GetType().Name}");
			var invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
			var parameters = invoke.GetParameters().Select(p => System.Linq.Expressions.Expression.Parameter(p.ParameterType)).ToArray();
			var call = System.Linq.Expressions.Expression.Call(System.Linq.Expressions.Expression.Constant(this),
				typeof(EventToCommandBehavior).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance),
				System.Linq.Expressions.Expression.Convert(parameters[^1], typeof(object)));
			handler = System.Linq.Expressions.Expression.Lambda(eventInfo.EventHandlerType, call, parameters).Compile();
			eventInfo.AddEventHandler(bindable, handler);
		}

		protected override void OnDetachingFrom(VisualElement bindable)
		{
			bindable.BindingContextChanged -= OnElementBindingContextChanged;
			eventInfo?.RemoveEventHandler(bindable, handler);
			element = null;
			base.OnDetachingFrom(bindable);
		}

		void OnElementBindingContextChanged(object sender, EventArgs e) => BindingContext = element?.BindingContext;

		void OnEvent(object eventArgs)
		{
			var parameter = CommandParameter;
			if (parameter == null && !string.IsNullOrEmpty(EventArgsParameterPath) && eventArgs != null)
			{
				parameter = eventArgs;
				foreach (var name in EventArgsParameterPath.Split('.'))
					parameter = parameter?.GetType().GetRuntimeProperty(name)?.GetValue(parameter);
			}
			if (Command?.CanExecute(parameter) == true)
				Command.Execute(parameter);
		}
	}
}
