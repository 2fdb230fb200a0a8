/*
 * Describes the error a response carries: its level, type, subtype and message, with the three
 * enums written by name in JSON.
 */
using VELRIVIA.Common.Errors;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace VELRIVIA.Common.Errors
{
public interface IGmError
{
[JsonConverter(typeof(StringEnumConverter))]
GmErrorLevel ErrorLevel { get; set; }

[JsonConverter(typeof(StringEnumConverter))]
GmErrorSubtype ErrorSubtype { get; set; }

[JsonConverter(typeof(StringEnumConverter))]
GmErrorType ErrorType { get; set; }

string Message { get; set; }

/// <summary>
/// Left out of the JSON, so it does not travel with the error.
/// </summary>
[JsonIgnore]
bool ShowMessage { get; set; }
}
}
