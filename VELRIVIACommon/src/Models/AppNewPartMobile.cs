/*
 * Concrete part model adding nothing to the app resource part base.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class AppNewPartMobile : AppResourcePart
    {
    }
}
