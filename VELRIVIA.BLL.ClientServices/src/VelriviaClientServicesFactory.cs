/*
 * Creates the two COM objects by CLSID: it looks up the type for each class ID, instantiates it
 * and casts it to the matching interface.
 */
using System;
using System.Runtime.InteropServices;

namespace VELRIVIA.BLL.ClientServices
{
    public class VelriviaClientServicesFactory 
    {
        public static IVelriviaTextRetriever CreateVelriviaTextRetriever()
        {
            Type comType = Type.GetTypeFromCLSID(new Guid("AE6587DF-C877-4BA7-9D7B-A73107F82549"));
            // The cast triggers a COM QueryInterface, so an object lacking this interface throws
            // InvalidCastException here.
            return (IVelriviaTextRetriever)Activator.CreateInstance(comType);
        }

        public static IVelriviaTextRetrieverConfig CreateVelriviaTextRetrieverConfig()
        {
            Type comType = Type.GetTypeFromCLSID(new Guid("F6EA2DAA-8621-454B-902E-34937B8C0A93"));
            return (IVelriviaTextRetrieverConfig)Activator.CreateInstance(comType);
        }
    }
}
