using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace eDocument.DOM
{
    /// <summary>
    /// Writes a form definition to its binary form (the .NET binary format of the object graph).
    /// </summary>
    internal static class BinarySerializer
    {
        public static byte[] Serialize(priroRo form)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, form);
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// Reads a form definition written by BinarySerializer.
    /// </summary>
    internal static class BinaryDeserializer
    {
        public static priroRo Deserialize(byte[] binary)
        {
            using (var stream = new MemoryStream(binary))
                return (priroRo)new BinaryFormatter().Deserialize(stream);
        }
    }
}
