// Imported statically by 036's MainForm.ResultProcess; none of its members are used in this tree.
namespace AuxiliaryPlugin
{
    public static class CommBelt
    {
    }
}
