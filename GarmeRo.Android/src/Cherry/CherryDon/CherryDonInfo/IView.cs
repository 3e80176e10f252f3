/*
 * View callbacks: a progress toggle, showing a WHLotLatestStatusDTO, and navigating home.
 */
using GarmeRo.Models.Quality;

namespace GarmeRo.Android.Views.Cherry.CherryDon.CherryDonInfo
{
    internal interface IView
    {
        void ShowProgess(bool v);
        void PopulateData(WHLotLatestStatusDTO wHLotLatestStatusDTO);
        void NavigateToHome();
    }
}
