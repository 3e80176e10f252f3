/*
 * Saves warehouse lots through the warehouse service, either one DTO at a time or as a list, and
 * each call returns new lot display ids. Both methods post with bearer auth and read a (result,
 * Error) pair. They report through three-argument delegates carrying the result, a service Error
 * or a thrown exception. SaveWhLot checks connectivity first; saveWHLotDataMuliple makes no such
 * check.
 */
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.WHLot;
using GarmeRo.Service;
using Plugin.Connectivity;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Collections.Generic;

using Newtonsoft.Json;


namespace GarmeRo.ServiceImpl
{
    public class SaveWhLotService : ISaveWhLotService
    {
        public async Task SaveWhLot(SaveWHLotDTO saveWHLotDTO, SaveWHLotDelegate del)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();      

                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_SAVE_WHLOT));
                    // The reply is the new lot's display id DTO or the service's Error.
                    var newLotAdded = await baseService.PostAsyncWithBearerAuth<NewWHLotDisplayIDDTO,Error,SaveWHLotDTO>(urlTobeUsed.ToString(), saveWHLotDTO);
                    // A non-null DTO means success. Otherwise Item2 is forwarded even if it is
                    // null, so the delegate can receive three nulls.
                    if (newLotAdded.Item1 != null)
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
                    // A thrown exception goes to the third argument unchanged.
                    del.Invoke (null, null, ex);
                }
            }
            else
			{
                // The offline case is reported with Error.goOffline, where the other services
                // shown call Error.getNoNetworkError.
                del.Invoke(null, Error.goOffline(), null);
            }
        }


		private string getAbsoluteUrl(string relativeUrl)
		{
			return Constants.BASE_WAREHOUSE_URL + relativeUrl;
		}

		/// <summary>
		/// Posts the whole list to the list endpoint in one request, so the reply covers the batch
		/// as a unit. With no connectivity check, an offline attempt surfaces only through what the
		/// HTTP call returns or throws.
		/// </summary>
		public async Task saveWHLotDataMuliple(List<SaveWHLotDTO> saveWHLotDTOList, SaveWHLotMultipleDelegate del)
		{
			BaseService baseService = new BaseService();
			try
			{
				StringBuilder urlTobeUsed = new StringBuilder();
				urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_SAVE_WHLOT_LIST));
				var newLotAdded = await baseService.PostAsyncWithBearerAuth<List<NewWHLotDisplayIDDTO>,Error,List<SaveWHLotDTO>>(urlTobeUsed.ToString(), saveWHLotDTOList);
				// Success is judged by a non-null result list. Otherwise the Error half is passed,
				// even if it is also null.
				if (newLotAdded.Item1 != null)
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
				del.Invoke (null, null, ex);
			}
		}
      
    }
}
