/*
 * Generic result pairing a list of items with a list of strings naming deleted items.
 */
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    public class BackOfficeResponseResult<TItem>
    {
        public IList<TItem> BackOfficeItems { get; set; }

        public IList<string> DeletedItems { get; set; }
    }
}
