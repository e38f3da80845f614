/*
 * An empty model type with only a parameterless constructor, holding no data or behaviour.
 */
namespace C5.Exp.Service.Contract.Model
{
    public class IE_OUTBOUND
    {
        public IE_OUTBOUND()
        {
        }
    }
}
