/*
 * COM configuration interface, bound by its GUID, that the factory creates and
 * IVelriviaTextRetriever.put_Config accepts.
 */
using System.Runtime.InteropServices;

namespace VELRIVIA.BLL.ClientServices
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("361694A2-F835-4340-A52D-7B31A78B9ACD")]
    public interface IVelriviaTextRetrieverConfig
    {
        void TurnOnLogger();
        void InitializeLogger();
        void StartCompatibilityInjectors();
    }
}
