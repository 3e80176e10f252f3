/*
 * Rebag confirmation contracts: submit a RebagLotDTO and toggle progress, then report a lot id or
 * an Error.
 */
using GarmeRo.Models;
using GarmeRo.Models.Rebag;

namespace GarmeRo.Android.Views.Rebagging.RebagDetail
{
    interface IUserActionListener
    {
        void rebagLots(RebagLotDTO rebagLotDTO);
    }

    interface IView
    {
        void showProgress(bool v);
        void ShowWHLotSuccess(string LOTID);
        void ShowWHLotError(Error error);
    }
}
