/*
 * Sends a split-lot request to the warehouse service and returns the resulting lots, typed as
 * blending DIN response DTOs, through a two-argument SplitLotDelegate. SplitLot checks
 * connectivity, posts the DTO, then forwards the list on success or the service Error otherwise. A
 * thrown exception is converted with Error.GetErrorFromException, so the delegate receives an
 * Error in each failure path.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using GarmeRo.Models.Sorting;
using Plugin.Connectivity;
using Newtonsoft.Json;
using GarmeRo.HttpUtils;
using GarmeRo.Service;
using System.Collections.Generic;
using GarmeRo.Models;
using System.Text;
using ModernHttpClient;
using GarmeRo.Models.Quality;
using GarmeRo.Models.SplitLot;
using GarmeRo.Models.Blending;

namespace GarmeRo.ServiceImpl
{
    public class SplitService : ISplitService
    {
        public async Task SplitLot(SplitLotDTO splitLotDTO, SplitLotDelegate del)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_SAVE_SPLIT_LOT));
                   // The reply pair holds the new lots or the service's Error.
                   var newLotAdded = await baseService.PostAsyncWithBearerAuth<List<BlendingDINResponseDTO>,Error,SplitLotDTO>(urlTobeUsed.ToString(), splitLotDTO);
                    // Item2 is forwarded whenever the list is null, even if Item2 is null too.
                    if (newLotAdded.Item1 != null)
                    {
                        del.Invoke(newLotAdded.Item1, null);

                    }
                    else
                    {
                        del.Invoke(null, newLotAdded.Item2);
                    }
                }
                catch (Exception ex)
                {
                    // Converting here keeps the delegate's error argument the same type as on the
                    // other failure paths.
                    del.Invoke(null, Error.GetErrorFromException(ex));
                }
            }
            else
                del.Invoke(null, Error.getNoNetworkError ());
        }

        /// <summary>
        /// Warehouse base URL and endpoint joined by plain concatenation.
        /// </summary>
        private string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_WAREHOUSE_URL + relativeUrl;
        }

    }
}
