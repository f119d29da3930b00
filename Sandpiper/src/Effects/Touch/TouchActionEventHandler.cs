/*
 * Handler signature for touch action events, receiving sender and TouchActionEventArgs.
 */
namespace Sandpiper.Effects.Touch
{
    public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs args);
}
