/*
 * Extends the shared work request model with back-office attached files of a caller-chosen type.
 */
using VELRIVIA.Common.ModelsAbstractClass;
using SQLite;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeWorkRequestMobile<TRecipient, TFile> : AppWorkRequestMobileAbstract<TRecipient>
        where TRecipient : AppWorkRequestResourceRecipientMobile
        where TFile : BackOfficeWorkRequestFileMobile
    {
        /// <summary>
        /// Not stored by SQLite and null until assigned.
        /// </summary>
        [Ignore]
        public List<TFile> Files { get; set; }
    }
}
