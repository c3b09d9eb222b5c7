namespace engine.data
{
    /// <summary>
    /// Turns a player record into the blob stored in its row, and back.
    /// </summary>
    public interface IProtobufDataSerializer
    {
        byte[] Serialize<T>(T item);

        T Deserialize<T>(byte[] data);
    }
}
