// Stand-in for iText's HtmlConverter: converts HTML to PDF with Debian's wkhtmltopdf.
using System;
using System.Diagnostics;
using System.IO;

namespace iText.Html2pdf
{
    public static class HtmlConverter
    {
        /// <summary>
        /// Writes the PDF of the HTML page to the stream, and closes the stream.
        /// </summary>
        public static void ConvertToPdf(string html, Stream pdfStream)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string page = Path.Combine(folder, "page.html");
                string pdf = Path.Combine(folder, "page.pdf");
                File.WriteAllText(page, html);
                ProcessStartInfo start = new ProcessStartInfo("wkhtmltopdf", "--quiet --enable-local-file-access \"" + page + "\" \"" + pdf + "\"");
                start.UseShellExecute = false;
                start.RedirectStandardError = true;
                start.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";
                using (Process process = Process.Start(start))
                {
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (!File.Exists(pdf))
                        throw new IOException("wkhtmltopdf: " + error);
                }
                using (FileStream file = File.OpenRead(pdf))
                {
                    file.CopyTo(pdfStream);
                }
                pdfStream.Close();
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
