// BarcodeScaner.Plugin: imported by MainForm.9; none of its types are used in this tree.
namespace BarcodeScaner.Plugin { internal static class NamespaceMarker { } }
