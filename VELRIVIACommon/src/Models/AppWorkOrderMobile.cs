/*
 * Concrete app work order, constraining parts to app resource parts and labour to app labour
 * models.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class AppWorkOrderMobile<TPart, TLabour> : AppWorkOrderMobileAbstract<TPart, TLabour>
        where TPart : AppResourcePart
        where TLabour : AppWorkOrderLabourMobile
    {
    }
}
