/*
 * Wraps a typed result together with the error slot inherited from the base result.
 */
namespace VELRIVIA.Common.Format
{
    public class ResponseEnvelope<T> : RequestResult, IResponseEnvelope
    {
        public T Result { get; set; }
    }
}
