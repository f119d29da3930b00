/*
 * Kinds of touch action reported in TouchActionEventArgs.Type.
 */
namespace Sandpiper.Effects.Touch
{
    public enum TouchActionType
    {
        Entered,
        Pressed,
        Moved,
        Released,
        Exited,
        Cancelled
    }
}
