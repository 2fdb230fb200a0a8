/*
 * Work request state; it adds nothing to WorkStateMobile.
 */
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class WorkRequestStateMobile : WorkStateMobile
    {
    }
}
