namespace VELRIVIA.BLL.ClientServices
{
    // Convenience class for DeserializeObject(string, Type)
    // this is a singleton of the "EHRs" array
    class EHRs
    {
        /// <summary>
        /// Both members stay as object, so their JSON shape is not checked here.
        /// </summary>
        public object appinfo;

        public object paths;
    }
}
