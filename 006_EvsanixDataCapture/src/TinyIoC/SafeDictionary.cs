/*
 * A Dictionary wrapper that locks every access. Storing a value under a key that already exists
 * disposes the old value first, and disposing the dictionary disposes every value. Remove and
 * Clear drop entries without disposing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TinyIoC {

  internal class SafeDictionary<TKey, TValue> : IDisposable {
    private readonly object _Padlock = new object ();
    private readonly Dictionary<TKey, TValue> _Dictionary = new Dictionary<TKey, TValue> ();

    /// <summary>
    /// Only a setter exists, so reading goes through TryGetValue.
    /// </summary>
    public TValue this [TKey key] {
      set {
        lock (_Padlock) {
          TValue current;
          // The old value is disposed before the new one takes its place, so the dictionary owns
          // what it stores.
          if (_Dictionary.TryGetValue (key, out current)) {
            IDisposable disposable = current as IDisposable;
            if (disposable != null) {
              disposable.Dispose ();
            }
          }
          _Dictionary [key] = value;
        }
      }
    }

    public bool ContainsKey (TKey key)
    {
      lock (_Padlock) {
        return _Dictionary.ContainsKey (key);
      }
    }

    public bool TryGetValue (TKey key, out TValue value)
    {
      lock (_Padlock) {
        return _Dictionary.TryGetValue (key, out value);
      }
    }

    /// <summary>
    /// The removed value is not disposed and stays the caller's to dispose.
    /// </summary>
    public bool Remove (TKey key)
    {
      lock (_Padlock) {
        return _Dictionary.Remove (key);
      }
    }

    public void Clear ()
    {
      lock (_Padlock) {
        _Dictionary.Clear ();
      }
    }

    public IEnumerable<TKey> Keys {
      get {
        lock (_Padlock) {
          return new List<TKey> (_Dictionary.Keys);
        }
      }
    }

    public void Dispose ()
    {
      lock (_Padlock) {
        // Only values that implement IDisposable are disposed. The entries stay in the dictionary
        // afterwards.
        foreach (IDisposable item in _Dictionary.Values.Where (item => item is IDisposable).Select (item => item as IDisposable)) {
          item.Dispose ();
        }
      }

      GC.SuppressFinalize (this);
    }
  }
}
