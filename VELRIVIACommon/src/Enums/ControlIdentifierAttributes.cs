using System;

namespace VELRIVIA.Common.Enums
{
    /// <summary>
    /// Marks the kind of a ControlIdentifier member, e.g. a navigation entry.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ControlTypeAttribute : Attribute
    {
        public ControlTypeAttribute(ControlType controlType)
        {
            ControlType = controlType;
        }

        public ControlType ControlType { get; private set; }
    }

    /// <summary>
    /// Ties an enum field to the document types whose rights it needs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RightDocumentCodesAttribute : Attribute
    {
        public RightDocumentCodesAttribute(params RightDocumentCode[] codes)
        {
            Codes = codes;
        }

        public RightDocumentCode[] Codes { get; private set; }
    }

    /// <summary>
    /// Attaches the key exchanged with the back office to an enum field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class BackOfficeCodeAttribute : Attribute
    {
        public BackOfficeCodeAttribute(string code)
        {
            Code = code;
        }

        public string Code { get; private set; }
    }
}
