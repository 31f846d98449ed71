using System.Collections.Generic;

/// <summary>
/// Dictionary that stores values and is indexed with two keys
/// </summary>
/// <typeparam name="TKey1">The type of the first key.</typeparam>
/// <typeparam name="TKey2">The type of the second key.</typeparam>
/// <typeparam name="TValue">The type of the value.</typeparam>
class TwoKeyDictionary<TKey1, TKey2, TValue>
{
    /// <summary>
    /// An inner dictionary exists for a first key only while it holds at least one entry. Add
    /// creates it on demand and Remove drops it once it is emptied.
    /// </summary>
    private Dictionary<TKey1, Dictionary<TKey2, TValue>> dictionary;
    public TwoKeyDictionary()
    {
        dictionary = new Dictionary<TKey1, Dictionary<TKey2, TValue>>();
    }
    /// <summary>
    /// Adds the val with the specified key.
    /// </summary>
    /// <param name="key1">The key1.</param>
    /// <param name="key2">The key2.</param>
    /// <param name="value">The val.</param>
    public void Add(TKey1 key1, TKey2 key2, TValue value)
    {
        Dictionary<TKey2, TValue> innerDictionary;
        if (!dictionary.TryGetValue(key1, out innerDictionary))
        {
            innerDictionary = new Dictionary<TKey2, TValue>();
            dictionary[key1] = innerDictionary;
        }
        // Indexer assignment replaces the value for an existing key pair rather than throwing as
        // Dictionary.Add would.
        innerDictionary[key2] = value;
    }
    /// <summary>
    /// Tries the get the value with the specified keys.
    /// </summary>
    /// <param name="key1">The key1.</param>
    /// <param name="key2">The key2.</param>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public bool TryGetValue(TKey1 key1, TKey2 key2, out TValue value)
    {
        // The out value must be set on every path, and it stays default when the first key is
        // absent.
        value = default(TValue);
        Dictionary<TKey2, TValue> innerDictionary;
        if (dictionary.TryGetValue(key1, out innerDictionary))
        {
            return innerDictionary.TryGetValue(key2, out value);
        }
        return false;
    }
    /// <summary>
    /// Determines whether contains the specified keys.
    /// </summary>
    /// <param name="key1">The key1.</param>
    /// <param name="key2">The key2.</param>
    /// <returns>
    ///   <c>true</c> if the specified key1 contains key; otherwise, <c>false</c>.
    /// </returns>
    public bool ContainsKey(TKey1 key1, TKey2 key2)
    {
        if (dictionary.ContainsKey(key1))
        {
            return dictionary[key1].ContainsKey(key2);
        }
        return false;
    }
    /// <summary>
    /// Removes the value that corresponds to the specified keys.
    /// </summary>
    /// <param name="key1">The first-level key.</param>
    /// <param name="key2">The second-level key.</param>
    /// <returns><c>true</c> if the value is removed; otherwise, <c>false</c>.</returns>
    public bool Remove(TKey1 key1, TKey2 key2)
    {
        Dictionary<TKey2, TValue> innerDictionary;
        if (dictionary.TryGetValue(key1, out innerDictionary))
        {
            if (innerDictionary.Remove(key2))
            {
                // Dropping the emptied inner dictionary keeps the rule above, so first keys with
                // no entries do not accumulate.
                if (innerDictionary.Count == 0)
                {
                    dictionary.Remove(key1);
                }
                return true;
            }
        }
        return false;
    }
}
