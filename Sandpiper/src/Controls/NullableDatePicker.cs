/*
 * A DatePicker whose Date property is nullable and hides the base DatePicker.Date. Its own two-way
 * DateProperty defaults to null. Setting a date copies it into the base Date, and picking a date
 * copies it back into the nullable Date.
 */
using System;
using Xamarin.Forms;

namespace Sandpiper.Controls
{
    /// <summary>
    /// A DatePicker whose date may be empty; it then shows DefaultText.
    /// </summary>
    public class NullableDatePicker : DatePicker
    {
        public static readonly new BindableProperty DateProperty = BindableProperty.Create(nameof(Date), typeof(DateTime?), typeof(NullableDatePicker), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                // Only a real date is pushed to the base picker; setting null leaves the base Date
                // as it was.
                if (newValue is DateTime date)
                {
                    ((DatePicker)bindable).Date = date;
                }
            });

        public static readonly BindableProperty DefaultTextProperty = BindableProperty.Create(nameof(DefaultText), typeof(string), typeof(NullableDatePicker));

        public NullableDatePicker()
        {
            // Without this, a date picked in the control would never reach the nullable Date or
            // its two-way binding.
            DateSelected += (sender, e) => Date = e.NewDate;
        }

        public new DateTime? Date
        {
            get => (DateTime?)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public string DefaultText
        {
            get => (string)GetValue(DefaultTextProperty);
            set => SetValue(DefaultTextProperty, value);
        }
    }
}
