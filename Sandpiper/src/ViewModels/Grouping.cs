/*
 * Pairs a key with an observable list of items, for grouped display.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Sandpiper.ViewModels
{
    public class Grouping<TK, T> : ObservableCollection<T>
    {
        public TK Key { get; private set; }
        public Grouping(TK key, IEnumerable<T> items)
        {
            Key = key;
            // Adds through the inner Items list, so filling the group raises no change
            // notifications.
            foreach (var item in items)
                this.Items.Add(item);
        }
    }
}
