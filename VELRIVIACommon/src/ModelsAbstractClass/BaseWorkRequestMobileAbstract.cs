/*
 * Holds the reference ids and title shared by the work request models, which subclasses extend
 * with their own key and details. SQLite skips Recipients and CreationDate. On a new instance
 * Recipients is an empty list and Title an empty string, so neither starts null.
 */
using SQLite;
using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.ModelsAbstractClass
{
    public abstract class BaseWorkRequestMobileAbstract<TRecipient>
    {
        public string RefBody { get; set; }
        public string RefCostCenter { get; set; }
        public string RefComponent { get; set; }
        public string RefPriority { get; set; }
        public string RefRequester { get; set; }
        public string RefRecipient { get; set; }
        public string RefWReqType { get; set; }
        public string RefType { get; set; }
        public string RefTechnology { get; set; }
        public string RefAssetOperatingStatus { get; set; }
        public string RefComponentOperatingStatus { get; set; }
        [Ignore]
        public List<TRecipient> Recipients { get; set; } = new List<TRecipient>();
        public string Title { get; set; } = string.Empty;
        [Ignore]
        public virtual DateTimeOffset CreationDate { get; set; }
    }

}
