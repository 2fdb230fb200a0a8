/*
 * Generic asset model whose child collections take caller-chosen types, each constrained to a base
 * asset child model so derived types can carry more data. Scalar properties are SQLite columns
 * keyed by a generated id. The five child lists are ignored by SQLite, so they are not stored in
 * or loaded with the asset row.
 */
using SQLite;
using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetMobile<TBody, TMeter, TMeasure, TFile, TAdditionalField>
        where TBody : BackOfficeAssetBodyMobile
        where TMeter : BackOfficeAssetMeterMobile
        where TMeasure : BackOfficeAssetMeasureMobile
        where TFile : BackOfficeAssetFileMobile
        where TAdditionalField : BackOfficeAssetAdditionalFieldMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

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
        public IList<TAdditionalField> AdditionalFields { get; set; }

        /// <summary>
        /// Meter, measure, body and file children leave their asset id out of JSON, so inside a
        /// serialized asset they are linked only by being nested here; additional fields still
        /// serialize theirs.
        /// </summary>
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
