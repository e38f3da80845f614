/*
 * Stand-in for vendor libraries whose namespaces 036 imports but whose members it never calls
 * (Oss, AuxiliaryHandler, AppLib, BarcodeService, CommonLib, LogisticsBaseCLib.Model, MEFIIH,
 * QUALATOR.Api, QUALATOR.Model, BRANEREN, ZbarBarcodeScaner). Each namespace holds one empty
 * marker so that the imports resolve; AppLib.InnerGridRowColumn is the type 036 aliases.
 */
namespace Oss { internal static class NamespaceMarker { } }
namespace AuxiliaryHandler { internal static class NamespaceMarker { } }
namespace AppLib { public sealed class InnerGridRowColumn { private InnerGridRowColumn() { } } }
namespace BarcodeService { internal static class NamespaceMarker { } }
namespace CommonLib { internal static class NamespaceMarker { } }
namespace LogisticsBaseCLib.Model { internal static class NamespaceMarker { } }
namespace MEFIIH { internal static class NamespaceMarker { } }
namespace QUALATOR.Api { internal static class NamespaceMarker { } }
namespace QUALATOR.Model { internal static class NamespaceMarker { } }
namespace BRANEREN { internal static class NamespaceMarker { } }
namespace ZbarBarcodeScaner { internal static class NamespaceMarker { } }
