// Stand-in for the iText namespaces that src/ names in using directives but takes nothing from.
namespace iText.Kernel.Font { internal static class NamespaceMarker { } }
namespace iText.Layout { internal static class NamespaceMarker { } }
namespace iText.Layout.Element { internal static class NamespaceMarker { } }
namespace iText.Layout.Properties { internal static class NamespaceMarker { } }
namespace iText.Html2pdf.Resolver.Font { internal static class NamespaceMarker { } }
