// AuxiliaryPlugin.JsonStruct: imported by 036's MainForm.LogisticsSdk; none of its types are used in this tree.
namespace AuxiliaryPlugin.JsonStruct
{
    internal static class NamespaceMarker { }
}
