using System;
using System.IO;
using System.Text;
using Xunit;

namespace Lanvitra.Tests.Part003
{
    public class InterfaceTests
    {
        [Fact]
        public void CreateQRCode_WritesACodeThatDecodeQRCodeReadsBackInTwoCalls()
        {
            const string text = "https://app.example/verbinden?mandant=4711&name=Müller";
            string file = Path.Combine(Path.GetTempPath(), "qr-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                using (var bitmap = Interface.CreateQRCode(text))
                    bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);

                // First call: length 0 asks for the length, which counts one extra slot.
                IntPtr length = IntPtr.Zero;
                Interface.DecodeQRCode(file, null, ref length);
                Assert.Equal(text.Length + 1, length.ToInt32());

                // Second call: the caller's buffer gets the cached text.
                var result = new StringBuilder(length.ToInt32());
                Interface.DecodeQRCode(file, result, ref length);
                Assert.Equal(text, result.ToString());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DecodeQRCode_LeavesTheLengthAtZeroForAnImageWithoutCode()
        {
            string file = Path.Combine(Path.GetTempPath(), "leer-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                using (var bitmap = new System.Drawing.Bitmap(120, 120))
                {
                    using (var g = System.Drawing.Graphics.FromImage(bitmap))
                        g.Clear(System.Drawing.Color.White);
                    bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                }

                IntPtr length = IntPtr.Zero;
                Interface.DecodeQRCode(file, null, ref length);
                Assert.Equal(0, length.ToInt32());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
