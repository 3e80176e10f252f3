/*
 * Fetches the crop produce stages for one crop from the master service and hands them to a
 * callback. GetCropProduceStages checks connectivity, builds the query URL from getAbsoluteUrl
 * plus the crop id, and awaits a bearer-authenticated GET. Each path then calls the delegate with
 * either the list or an error.
 */
using GarmeRo.Models;
using GarmeRo.Models.Master;
using GarmeRo.Service.Master;
using Plugin.Connectivity;
using GarmeRo.HttpUtils;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Text;

namespace GarmeRo.ServiceImpl.Master
{
    public class CropProduceStageService : ICropProduceStageService
    {

        /// <summary>
        /// Holds the list from the most recent successful fetch. Each call overwrites it, but a
        /// fetch that throws leaves the previous list in place.
        /// </summary>
        private List<CropProduceStage> cropProduceStageList = null;

        public async Task GetCropProduceStages(string url, int cropId, CropProduceStageDelegate del)
        {
            if(CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_ALL_CROP_PRODUCE_STAGE));
                    // For crop id 12 the request ends in the stage endpoint followed by
                    // ?cropId=12.
                    urlTobeUsed.Append("?cropId=");
                    urlTobeUsed.Append(cropId.ToString());
                    cropProduceStageList = await baseService.GetAsyncWithBearerAuth<List<CropProduceStage>>(urlTobeUsed.ToString());
                    del.Invoke(cropProduceStageList, null);
                }
                catch(System.Exception ex)
                {
                    // The caught exception itself goes to the delegate, without being converted
                    // into an Error.
                    del.Invoke(null, ex);
                }
            }
            else
            {
                del.Invoke(null, Error.getNoNetworkError());
            }
        }

        /// <summary>
        /// Joins the master base URL and the endpoint by plain concatenation, so no separator is
        /// added between them here.
        /// </summary>
        private string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_MASTER_URL + relativeUrl;
        }

    }
}
