/*
 * A view model whose GetScreen returns an AppScreen value.
 */
using VELRIVIA.Common.Enums;

namespace VELRIVIA.Common.Interfaces
{
    public interface IMobileViewModelProperties
    {
        AppScreen GetScreen();
    }
}
