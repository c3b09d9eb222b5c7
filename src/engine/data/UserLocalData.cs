/*
 * Base for locally stored records; Id is each record's key in its table.
 */
namespace engine.data
{
    public abstract class UserLocalData
    {
        public abstract int Id { get; set; }
    }
}
