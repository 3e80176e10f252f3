/*
 * Requests the lots available for merge and split in one warehouse from the warehouse API and
 * reports them through the delegate. The delegate's second argument carries either the caught
 * exception or the no-network Error, so callers must handle both kinds.
 */
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.models;
using GarmeRo.Service;
using GarmeRo.Service.Warehouse;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace GarmeRo.ServiceImpl
{
    public class LotServiceImpl : ILotService
    {

        /// <summary>
        /// The url parameter is not used; only warehouseId is sent as a query value.
        /// </summary>
        public async Task getLotsforMergeAndSplitAsync(String url, int warehouseId, LotServiceDelegate del)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    System.Text.StringBuilder urlSB = new System.Text.StringBuilder();
                    urlSB.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_LOTS_FOR_MERGE_AND_SPLIT));
                    urlSB.Append("?warehouseId=");
                    urlSB.Append(warehouseId.ToString());

                    // This overload returns no separate error body, so the list is handed on
                    // exactly as it was received.
                    List<MergeSplitLotsDTO> mergeSplitLotsDTOs= await baseService.GetAsyncWithBearerAuth<List<MergeSplitLotsDTO>>(urlSB.ToString());
                    del(mergeSplitLotsDTOs, null);
                }
                catch (Exception e)
                {
                    // The raw exception reaches the caller without being converted.
                    del(null, e);
                }
            }
            else
            {
                del(null, Error.getNoNetworkError());
            }
        }

        /// <summary>
        /// Static, and joined to the warehouse base URL rather than the master one.
        /// </summary>
        private static string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_WAREHOUSE_URL + relativeUrl;
        }
    }
}
