/*
 * Trims entry text as the user types: currency fields may hold only one decimal point with at most
 * two digits after it, and any field is kept within MaxLength.
 */
using Xamarin.Forms;

namespace Sandpiper.Behaviors
{
    public class EntryLengthValidatorBehavior : Behavior<Entry>
    {
        public int MaxLength { get; set; }

        public bool IsCurrency { get; set; } = false;

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= OnEntryTextChanged;
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var senderEntry = (Entry)sender;

            if (!string.IsNullOrEmpty(senderEntry.Text))
            {
                //force two decimal limit
                if (IsCurrency)
                {
                    string text = senderEntry.Text;
                    string[] parts = text.Split('.');
                    if (parts.Length >= 2)
                    {
                        // For example "12.345" splits into "12" and "345", and "1.2.3" splits into
                        // three parts; either case drops only the last character, so "12.345"
                        // becomes "12.34".
                        if (parts[1].Length > 2 || parts.Length > 2)
                        {
                            text = text.Remove(text.Length - 1);
                            senderEntry.Text = text;
                        }
                    }
                }

                // max length of a field
                if (senderEntry.Text.Length > MaxLength)
                {
                    string text = senderEntry.Text;
                    text = text.Remove(text.Length - 1);
                    senderEntry.Text = text;
                }
            }
        }
    }
}
