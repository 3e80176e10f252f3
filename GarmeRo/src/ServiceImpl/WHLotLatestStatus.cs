/*
 * Looks up the latest status of one warehouse lot from the warehouse service and reports it
 * through a WHLotLatestStatusDelegate. GetWHLotLatestStatus checks connectivity and builds a query
 * from the warehouse id and lot display id. It then awaits a bearer-authenticated GET and passes
 * the DTO, the thrown exception or a no-network Error.
 */
using System;
using System.Net.Http;
using GarmeRo.Models.Sorting;
using Plugin.Connectivity;
using Newtonsoft.Json;
using GarmeRo.HttpUtils;
using GarmeRo.Service;
using GarmeRo.Models;
using System.Text;
using ModernHttpClient;
using GarmeRo.Models.Quality;

namespace GarmeRo.ServiceImpl
{
    public class WHLotLatestStatus : IWHLotLatestStatus
    {
        /// <summary>
        /// async void, so callers learn of completion only through the delegate.
        /// </summary>
        public async void GetWHLotLatestStatus(int warehouseId, string warehouseLotDisplayId,
        WHLotLatestStatusDelegate wHLotLatestStatusDelegate)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_WHLOT_LATEST_STATUS));
                    // For warehouse 7 and display id L1 the query reads
                    // ?warehouseId=7&warehouseLotDisplayId=L1. The display id is appended as
                    // given, without encoding.
                    urlTobeUsed.Append("?warehouseId=" + warehouseId.ToString());
                    urlTobeUsed.Append("&warehouseLotDisplayId=" + warehouseLotDisplayId);
                    var latestStatus = await baseService.GetAsyncWithBearerAuth<WHLotLatestStatusDTO>(
                        urlTobeUsed.ToString());
                    wHLotLatestStatusDelegate.Invoke(latestStatus, null);
                }
                catch (Exception ex)
                {
                    // The exception itself is handed over, unconverted.
                    wHLotLatestStatusDelegate.Invoke(null, ex);
                }
            }
            else
                wHLotLatestStatusDelegate.Invoke(null, Error.getNoNetworkError());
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
