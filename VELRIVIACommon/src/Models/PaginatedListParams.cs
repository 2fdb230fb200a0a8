namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Represents the Mirage parameter object
    /// </summary>
    public class PaginatedListParams : PaginatedCountParams
    {
        /// <summary>
        /// Pagination start
        /// </summary>
        public int Start { get; set; }

        /// <summary>
        /// Count items to recover
        /// </summary>
        public int Count { get; set; }
    }
}
