/*
 * Decodes QR images into text that is handed over in two calls, and renders text as QR bitmaps. A
 * call with resLength 0 decodes the file, stores the text in a static field and sets resLength to
 * its length plus one. A following call with a positive resLength appends the stored text to the
 * caller's StringBuilder and clears it.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;


using ZXing;


public class Interface
{
    /// <summary>
    /// Holds text between the sizing call and the copying call, and is shared by all callers.
    /// </summary>
    private static string currentDecodeResult;

    /// <summary>
    /// 解码接口
    /// </summary>
    /// <param name="file">二维码图片完整路径</param>
    /// <param name="result">解码结果（一般情况下为dll创建的StringBuilder对象，并作为引用传入此参数）</param>
    /// <param name="resLength">解码结果长度（一般情况下调用者创建IntPtr对象，并传入resLength长度等于result长度）</param>
    public static void DecodeQRCode(string file, StringBuilder result, ref IntPtr resLength)
    {
        // For a stored "ABC", the first call returned 4, so Substring(0, 3) appends "ABC".
        if (resLength.ToInt32() > 0 && !string.IsNullOrEmpty(currentDecodeResult))
        {
            result.Append(currentDecodeResult.Substring(0, resLength.ToInt32() - 1));
            // Cleared so that the next call decodes a file again.
            currentDecodeResult = string.Empty;
            return;
        }

        try
        {
            var barcodeReader = new ZXing.BarcodeReader { AutoRotate = false, TryInverted = false };
            using (var image = (Bitmap)Bitmap.FromFile(file))
            {
                var res = barcodeReader.Decode(image);
                if (null != res)
                {
                    currentDecodeResult = res.Text;
                    if (resLength.ToInt32() == 0)
                    {
                        resLength = new IntPtr(currentDecodeResult.Length + 1);
                    }
                }
                else
                {
                    // Used when the plain read finds nothing: it adds a global histogram
                    // binarizer, rotation, inverted images and a harder search.
                    var flippedReader = new ZXing.BarcodeReader((Reader)null, null, ls => new ZXing.Common.GlobalHistogramBinarizer(ls))
                    { AutoRotate = true, TryInverted = true, Options = new ZXing.Common.DecodingOptions { TryHarder = true } };
                    res = flippedReader.Decode(image);
                    if (null != res)
                    {
                        currentDecodeResult = res.Text;
                        if (resLength.ToInt32() == 0)
                        {
                            resLength = new IntPtr(currentDecodeResult.Length + 1);
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
            // Any failure clears the stored text and leaves resLength unchanged.
            currentDecodeResult = string.Empty;
        }

    }



    public static Bitmap CreateQRCode(string qrText)
    {
        var bmp = (Bitmap)null;
        try
        {
            var options = new ZXing.QrCode.QrCodeEncodingOptions()
            {
                DisableECI = true,
                CharacterSet = "UTF-8",
                Width = 250,
                Height = 250
            };

            var writer = new ZXing.BarcodeWriter();
            writer.Format = ZXing.BarcodeFormat.QR_CODE;
            writer.Options = options;

            bmp = new Bitmap(writer.Write(qrText));

        }
        catch (Exception)
        {

        }

        // Null when encoding failed, otherwise a new bitmap copied from the writer's 250x250
        // image.
        return bmp;
    }
}
