/*
 * Holds the back-office fields of a work order as a SQLite row keyed by Id, on top of the parts
 * and technicians typed in the base class. Its child collections (states, files, related files,
 * job tasks, meters, signatures, tasks and users) are marked [Ignore], so SQLite never stores them
 * and they stay null until set; they have to be persisted through their own tables.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace VELRIVIA.Common.ModelsAbstractClass
{
    public abstract class BackOfficeWorkOrderMobileAbstract<TPart, TTechnician, TState, TFile, TRelatedFile, TJobTask, TMeter, TBackOfficeSignature, TTask, TUser> : BaseWorkOrderMobileAbstract<TPart, TTechnician> 
    {
        /// <summary>
        /// No default is assigned, so Id stays null until a caller sets it.
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }

        public string AssetOperatingStatus { get; set; }

        public string ComponentName { get; set; }

        public string ComponentOperatingStatus { get; set; }

        public string AssetPlaceName { get; set; }

        public string AssetSafetyNotes { get; set; }

        /// <summary>
        /// Declared as a 1000-character column in the SQLite table definition.
        /// </summary>
        [MaxLength(1000)]
        public string AssetTree { get; set; }

        public string ComponentTree { get; set; }

        [Ignore]
        public List<TState> AuthorizedStates { get; set; }

        [Ignore]
        public virtual DateTimeOffset DueStartDate { get; set; }
        [Ignore]
        public List<TFile> Files { get; set; }
        [Ignore]
        public List<TRelatedFile> RelatedFiles { get; set; }
        [Ignore]
        public List<TJobTask> JobTasks { get; set; }
        [Ignore]
        public List<TMeter> Meters { get; set; }
        public string PreventiveMaintenanceName { get; set; }
        public virtual string RefAsset { get; set; }
        public virtual string RefComponent { get; set; }
        public string RefNode { get; set; }
        public string IssuerFirstName { get; set; }
        public string IssuerLastName { get; set; }
        [Ignore]
        public List<TBackOfficeSignature> Signatures { get; set; }
        [Ignore]
        public List<TTask> Tasks { get; set; }
        [Ignore]
        public List<TUser> UsersInLines { get; set; }
        public string WorkRequestName { get; set; }
    }
}
