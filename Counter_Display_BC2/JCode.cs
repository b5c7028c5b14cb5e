/*
 * Chooses an encoding from a file's bytes. A leading EF BB BF gives UTF-8 with BOM. Bytes that
 * decode as strict UTF-8, an empty file included, give UTF-8 without BOM. Anything else gives
 * Shift_JIS.
 */
using System.IO;
using System.Text;

namespace JCode_Detect
{
    public static class JCode
    {
        /// <summary>
        /// File encoding detection (UTF-8 with or without BOM, else Shift_JIS)
        /// </summary>
        public static Encoding GetCode(string file)
        {
            byte[] data = File.ReadAllBytes(file);

            if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
            {
                return new UTF8Encoding(true);
            }

            try
            {
                // The second argument makes invalid bytes throw rather than be replaced, and that
                // exception selects Shift_JIS.
                new UTF8Encoding(false, true).GetString(data);
                return new UTF8Encoding(false);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding("shift_jis");
            }
        }
    }
}
