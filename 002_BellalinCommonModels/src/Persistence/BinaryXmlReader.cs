/*
 * Turns a byte array written by DataContractSerializer back into an object of type T, building a
 * fresh serializer for each call and reading from an in-memory stream.
 */
using System.IO;
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Persistence
{
    public sealed class BinaryXmlReader<T>
    {
        public T Read(byte[] bytes)
        {

            var dataContractSerializer = new DataContractSerializer(typeof (T));
            T result;
            using (var memoryStream = new MemoryStream(bytes))
            {
                result = (T) dataContractSerializer.ReadObject(memoryStream);
            }
            return result;
        }
    }
}
