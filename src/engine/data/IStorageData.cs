/*
 * Base for stored tables, with no-op hooks to load data and to clear it.
 */
using engine.data;

namespace engine.data
{
    public abstract class IStorageData
    {       
		public virtual void InitData   (object data){ }
        public virtual void InitData(){}
        public virtual void Clear(){}
    }
}
