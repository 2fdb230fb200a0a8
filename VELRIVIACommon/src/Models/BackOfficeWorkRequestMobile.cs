/*
 * Back-office work request extending the app request with file, meter and work order lists; SQLite
 * ignores all three, so they are neither stored nor loaded with the request row.
 */
using VELRIVIA.Common.ModelsAbstractClass;
using SQLite;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeWorkRequestMobile<TRecipient, TFile, TMeter, TWorkOrder> : AppWorkRequestMobileAbstract<TRecipient, TWorkOrder>
        where TRecipient : AppWorkRequestResourceRecipientMobile
        where TFile : BackOfficeWorkRequestFileMobile
        where TMeter : WorkRequestMeterMobile
        where TWorkOrder : BackOfficeWorkRequestWorkOrder
    {
        [Ignore]
        public List<TFile> Files { get; set; }

        [Ignore]
        public List<TMeter> Meters { get; set; }

        [Ignore]
        public List<TWorkOrder> WorkOrders { get; set; }
    }
}
