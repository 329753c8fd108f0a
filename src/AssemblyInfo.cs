[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DicomExport.Tests")]
