// Stand-in for Prism.Navigation's parameters, result and awareness interfaces: the values handed from one
// page's view model to the next, and the calls a page and its view model get on arrival and departure.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Prism.Navigation
{
    public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        /// <summary>
        /// The value under <paramref name="key"/>, or null when there is none.
        /// </summary>
        object this[string key] { get; }

        bool ContainsKey(string key);

        T GetValue<T>(string key);

        void Add(string key, object value);
    }

    public class NavigationParameters : INavigationParameters
    {
        private readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        public object this[string key] => _entries.Find(e => e.Key == key).Value;

        public bool ContainsKey(string key) => _entries.Exists(e => e.Key == key);

        public T GetValue<T>(string key) => this[key] is T value ? value : default;

        public void Add(string key, object value)
        {
            _entries.Add(new KeyValuePair<string, object>(key, value));
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// How a navigation ended: a failed one is reported here, never thrown.
    /// </summary>
    public interface INavigationResult
    {
        bool Success { get; }

        Exception Exception { get; }
    }

    internal class NavigationResult : INavigationResult
    {
        public NavigationResult(Exception exception = null)
        {
            Exception = exception;
        }

        public bool Success => Exception == null;

        public Exception Exception { get; }
    }

    /// <summary>
    /// Called on a page and on its view model: OnNavigatedTo on every arrival, going back included,
    /// and OnNavigatedFrom when the page is covered, popped or replaced.
    /// </summary>
    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);

        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware
    {
    }
}
