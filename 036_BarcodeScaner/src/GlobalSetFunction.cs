// Imported statically by MainForm.ResultProcess; it holds none of the members used in this tree.
namespace BarcodeScaner
{
    public static class GlobalSetFunction
    {
    }
}
