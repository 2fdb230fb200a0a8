/*
 * Describes an asset stored as one SQLite row, with its meters, measures, bodies and files held
 * only in memory. The [Ignore] lists are skipped by the SQLite mapping, so they stay null until
 * assigned and must be loaded and saved through their own tables. The type parameters let callers
 * supply their own subtypes of each child model.
 */
using SQLite;
using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetMobile<TBody, TMeter, TMeasure, TFile>
    where TBody : BackOfficeAssetBodyMobile
    where TMeter : BackOfficeAssetMeterMobile
    where TMeasure : BackOfficeAssetMeasureMobile
    where TFile : BackOfficeAssetFileMobile
    {
        /// <summary>
        /// Defaults to a new GUID string, so every constructed asset has a distinct key before it
        /// is saved.
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();
        
        public BackOfficeAssetMobile()
        {

        }


        public string Code { get; set; }
        public string Designation { get; set; }

        public string EntityType { get; set; }

        public string ParentId { get; set; }

        public string RefIdentifie { get; set; }

        public bool IsSharedData { get; set; }

        public string FamilyId { get; set; }

        public string ModelId { get; set; }

        public string BrandId { get; set; }

        public string SerialNumber { get; set; }

        public string CriticalityId { get; set; }

        public string StateId { get; set; }


        [Ignore]
        public IList<TMeter> Meters { get; set; }

        [Ignore]
        public IList<TMeasure> Measures { get; set; }

        [Ignore]
        public IList<TBody> Bodies { get; set; }

        [Ignore]
        public IList<TFile> Files { get; set; }

    }
}
