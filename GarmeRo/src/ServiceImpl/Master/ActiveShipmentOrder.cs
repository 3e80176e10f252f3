/*
 * Fetches the active shipment orders for one warehouse and hands the outcome to a caller-supplied
 * delegate instead of returning it. GetActiveShipmentList checks connectivity, then builds the URL
 * from the warehouse base URL, the endpoint and a warehouseId query. It awaits a
 * bearer-authenticated GET whose result pairs a parsed success list with a parsed error body.
 */
using GarmeRo.Models;
using GarmeRo.Service.Master;
using Plugin.Connectivity;
using GarmeRo.HttpUtils;
using System.Collections.Generic;
using GarmeRo.Models.Disptach;
using System.Text;

namespace GarmeRo.ServiceImpl.Master
{
    /// <summary>
    /// Lists active shipment orders for a warehouse.
    /// </summary>
    public class ActiveShipmentOrder : IActiveShipmentOrders
    {
        /// <summary>
        /// Being async void, callers cannot await it, and completion shows only through the
        /// delegate.
        /// </summary>
        public async void GetActiveShipmentList(int warehouseId, ActiveShipmentDelegate activeShipmentDelegate)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_ACTIVE_SHIPMENT_ORDERS));
                    urlTobeUsed.Append("?warehouseId=" + warehouseId.ToString());                    
                    // For warehouseId 12 the request URL is the base URL, then the endpoint, then
                    // "?warehouseId=12".
                    var orderDTOs = await baseService.GetAsyncWithBearerAuth<List<ShipmentOrder>,Error>(urlTobeUsed.ToString());
                    // A null list goes to the error branch even when Item2 is also null, so the
                    // callback may receive (null, null).
                    if (orderDTOs.Item1 != null)
                    {
                        activeShipmentDelegate.Invoke(orderDTOs.Item1, null);
                    }
                    else
                    {
                        activeShipmentDelegate.Invoke(null,orderDTOs.Item2);
                    }
                }
                catch (System.Exception ex)
                {
                    // Exceptions are converted to an Error for a uniform callback type.
                    activeShipmentDelegate.Invoke(null, Error.GetErrorFromException(ex));
                }
            }
            else
            {
                // When offline, no request is made.
                activeShipmentDelegate.Invoke(null, Error.getNoNetworkError());
            }
        }

        private string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_WAREHOUSE_URL + relativeUrl;
        }


    }
}
