/*
 * Reports whether a whole file is valid UTF-8. The stream overload reads the entire file into one
 * buffer. The byte overload walks that buffer one encoded character at a time, asking IsValid for
 * each sequence's length and stopping at the first invalid one. An empty file counts as valid.
 */
using System;
using System.IO;


namespace Lanvitra.Basis.Util
{
    public class CheckUnicodeUTF8
    {
        /// <summary>
        /// Disposing the buffered stream after the check closes the file.
        /// </summary>
        public static bool Check(string fileName)
        {
            using (var sr = new BufferedStream(File.OpenRead(fileName)))
                return IsUtf8(sr);
        }

        /// <summary>
        /// Reads from the start into a 4 KB buffer and doubles the size until a read returns less
        /// than the buffer holds, which ends the loop. A 5000-byte file reads 4096 bytes at 4 KB,
        /// then all 5000 at 8 KB. A file of exactly 4096 bytes needs a second pass to see a short
        /// read.
        /// </summary>
        private static bool IsUtf8(Stream stream)
        {
            int count = 4 * 1024;
            byte[] buffer;
            int read;

            while (true)
            {
                buffer = new byte[count];

                stream.Seek(0, SeekOrigin.Begin);
                read = stream.Read(buffer, 0, count);

                if (read < count)
                    break;

                buffer = null;
                count *= 2;
            }

            return IsUtf8(buffer, read);
        }

        /// <summary>
        /// Moves ahead by the length IsValid reports and returns true only if every sequence within
        /// length checks out, so a sequence cut off by the end of the data fails.
        /// </summary>
        private static bool IsUtf8(byte[] buffer, int length)
        {
            int position = 0;
            int bytes = 0;

            while (position < length)
            {
                if (!IsValid(buffer, position, length, ref bytes))
                    return false;

                position += bytes;
            }
            return true;
        }

        /// <summary>
        /// Sets bytes to the length of the sequence that starts at position and returns whether it
        /// is well-formed UTF-8. Lead bytes C0, C1 and F5 to FF, and continuation bytes 80 to BF in
        /// lead position, match no branch and reach the final false.
        /// </summary>
        private static bool IsValid(byte[] buffer, int position, int length, ref int bytes)
        {
            if (length > buffer.Length)
                throw new ArgumentException("Invalid length");

            // A position past the data counts as the end: valid, with zero length.
            if (position > length - 1)
            {
                bytes = 0;
                return true;
            }

            byte ch = buffer[position];

            if (ch <= 0x7F)
            {
                bytes = 1;
                return true;
            }

            // Two-byte sequence: a lead byte C2 to DF plus one continuation byte 80 to BF; a lead
            // byte in the last position fails.
            if (ch >= 0xC2 && ch <= 0xDF)
            {
                if (position > length - 2)
                {
                    bytes = 0;
                    return false;
                }

                if (buffer[position + 1] < 0x80 || buffer[position + 1] > 0xBF)
                {
                    bytes = 0;
                    return false;
                }
                bytes = 2;
                return true;
            }

            // After E0 the second byte must be A0 to BF, which rejects three-byte forms of values
            // that fit in two bytes.
            if (ch == 0xE0)
            {
                if (position > length - 3)
                {
                    bytes = 0;
                    return false;
                }
                if (buffer[position + 1] < 0xA0 || buffer[position + 1] > 0xBF ||
                    buffer[position + 2] < 0x80 || buffer[position + 2] > 0xBF)
                {
                    bytes = 0;
                    return false;
                }
                bytes = 3;
                return true;
            }

            if (ch >= 0xE1 && ch <= 0xEF)
            {
                if (position > length - 3)
                {
                    bytes = 0;
                    return false;
                }
                if (buffer[position + 1] < 0x80 || buffer[position + 1] > 0xBF ||
                    buffer[position + 2] < 0x80 || buffer[position + 2] > 0xBF)
                {
                    bytes = 0;
                    return false;
                }
                bytes = 3;
                return true;
            }

            // After F0 the second byte must be 90 to BF, which rejects four-byte forms of values
            // below U+10000.
            if (ch == 0xF0)
            {
                if (position > length - 4)
                {
                    bytes = 0;
                    return false;
                }
                if (buffer[position + 1] < 0x90 || buffer[position + 1] > 0xBF ||
                    buffer[position + 2] < 0x80 || buffer[position + 2] > 0xBF ||
                    buffer[position + 3] < 0x80 || buffer[position + 3] > 0xBF)
                {
                    bytes = 0;
                    return false;
                }
                bytes = 4;
                return true;
            }

            // After F4 the second byte must be 80 to 8F, so nothing above U+10FFFF is accepted.
            if (ch == 0xF4)
            {
                if (position > length - 4)
                {
                    bytes = 0;
                    return false;
                }
                if (buffer[position + 1] < 0x80 || buffer[position + 1] > 0x8F ||
                    buffer[position + 2] < 0x80 || buffer[position + 2] > 0xBF ||
                    buffer[position + 3] < 0x80 || buffer[position + 3] > 0xBF)
                {
                    bytes = 0;
                    return false;
                }
                bytes = 4;
                return true;
            }

            if (ch >= 0xF1 && ch <= 0xF3)
            {
                if (position > length - 4)
                {
                    bytes = 0;
                    return false;
                }
                if (buffer[position + 1] < 0x80 || buffer[position + 1] > 0xBF ||
                    buffer[position + 2] < 0x80 || buffer[position + 2] > 0xBF ||
                    buffer[position + 3] < 0x80 || buffer[position + 3] > 0xBF)
                {
                    bytes = 0;
                    return false;
                }
                bytes = 4;
                return true;
            }

            return false;
        }
    }
}
