/*
 * Saves a list of blending DIN lots through the warehouse service and reports through a
 * three-argument SaveBlendingDINLOTDelegate. The arguments are the response list, a service Error
 * and a thrown Exception. SaveBlendingDINLot checks connectivity, posts the whole list in one
 * bearer-authenticated request, and passes one outcome per call.
 */
using GarmeRo.HttpUtils;
using GarmeRo.Models;
 using GarmeRo.Models.Blending;
 using GarmeRo.Service.Warehouse;
using Plugin.Connectivity;
 using System;
 using System.Collections.Generic;
 using System.Net.Http;
 using System.Threading.Tasks;

 namespace GarmeRo.ServiceImpl.Warehouse
{
    public class BlendingProcessingService : IBlendingProcessingService 
    {
        public async Task SaveBlendingDINLot(List<BlendingDINDTO> blendingDINDTO, SaveBlendingDINLOTDelegate del)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    // A plain string suffices here because nothing is appended after the endpoint.
                    var urlTobeUsed = getAbsoluteUrl(HttpEndpoints.URL_SAVE_BLENDING_DIN);

                    var newLotAdded = await baseService.PostAsyncWithBearerAuth<List<BlendingDINResponseDTO>,Error,List<BlendingDINDTO>>(urlTobeUsed, blendingDINDTO);
                    // Success is judged by the absence of an Error. A reply with neither half set
                    // gives the delegate a null list and no error.
                    if(newLotAdded.Item2 == null)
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
                    // Exceptions go in the third slot, apart from service Errors.
                    del.Invoke(null, null, ex);
                }
            }
            else
                del.Invoke (null, Error.getNoNetworkError (), null);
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
