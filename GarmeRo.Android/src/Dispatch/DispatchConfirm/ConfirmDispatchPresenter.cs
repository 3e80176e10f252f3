/*
 * Sends a confirmed dispatch lot to DispatchService and reports the result to the view.
 * SaveDispatchLot starts the call with LotDispatched as the callback, and that callback turns the
 * reply into a single ShowSuccess flag.
 */
using GarmeRo.Models.Disptach;
using GarmeRo.Service.Master;
using GarmeRo.Service.Warehouse;
using GarmeRo.ServiceImpl;
using System;

namespace GarmeRo.Android.Views.Dispatch.DispatchConfirm
{
    public class ConfirmDispatchPresenter : IUserActions
    {

        IView view;
        DispatchService dispatchService;

        public ConfirmDispatchPresenter(IView view, DispatchService dispatchService)
        {
            this.view = view;
           
            this.dispatchService = dispatchService;
        }

        public void SaveDispatchLot(DispatchDTO dto)
        {
            if (dto != null)
            {
                // The service reports back through LotDispatched. A null dto makes no call at all,
                // so the view then never gets ShowSuccess.
                this.dispatchService.DispatchLOT(dto, new DispatchDelegate(LotDispatched));
            }
            else
            {
                
            }

        }

        private void LotDispatched(DispatchResponseDTO dispatchResponseDTO, GarmeRo.Models.Error error, Exception exception)
        {
            // Success is the lot status the server hands back; a server Error or an exception
            // (DispatchService passes (null, null, exception)) is a failure.
            if (dispatchResponseDTO != null)
            {
                view.ShowSuccess(true);
            }
            else
            {
                view.ShowSuccess(false);
            }
        }
    }
}
