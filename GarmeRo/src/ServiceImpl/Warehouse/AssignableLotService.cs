/*
 * Lists the lots that can be assigned in a warehouse processing stage, optionally narrowed to one
 * crop produce stage, and reports them through an AssignableLotDelegate. GetAssignableLots checks
 * connectivity, builds the query, and awaits a bearer-authenticated GET of display id DTOs. It
 * passes the list, the thrown exception or a no-network Error.
 */
using GarmeRo.Models;
using Plugin.Connectivity;
using GarmeRo.HttpUtils;
using System.Collections.Generic;
using GarmeRo.Models.WHLot;
using System.Text;
using GarmeRo.Service.Warehouse;

namespace GarmeRo.ServiceImpl.Warehouse
{
    public class AssignableLotService : IAssignableLotService
    {
        /// <summary>
        /// async void, so callers see completion only through the delegate.
        /// </summary>
        public async void GetAssignableLots(int warehouseId, int processingStageId, int cropProduceStageId, AssignableLotDelegate assignableLotDelegate)
        {
            if(CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_LOTS_ASSIGN_TO));
                    urlTobeUsed.Append("?warehouseId=" + warehouseId.ToString());
                    urlTobeUsed.Append("&processingStageId=" + processingStageId.ToString());
                    // A crop produce stage id of 0 means no filter and leaves the parameter out.
                    // With warehouse 3, stage 2 and crop stage 0, the query is
                    // ?warehouseId=3&processingStageId=2. With crop stage 5 it gains
                    // &cropProduceStageId=5.
                    if (cropProduceStageId != 0)
                    {
                        urlTobeUsed.Append("&cropProduceStageId=" + cropProduceStageId.ToString());
                    }
                    var assignableLots = await baseService.GetAsyncWithBearerAuth<List<NewWHLotDisplayIDDTO>>(urlTobeUsed.ToString());
                    assignableLotDelegate.Invoke(assignableLots, null);
                }
                catch(System.Exception ex)
                {
                    // The exception is passed as is, unconverted.
                    assignableLotDelegate.Invoke(null, ex);
                }
            }
            else
            {
                assignableLotDelegate.Invoke(null, Error.getNoNetworkError());
            }
        }

        /// <summary>
        /// Warehouse base URL and endpoint joined by concatenation.
        /// </summary>
        private string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_WAREHOUSE_URL + relativeUrl;
        }
    }
}
