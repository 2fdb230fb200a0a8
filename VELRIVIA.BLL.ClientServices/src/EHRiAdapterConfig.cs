using System;
using VELRIVIACommon;

namespace VELRIVIA.BLL.ClientServices
{
    public class EHRiAdapterConfig
    {
        public string AdapterName { get; set; }
        public string ServiceDescriptor { get; set; }
        public string EnvironmentID { get; set; }

        /// <summary>
        /// Whether or not the properties of this class contains valid data
        /// </summary>
        /// <returns>true, if the properties contain valid input; otherwise, false</returns>
        public bool InspectProperties()
        {
            // Both checks always run, so one warning can carry both messages.
            bool isValidInput = true;

            string validationErrors = "";

            //an empty, or null, property for the properties that NEEDS it
            if (string.IsNullOrWhiteSpace(AdapterName) || string.IsNullOrWhiteSpace(ServiceDescriptor))
            {
                string tempString = "One or more required EHRi properties are not set, or are empty, or are only whitespace. Is this intentional?";
                // Messages are joined with one space, so if both checks fail the result is "first
                // second" with no leading space.
                validationErrors += (string.IsNullOrEmpty(validationErrors) ? tempString : string.Format(" {0}", tempString));
                isValidInput = false;
            }

            //whitespace at the beginning or end of a required property
            if ((!string.IsNullOrWhiteSpace(AdapterName) && (char.IsWhiteSpace(AdapterName, 0) || char.IsWhiteSpace(AdapterName, AdapterName.Length - 1))) ||
                (!string.IsNullOrWhiteSpace(ServiceDescriptor) && (char.IsWhiteSpace(ServiceDescriptor, 0) || char.IsWhiteSpace(ServiceDescriptor, ServiceDescriptor.Length - 1)))
                )
            {
                string tempString = "Whitespace detected at the beginning or end of an required EHRi property. Is this intentional?";
                validationErrors += (string.IsNullOrEmpty(validationErrors) ? tempString : string.Format(" {0}", tempString));
                isValidInput = false;
            }

            // Only a failed check writes a warning; a valid config logs nothing. EnvironmentID is
            // never checked.
            if (!isValidInput)
            { 
                VELRIVIALogger.GetInstance().Warn(GetType().Module.ToString(), GetType().Name, validationErrors);
            }

            return isValidInput;
        }
    }
}
