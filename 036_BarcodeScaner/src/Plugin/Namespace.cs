// BarcodeScaner.Plugin: imported by MainForm.UploadAndHandlers; none of its types are used in this tree.
namespace BarcodeScaner.Plugin { internal static class NamespaceMarker { } }
