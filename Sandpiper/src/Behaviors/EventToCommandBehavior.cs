/*
 * Bridges any named event of a Xamarin.Forms view to an ICommand. On attach it looks up the event
 * named by EventName through reflection, binds OnEvent to a delegate of that event's own handler
 * type, and subscribes it. On detach it unsubscribes that same stored delegate. EventName must
 * therefore be set before the behavior is attached.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Sandpiper.Behaviors
{
    /// <summary>
    /// Runs Command when the view raises the event named EventName.
    /// </summary>
    public class EventToCommandBehavior : BehaviorBase<View>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        /// <summary>
        /// The event and delegate found at attach are kept so that detach can remove exactly the
        /// handler that was added.
        /// </summary>
        private EventInfo _eventInfo;
        private Delegate _handler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // An unknown event name throws at attach time, so a misspelt name fails at once
            // instead of silently never firing.
            _eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"EventToCommandBehavior: no event '{EventName}' on {bindable.GetType().Name}");
            // The delegate is built with the event's own handler type, so the one OnEvent method
            // can serve events with differing argument types.
            _handler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent))
                .CreateDelegate(_eventInfo.EventHandlerType, this);
            _eventInfo.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // The null check lets a detach that follows a failed attach pass without error.
            _eventInfo?.RemoveEventHandler(bindable, _handler);
            base.OnDetachingFrom(bindable);
        }

        private void OnEvent(object sender, object eventArgs)
        {
            // The sender and the event arguments are not passed on: the command always gets null,
            // and it is skipped when CanExecute(null) is false.
            if (Command != null && Command.CanExecute(null))
            {
                Command.Execute(null);
            }
        }
    }
}
