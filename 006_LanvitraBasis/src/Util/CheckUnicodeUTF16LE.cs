using System.IO;

namespace Lanvitra.Basis.Util
{
    /// <summary>
    /// Tells whether a file is UTF-16 little endian: it starts with FF FE, or, without that mark,
    /// at least every second of the first bytes (at odd positions) is zero, as in Latin text.
    /// </summary>
    public class CheckUnicodeUTF16LE
    {
        public static bool Check(string fileName)
        {
            byte[] buffer = new byte[4096];
            int read;
            using (FileStream fs = File.OpenRead(fileName))
                read = fs.Read(buffer, 0, buffer.Length);

            if (read >= 2 && buffer[0] == 0xFF && buffer[1] == 0xFE)
                return true;
            if (read < 2)
                return false;

            int iPairs = read / 2;
            int iZeroHigh = 0;
            for (int i = 0; i < iPairs; i++)
            {
                if (buffer[2 * i + 1] == 0 && buffer[2 * i] != 0)
                    iZeroHigh++;
            }
            return iZeroHigh * 2 >= iPairs;
        }
    }
}
