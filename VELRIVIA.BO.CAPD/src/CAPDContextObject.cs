/*
 * Pairs a docId string with a CAPDPatientContext; both start null.
 */
using System;
namespace VELRIVIA.BO.CAPD
{
    public class CAPDContextObject
    {
        public String docId { get; set; }
        public CAPDPatientContext patientContext {get;set;}

    }
}
