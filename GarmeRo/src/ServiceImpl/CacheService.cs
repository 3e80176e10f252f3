/*
 * Fetches the master cache list for one warehouse and crop from the master API and hands it, or an
 * Error, to the caller's delegate. Each path ends in exactly one delegate call: with data, with a
 * server Error, with a converted exception, or with the no-network Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using GarmeRo.Models;
using GarmeRo.HttpUtils;
using GarmeRo.Service.Master;
using GarmeRo.models;
using Plugin.Connectivity;
using GarmeRo.Models.Master;

namespace GarmeRo.ServiceImpl
{
    public class CacheService : ICacheService
    {
        /// <summary>
        /// async void; results arrive only through the delegate.
        /// </summary>
        public async void GetCacheData(int warehouseId, int cropId, CacheDelegate cacheDelegate)
        {
            // Connectivity is checked first, so no request is attempted while offline.
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    System.Text.StringBuilder url = new System.Text.StringBuilder();
                    // Example: warehouseId 4 and cropId 2 give BASE_MASTER_URL + URL_SAVE_CACHE +
                    // "?warehouseId=4&cropId=2".
                    url.Append(getAbsoluteUrl(HttpEndpoints.URL_SAVE_CACHE));
                    url.Append("?warehouseId=" + warehouseId.ToString());
                    url.Append("&cropId=" + cropId.ToString());
                    var response = await baseService.GetAsyncWithBearerAuth<List<CacheDTO>, Error>(url.ToString());
                    // A non-null Item1 wins; otherwise Item2 is passed on, even when it is null as
                    // well.
                    if (response.Item1 != null)
                    {
                        cacheDelegate(response.Item1, null);
                    }
                    else
                    {
                        cacheDelegate(null, response.Item2);
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are converted to Error, unlike the other services, which pass the
                    // raw exception.
                    cacheDelegate(null, Error.GetErrorFromException(e));
                }
            }
            else
            {
                cacheDelegate(null, Error.getNoNetworkError());
            }
        }

        /// <summary>
        /// Endpoints are joined to the master base URL by plain string concatenation.
        /// </summary>
        private string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_MASTER_URL + relativeUrl;
        }

    }
}
