// Stand-in for the EHRi adapter library (cannot be had here): the context an EHR publishes and
// the types its adapters share. Members are those that ClientServices uses.
using System;
using System.Diagnostics;

namespace Nuance.EHRi
{
    public class EhrContext
    {
        public EhrPatient Patient { get; set; }
        public EhrVisit Visit { get; set; }
        public EhrAuthor Author { get; set; }

        public bool IsEmpty()
        {
            return Patient == null && Visit == null && Author == null;
        }
    }

    public class EhrPatient
    {
        public string PatientId { get; set; }
        public EhrName Name { get; set; }
    }

    public class EhrName
    {
        public string First { get; set; }
        public string Last { get; set; }
    }

    public class EhrVisit
    {
        public string VisitId { get; set; }
    }

    public class EhrAuthor
    {
        public string UserId { get; set; }
    }

    public class AdapterConfig
    {
        public string AdapterName { get; set; }

        /// <summary>
        /// Adapter settings: ServiceDescriptor (for the stand-in, the path of the context file)
        /// and EnvironmentID.
        /// </summary>
        public object Setup { get; set; }
    }

    public class AdapterInfo
    {
        public Process Process { get; set; }
    }

    public class AdapterLogEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class EhrContextEventArgs : EventArgs
    {
        public EhrContext Context { get; set; }
    }

    public class AdapterErrorEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }

    public class EhriAdapterInitializationException : Exception
    {
        public EhriAdapterInitializationException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public interface IEhrAdapter
    {
        event EventHandler<AdapterLogEventArgs> Log;
        event EventHandler<EhrContextEventArgs> ContextChange;
        event EventHandler<AdapterErrorEventArgs> AsyncError;

        EhrContext ContextSnapshot { get; }
        AdapterInfo Info { get; }

        void Initialize();
    }
}
