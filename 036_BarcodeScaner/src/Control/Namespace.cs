// BarcodeScaner.Control: imported by MainForm.ResultProcess; none of its types are used in this tree.
namespace BarcodeScaner.Control { internal static class NamespaceMarker { } }
