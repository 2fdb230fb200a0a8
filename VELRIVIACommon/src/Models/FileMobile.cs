/*
 * Plain name and URL pair describing a file.
 */
namespace VELRIVIA.Common.Models
{
    public class FileMobile
    {
        public string Name { get; set; }

        public string Url { get; set; }
    }
}
