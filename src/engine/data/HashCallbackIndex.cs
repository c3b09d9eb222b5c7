using System;

namespace engine.data
{
    /// <summary>
    /// A HashIndex whose key is given by a callback.
    /// </summary>
    public class HashCallbackIndex<K, T> : HashIndex<K, T> where T : class
    {
        private readonly Func<T, HashIndex<K, T>, K> _callback;

        public HashCallbackIndex(Func<T, HashIndex<K, T>, K> callback)
        {
            _callback = callback;
        }

        public override K GetIndexField(T data, HashIndex<K, T> index)
        {
            return _callback(data, index);
        }
    }
}
