namespace AuxiliaryPlugin
{
    public static class LastDiscernInfo
    {
    }
}
