namespace engine.data
{
    /// <summary>
    /// What a caller sets up alike on each player table: where it is stored, and how it loads.
    /// </summary>
    public interface IUserLocalStorageData
    {
        string                  TableName  { get; set; }
        SQLiteDBConnection      SqlConnect { get; set; }
        IProtobufDataSerializer Serializer { get; set; }

        void InitData();
    }
}
