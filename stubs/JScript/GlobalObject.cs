// Stand-in for Microsoft.JScript's GlobalObject.decodeURI, which Mono doesn't have. The rule is
// the script language's: each %XX sequence is decoded as UTF-8, except the escapes of the reserved
// characters ; / ? : @ & = + $ , # which stay as they are; malformed input throws UriFormatException.
using System;
using System.Text;

namespace Microsoft.JScript
{
    public class GlobalObject
    {
        private const string Reserved = ";/?:@&=+$,#";

        public static string decodeURI(string encodedURI)
        {
            StringBuilder result = new StringBuilder();
            UTF8Encoding utf8 = new UTF8Encoding(false, true);
            for (int k = 0; k < encodedURI.Length; k++)
            {
                if (encodedURI[k] != '%')
                {
                    result.Append(encodedURI[k]);
                    continue;
                }
                int start = k;
                byte first = hexByte(encodedURI, k);
                k += 2;
                if (first < 0x80)
                {
                    char c = (char)first;
                    if (Reserved.IndexOf(c) >= 0)
                    {
                        result.Append(encodedURI, start, 3);
                    }
                    else
                    {
                        result.Append(c);
                    }
                    continue;
                }
                // The number of leading 1 bits gives the length of the UTF-8 sequence (2 to 4).
                int n = first >= 0xF0 ? 4 : first >= 0xE0 ? 3 : first >= 0xC0 ? 2 : 0;
                if (n == 0 || first >= 0xF8)
                {
                    throw new UriFormatException("URI to be decoded is incorrectly formatted");
                }
                byte[] octets = new byte[n];
                octets[0] = first;
                for (int j = 1; j < n; j++)
                {
                    k++;
                    octets[j] = hexByte(encodedURI, k);
                    if ((octets[j] & 0xC0) != 0x80)
                    {
                        throw new UriFormatException("URI to be decoded is incorrectly formatted");
                    }
                    k += 2;
                }
                try
                {
                    result.Append(utf8.GetString(octets));
                }
                catch (ArgumentException)
                {
                    throw new UriFormatException("URI to be decoded is incorrectly formatted");
                }
            }
            return result.ToString();
        }

        // The byte written as "%XX" at position k.
        private static byte hexByte(string s, int k)
        {
            byte value;
            if (k + 2 >= s.Length || s[k] != '%' || !byte.TryParse(s.Substring(k + 1, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out value))
            {
                throw new UriFormatException("URI to be decoded is incorrectly formatted");
            }
            return value;
        }
    }
}
