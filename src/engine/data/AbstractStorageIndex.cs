/*
 * Contract that every index keeps, so storage can mirror each record add, removal, update and
 * clear.
 */
namespace engine.data
{
    public abstract class AbstractStorageIndex<T> where T : class
    {
        public abstract void AddObject    (T data);
        public abstract void RemoveObject (T data);
        public abstract void UpdateObject (T data);
        public abstract void Clear();
    }
}
