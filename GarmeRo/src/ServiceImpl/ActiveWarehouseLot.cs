/*
 * Fetches active warehouse lots from the web API and passes them back through a callback instead
 * of a return value. Each method first checks the device connection, then builds a query string
 * from the warehouse id and the optional filters and makes an authenticated GET. Exactly one of
 * two outcomes reaches the delegate: the list with a null error, or a null list with an error. The
 * error is either the no-network error or the exception thrown by the request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using GarmeRo.models;
using GarmeRo.HttpUtils;
using GarmeRo.Models.Disptach;
using GarmeRo.Models.Quality;
using Plugin.Connectivity;
using GarmeRo.Service;
using GarmeRo.Models;

namespace GarmeRo.ServiceImpl
{
    public class ActiveWarehouseLot : IActiveWarehouseLotService
    {
        /// <summary>
        /// Because this is async void, callers cannot await it or catch its exceptions; completion
        /// is known only when the delegate runs.
        /// </summary>
        public async void GetActiveWarehouseLots(int warehouseId, int? processingStageId, String direction, ActiveWarehouseLotDelegate activeWarehouseLotDelegate)
        {
            // When there is no connection, no request is made and the delegate is called right
            // away with the no-network error.
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                   
                    
                    //Hit the web API
                    System.Text.StringBuilder url = new System.Text.StringBuilder();
                    url.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_ACTIVE_WAREHOUSE_LOTS));
                    url.Append("?warehouseId=" + warehouseId.ToString());
                    // direction is sent only together with processingStageId. For example,
                    // warehouse 5, stage 2 and direction "IN" give
                    // ?warehouseId=5&processingStageId=2&direction=IN, while a null stage drops
                    // direction as well.
                    if (processingStageId != null && direction != null)
                    {
                        url.Append("&processingStageId=" + processingStageId.ToString());
                        url.Append("&direction=" + direction);
                    }

                    // This branch and the one above are exclusive, so the stage parameter is never
                    // added twice.
                    if (processingStageId != null && direction == null)
                    {
                        url.Append("&processingStageId=" + processingStageId.ToString());
                    }

                    // Any failure during the request or the deserialization ends up in the catch
                    // block below and reaches the delegate as the error.
                    List<ActiveLotDTO> activeLots = await baseService.GetAsyncWithBearerAuth<List<ActiveLotDTO>>(url.ToString());
                    activeWarehouseLotDelegate(activeLots, null);
                }
                catch (Exception e)
                {
                    // The list is always null on this path, so callers can test the error alone.
                    activeWarehouseLotDelegate(null, e);
                }
            }
            else
            {
                activeWarehouseLotDelegate(null, Error.getNoNetworkError());
            }
        }

        /// <summary>
        /// Same flow and filter rules as GetActiveWarehouseLots, but it calls the display-id
        /// endpoint and always appends the lot display id last.
        /// </summary>
        public async void GetActiveWarehouseLotsForDisplayId(int warehouseId, int? processingStageId, string direction, string warehouseLotDisplayId, ActiveWarehouseLotForDisplayIdDelegate activeWarehouseLotDelegate)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {


                    //Hit the web API
                    System.Text.StringBuilder url = new System.Text.StringBuilder();
                    url.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_ACTIVE_WAREHOUSE_LOTS_DISPLAY_ID));
                    url.Append("?warehouseId=" + warehouseId.ToString());
                    if (processingStageId != null && direction != null)
                    {
                        url.Append("&processingStageId=" + processingStageId.ToString());
                        url.Append("&direction=" + direction);
                    }

                    if (processingStageId != null && direction == null)
                    {
                        url.Append("&processingStageId=" + processingStageId.ToString());
                    }

                    // A null warehouseLotDisplayId throws here, inside the try, and reaches the
                    // delegate as the error.
                    url.Append("&warehouseLotDisplayId=" + warehouseLotDisplayId.ToString());

                    List<ActiveLotDTO> activeLots = await baseService.GetAsyncWithBearerAuth<List<ActiveLotDTO>>(url.ToString());
                    activeWarehouseLotDelegate(activeLots, null);
                }
                catch (Exception e)
                {
                    activeWarehouseLotDelegate(null, e);
                }
            }
            else
            {
                activeWarehouseLotDelegate(null, Error.getNoNetworkError());
            }
        }

        /// <summary>
        /// The base and the endpoint are joined with no separator added, so together they must
        /// already form a valid path.
        /// </summary>
        private string getAbsoluteUrl(string relativeUrl) {
            return Constants.BASE_WAREHOUSE_URL + relativeUrl;
        }
    }
}
