// Stand-in for PDFtoImage's Conversion.ToImage (the served PDFtoImage returns SkiaSharp bitmaps and
// needs native PDFium): renders the page with poppler's pdftoppm and returns it as a Bitmap.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace PDFtoImage
{
    public static class Conversion
    {
        /// <summary>
        /// Renders the zero-based page of the PDF in the stream at the given resolution, or scaled
        /// to width and height where they are given.
        /// </summary>
        public static Image ToImage(Stream pdfStream, string password = null, int page = 0, int dpi = 300, int? width = null, int? height = null, bool withAnnotations = false, bool withFormFill = false)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string pdf = Path.Combine(folder, "in.pdf");
                using (FileStream file = File.Create(pdf))
                {
                    pdfStream.CopyTo(file);
                }
                string args = "-png -singlefile -r " + dpi + " -f " + (page + 1) + " -l " + (page + 1);
                if (password != null) args += " -upw \"" + password + "\"";
                if (width != null) args += " -scale-to-x " + width;
                if (height != null) args += " -scale-to-y " + height;
                if (!withAnnotations) args += " -hide-annotations";
                ProcessStartInfo start = new ProcessStartInfo("pdftoppm", args + " \"" + pdf + "\" \"" + Path.Combine(folder, "page") + "\"");
                start.UseShellExecute = false;
                start.RedirectStandardError = true;
                using (Process process = Process.Start(start))
                {
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                        throw new InvalidOperationException("pdftoppm: " + error);
                }
                using (Image png = Image.FromFile(Path.Combine(folder, "page.png")))
                {
                    Bitmap image = new Bitmap(png);
                    image.SetResolution(dpi, dpi);
                    return image;
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
