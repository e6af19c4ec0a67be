// Stands in for the CommunityToolkit.Maui package (EventToCommandBehavior): when the named event of
// the view fires, runs Command with CommandParameter, or else with the value at
// EventArgsParameterPath in the event's arguments (or the arguments themselves).
using System.Reflection;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Behaviors;

public class EventToCommandBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty EventNameProperty =
        BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));
    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));
    public static readonly BindableProperty EventArgsParameterPathProperty =
        BindableProperty.Create(nameof(EventArgsParameterPath), typeof(string), typeof(EventToCommandBehavior));

    static readonly MethodInfo onEvent =
        typeof(EventToCommandBehavior).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance);

    EventInfo eventInfo;
    Delegate handler;

    public string EventName { get => (string)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }
    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
    public string EventArgsParameterPath { get => (string)GetValue(EventArgsParameterPathProperty); set => SetValue(EventArgsParameterPathProperty, value); }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event '{EventName}' on {bindable.GetType().Name}");
        handler = Delegate.CreateDelegate(eventInfo.EventHandlerType!, this, onEvent);
        eventInfo.AddEventHandler(bindable, handler);
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        eventInfo?.RemoveEventHandler(bindable, handler);
        base.OnDetachingFrom(bindable);
    }

    void OnEvent(object sender, EventArgs args)
    {
        var parameter = CommandParameter ?? ValueAtPath(args, EventArgsParameterPath);
        if (Command?.CanExecute(parameter) == true)
            Command.Execute(parameter);
    }

    static object ValueAtPath(object source, string path)
    {
        if (string.IsNullOrEmpty(path))
            return source;
        foreach (var name in path.Split('.'))
            source = source?.GetType().GetRuntimeProperty(name)?.GetValue(source);
        return source;
    }
}
