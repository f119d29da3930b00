/*
 * Event data for one touch action, carrying Id, TouchActionType, Location and IsInContact; all are
 * set once in the constructor, and private setters keep them read-only to handlers.
 */
using Sandpiper.Effects.Touch;
using System;
using Xamarin.Forms;

namespace Sandpiper.Effects.Touch
{
    public class TouchActionEventArgs : EventArgs
    {
        public Int32 Id { private set; get; }

        public TouchActionType Type { private set; get; }

        public Point Location { private set; get; }

        public bool IsInContact { private set; get; }

        public TouchActionEventArgs(int id, TouchActionType type, Point location, bool isInContact)
        {
            Id = id;
            Type = type;
            Location = location;
            IsInContact = isInContact;
        }
    }
}
