/*
 * Posts a warehouse lot processing save to the warehouse service and reports through a
 * three-argument SaveWHLotProcessingDelegate. The arguments are the list of processing responses,
 * a service Error and a thrown Exception. SaveWhLot checks connectivity, awaits a
 * bearer-authenticated POST returning a (list, Error) pair, and passes one outcome per call.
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

namespace GarmeRo.ServiceImpl
{
    public class SaveWHLotProcessingService : ISaveWHLotProcessingService
    {
        public async Task SaveWhLot(SaveWHLotProcessingDTO saveWHLotProcessingDTO, SaveWHLotProcessingDelegate del)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_SAVE_WHLOT_PROCESSING));
                    // The generic arguments fix the reply type, the error type and the body type
                    // sent.
                    var newLotAdded = await baseService.PostAsyncWithBearerAuth<List<LotProcessingResponseDTO>, Error,
                        SaveWHLotProcessingDTO>(urlTobeUsed.ToString(), saveWHLotProcessingDTO);
                    // Success is decided by the absence of an Error rather than by the list. A
                    // reply with neither half set reaches the delegate as a null list with no
                    // error. A reply with both halves set reports only the Error.
                    if (newLotAdded.Item2 == null)
                    {
                        del.Invoke(newLotAdded.Item1, null, null);
                    }
                    else
                    {
                        del.Invoke(null, newLotAdded.Item2, null);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions go in the third slot unconverted, apart from the service Error
                    // slot.
                    del.Invoke(null, null, ex);
                }
            }
            else
                del.Invoke(null, Error.getNoNetworkError(), null);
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
