/*
 * Presenter for the save success screen that holds its fragment and adds no behaviour beyond
 * implementing IUserActionListener.
 */
using GarmeRo.Models;
using GarmeRo.Models.Quality;

namespace GarmeRo.Android.Views.Recieving.LotLevel.SaveWHLotSuccess
{
    public class SaveWHLotSuccessPresenter : IUserActionListener
    {
        SaveWHLotSuccessFragment saveWHLotSuccessFragment;

		public SaveWHLotSuccessPresenter(SaveWHLotSuccessFragment saveWHLotSuccessFragment)
        {
            this.saveWHLotSuccessFragment = saveWHLotSuccessFragment;
        }
    }
}
