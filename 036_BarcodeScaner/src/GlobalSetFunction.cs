// Imported statically by MainForm.4; it holds none of the members used in this tree.
namespace BarcodeScaner
{
    public static class GlobalSetFunction
    {
    }
}
