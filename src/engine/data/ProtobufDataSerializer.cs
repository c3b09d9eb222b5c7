/*
 * Turns any protobuf-net contract object into a byte array and back, each call on its own
 * MemoryStream, so the player storages can keep records as byte rows.
 */
using System.IO;
using ProtoBuf;

namespace engine.data
{
    /// <summary>
    /// IProtobufDataSerializer over protobuf-net.
    /// </summary>
    public sealed class ProtobufDataSerializer : IProtobufDataSerializer
    {
        public byte[] Serialize<T>(T item)
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, item);
                // ToArray copies only the bytes written, so the array has no unused buffer space
                // at its end.
                return stream.ToArray();
            }
        }

        public T Deserialize<T>(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return Serializer.Deserialize<T>(stream);
            }
        }
    }
}
