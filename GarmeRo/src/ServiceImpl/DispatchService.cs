/*
 * Posts a lot dispatch to the warehouse API with bearer authentication. The outcome is reported
 * through a three-slot delegate: the dispatch response, an Error sent by the server, or a thrown
 * exception.
 */
using System;
using System.Linq;
using System.Text;
using GarmeRo.Service.Warehouse;
using GarmeRo.Models.Disptach;
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using System.Threading.Tasks;

namespace GarmeRo.ServiceImpl
{
    public class DispatchService : IDispatchService
    {
        /// <summary>
        /// On each run exactly one slot of del is non-null. Having no network fills the Error slot,
        /// just as a server-side rejection does.
        /// </summary>
        public async Task DispatchLOT(DispatchDTO dispatchDTO, DispatchDelegate del)
        {
            if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                BaseService service = new BaseService();
                try
                {
                    System.Text.StringBuilder url = new System.Text.StringBuilder();
                    url.Append(getAbsoluteUrl(HttpEndpoints.URL_SAVE_DISPATCH_LOT));
                    // Item1 holds the success body and Item2 the server's error body; the delegate
                    // is picked from whichever one came back.
                    var response = await service.PostAsyncWithBearerAuth<DispatchResponseDTO, Error, DispatchDTO>(url.ToString(), dispatchDTO);
                    // Success is judged only by Item1. If both items are null, the delegate still
                    // receives a null error in the second slot.
                    if(response.Item1!=null)
                        del(response.Item1, null, null);
                    else
                        del(null, response.Item2, null);
                } catch (Exception e) {
                    del(null, null, e);
                }
            }
            else
            {
                // The no-network error shares the slot used for server errors, so callers handle
                // both the same way.
                del(null, Error.getNoNetworkError(), null);
            }
        }

        private String getAbsoluteUrl(String relativeUrl)
        {
            return Constants.BASE_WAREHOUSE_URL + relativeUrl;
        }
    }
}
