/*
 * An object that refers to a user through the RefUser string.
 */
namespace VELRIVIA.Common.Interfaces
{
    public interface IHasUser
    {
        string RefUser { get; set; }
    }
}
