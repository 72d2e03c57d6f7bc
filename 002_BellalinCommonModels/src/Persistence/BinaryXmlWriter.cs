/*
 * Serializes an object of type T with DataContractSerializer into a byte array, in the format that
 * BinaryXmlReader's Read expects.
 */
using System.IO;
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Persistence
{
    public sealed class BinaryXmlWriter<T>
    {
        public byte[] Write(T data)
        {

            var dataContractSerializer = new DataContractSerializer(typeof (T));
            byte[] result;
            using (var memoryStream = new MemoryStream())
            {
                dataContractSerializer.WriteObject(memoryStream, data);
                // ToArray copies the written bytes out before the stream is disposed at the end of
                // the using block.
                result = memoryStream.ToArray();
            }
            return result;
        }
    }
}
