/*
 * A priority with a color code, an archive flag and a rank.
 */
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class WorkOrderPriorityMobile : BaseMobile
    {
        public string HexaColorCode { get; set; }

        public bool Archived { get; set; } = false;

        public int Priority { get; set; } = 0;
    }
}
