// Stand-in for iText's PdfDocument: reads the page count with PdfPig.
namespace iText.Kernel.Pdf
{
    public class PdfDocument
    {
        private readonly int numberOfPages;

        public PdfDocument(PdfReader reader)
        {
            using (UglyToad.PdfPig.PdfDocument document = UglyToad.PdfPig.PdfDocument.Open(reader.Stream))
            {
                numberOfPages = document.NumberOfPages;
            }
        }

        public int GetNumberOfPages()
        {
            return numberOfPages;
        }
    }
}
