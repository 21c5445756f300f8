/*
 * Wraps a ConcurrentDictionary owned by the caller and raises OnValueChanged with the key whenever
 * the indexer stores a value that object.Equals finds different from the current one. The setter
 * reads the key first, so only existing keys can be set, and a missing key throws
 * KeyNotFoundException.
 */
using System;
using System.Collections.Concurrent;

namespace AutoControl
    {
    public class DictionaryWapper<TKey, TValue>
        {
        private ConcurrentDictionary<TKey, TValue> _dict;

        public event EventHandler<ValueChangedEventArgs<TKey>> OnValueChanged;

        public DictionaryWapper(ConcurrentDictionary<TKey, TValue> dict)
            {
            this._dict = dict;
            }

        public TValue this[TKey Key]
            {
            get { return _dict[Key]; }
            set
                {
                if (!Equals(_dict[Key], value))
                    {
                    _dict[Key] = value;
                    OnValueChanged?.Invoke(this, new ValueChangedEventArgs<TKey>(Key));
                    }
                }
            }



        public class ValueChangedEventArgs<T> : EventArgs
            {
            public T Key { get; set; }

            public ValueChangedEventArgs(T key)
                {
                Key = key;
                }
            }
        }
    }
