namespace AuxiliaryPlugin
{
    public static class CommBelt
    {
    }
}
