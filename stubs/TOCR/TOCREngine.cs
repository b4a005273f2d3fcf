// Stand-in for the TOCR text-recognition engine: recognises the text of an image file by
// running Debian's tesseract-ocr (German, "deu"). The command can be set with the environment
// variable TOCR_TESSERACT (default "tesseract" on the PATH).
using System;
using System.Diagnostics;
using System.IO;

namespace TOCR
{
    public static class TOCREngine
    {
        /// <summary>The tesseract program the recognition runs.</summary>
        public static string TesseractCommand
        {
            get
            {
                string strCommand = Environment.GetEnvironmentVariable("TOCR_TESSERACT");
                return string.IsNullOrEmpty(strCommand) ? "tesseract" : strCommand;
            }
        }

        /// <summary>
        /// The text of the image (one page); throws when the engine cannot be run or fails.
        /// </summary>
        public static string Recognise(string strImageFile, string strLanguage)
        {
            if (!File.Exists(strImageFile))
                throw new FileNotFoundException("Image not found", strImageFile);

            ProcessStartInfo hStart = new ProcessStartInfo(TesseractCommand,
                "\"" + strImageFile + "\" stdout -l " + (string.IsNullOrEmpty(strLanguage) ? "deu" : strLanguage));
            hStart.UseShellExecute = false;
            hStart.RedirectStandardOutput = true;
            hStart.RedirectStandardError = true;
            hStart.CreateNoWindow = true;

            using (Process hProcess = Process.Start(hStart))
            {
                string strText = hProcess.StandardOutput.ReadToEnd();
                string strError = hProcess.StandardError.ReadToEnd();
                hProcess.WaitForExit();
                if (hProcess.ExitCode != 0)
                    throw new InvalidOperationException("tesseract: " + strError.Trim());
                return strText;
            }
        }
    }
}
