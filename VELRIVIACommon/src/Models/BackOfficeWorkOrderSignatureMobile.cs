/*
 * Work order file that also records a signatory string.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeWorkOrderSignatureMobile : BackOfficeWorkOrderFileMobileAbstract
    {
        public string Signatory { get; set; }
    }
}
