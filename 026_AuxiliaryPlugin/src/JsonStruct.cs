namespace AuxiliaryPlugin.JsonStruct
{
    internal static class NamespaceMarker { }
}
