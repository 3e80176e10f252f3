/*
 * Sends a merge-lot request to the warehouse service and reports the resulting lot status through
 * a MergeLotDelegate. MergeLot checks connectivity, posts the DTO with bearer auth, and hands both
 * halves of the returned pair to the delegate unchanged.
 */
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.MergeLot;
using GarmeRo.Service;
using Plugin.Connectivity;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace GarmeRo.ServiceImpl
{
    public class MergeService : IMergeService
    {
        public async Task MergeLot(String url, MergeLotDTO mergeLotDTO, MergeLotDelegate del)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();

				try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_SAVE_MERGE_LOT));
                    // The request address comes from getAbsoluteUrl and the merge endpoint alone.
                    var value = await baseService.PostAsyncWithBearerAuth<LatestLotStatus, Error, MergeLotDTO>(urlTobeUsed.ToString(), mergeLotDTO);
                    // A service error body arrives as (null, Error).
                    del.Invoke(value.Item1, value.Item2);
                }
                catch (Exception ex)
                {
                    // Unlike the service-error path, a thrown exception reaches the delegate as
                    // the exception object itself.
                    del.Invoke(null,ex);
                }
            }
            else
                del.Invoke(null, Error.getNoNetworkError());
        }

		/// <summary>
		/// Uses the warehouse base URL, joined to the endpoint by plain concatenation.
		/// </summary>
		private string getAbsoluteUrl(string relativeUrl)
		{
			return Constants.BASE_WAREHOUSE_URL + relativeUrl;
		}

    }
}
