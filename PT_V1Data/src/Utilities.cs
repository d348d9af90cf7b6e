/*
 * Forwards XML file serialization and CRC32 calls to PT_Common.Common.
 */
namespace PT_V1Data
{
    public static class Utilities
    {
        public static class XMLFileSerializer<T> where T : class
        {
            public static T Deserialize(string fileName)
            {
                // Failure reported by the common call becomes a null result, so callers test for
                // null instead of a bool.
                T data = null;
                return PT_Common.Common.XMLFileSerializer<T>.Deserialize(fileName, ref data) ? data : null;
            }

            public static bool Serialize(string fileName, T data)
            {
                return PT_Common.Common.XMLFileSerializer<T>.Serialize(fileName, data);
            }
        }

        public static uint CRC32(byte[] data, int length, uint crc)
        {
            return PT_Common.Common.CRC32(data, length, crc);
        }
    }
}
