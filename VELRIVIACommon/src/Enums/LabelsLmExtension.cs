/*
 * Builds label keys from enum values by prefixing the member name with LM_, and defines a field
 * attribute that holds a label string.
 */
using System;

namespace VELRIVIA.Common.Enums
{
    public static class LabelsLmExtension
    {
        const string lm = "LM_";

        public static string PrefixIt(this Enum en)
        {
            Type type = en.GetType();
            var memInfo = type.GetMember(en.ToString());

            // A value with no matching named member, such as an undefined numeric value, falls
            // back to its plain ToString text without the prefix.
            if (memInfo != null && memInfo.Length > 0)
                return lm + memInfo[0].Name;
            else
                return en.ToString();
        }
    }


    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ErrorLabelAttribute : Attribute
    {
        public ErrorLabelAttribute(string label)
        {
            Label = label;
        }

        public string Label { get; private set; }
    }
}
