// Stand-in for iText's PdfReader: opens the PDF file for a PdfDocument to read.
using System.IO;

namespace iText.Kernel.Pdf
{
    public class PdfReader
    {
        internal readonly FileStream Stream;

        public PdfReader(string filename)
        {
            Stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public void Close()
        {
            Stream.Close();
        }
    }
}
