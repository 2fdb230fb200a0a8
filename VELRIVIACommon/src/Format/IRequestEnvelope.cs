/*
 * A request wrapping one item of type T along with the app context.
 */
namespace VELRIVIA.Common.Format
{
    public interface IRequestEnvelope<T> : IHasAppContext
    {
        T Item { get; set;  }
    }
}
