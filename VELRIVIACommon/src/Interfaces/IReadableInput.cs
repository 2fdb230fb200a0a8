/*
 * A dated decimal reading identified by a string Id.
 */
using System;
namespace VELRIVIA.Common.Interfaces
{
    public interface IReadableInput
    {
        string Id { get; set; }
        DateTimeOffset InputDate { get; set; }
        decimal Value { get; set; }
    }
}
