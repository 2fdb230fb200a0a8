using System;
using System.Runtime.InteropServices;


namespace VELRIVIA.BLL.ClientServices
{
    /// <summary>
    /// Represents the FieldType Enum used for patient information within the UIAppInspector
    /// </summary>
    public enum FieldType
    {
        FIELD_CATEGORY_ALL,
        FIELD_PATIENT_NAME,
        FIELD_MRN,
        FIELD_VISITOR_ID
    }

    /// <summary>
    /// Object used for inspection of UIAutomation applications. We are using this to retrieve patient information, such
    /// as names and medical records numbers from several EMR systems.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("39D051D9-EA17-4631-9C50-E067DE9A8DC9")]
    interface IVelriviaUIAutomationAppInspector
    {
        void Initialize(string sRules);

        void InspectApplication(IntPtr hWnd, FieldType nFieldType);
        string ProcessName { get; }
        string ClassName { get; }
        bool IsKnownEMR();
        string MRN { get; }
        string VisitID { get; }
        string Facility { get; }
        string PatientName { get; }
        string PatientFirstName { get; }
        string PatientLastName { get; }
        /// <summary>
        /// Returns whether a match was found; resultStr holds the matched text.
        /// </summary>
        bool GetRegExResult(string fieldNode, string text, out string resultStr);
    }
}
