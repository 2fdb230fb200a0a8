/*
 * Marks an object that carries a settable AppContext.
 */
using VELRIVIA.Common.Format;
namespace VELRIVIA.Common.Format
{
    public interface IHasAppContext
    {
        AppContext Context { get; set; }
    }
}
