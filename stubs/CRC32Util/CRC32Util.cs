// Stand-in for the maker's CRC-32 class, which can't be had here: it hands the bytes on to
// System.IO.Hashing's CRC-32 (the common IEEE 802.3 checksum) and returns it as a long.
using System.IO.Hashing;

namespace com.hp.btb.cee.util
{
    public class CRC32Util
    {
        public long getCRC32(byte[] data)
        {
            return Crc32.HashToUInt32(data);
        }
    }
}
