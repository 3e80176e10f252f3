/*
 * Posts a DON lot save request to the warehouse service. It reports through a three-argument
 * SaveDONLotDelegate that takes the result list first, then a service Error, then a thrown
 * Exception. Each call sets at most one of these. The offline case reports a no-network Error
 * without sending anything.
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

namespace GarmeRo.ServiceImpl
{
	public class SaveDONLotService : ISaveDONLotService
	{
		public async Task SaveDONLot(SaveDONLOT saveDONLOT,SaveDONLotDelegate del)
		{ 
			if (CrossConnectivity.Current.IsConnected)
			{
				BaseService baseService = new BaseService();
				try{
					StringBuilder urlTobeUsed = new StringBuilder();
					urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_SAVE_DON_LOT));            
                    // The reply is a pair: the list of latest lot statuses, or the service's
                    // Error.
                    var newLotAdded = await baseService.PostAsyncWithBearerAuth<List<LatestLotStatus>, Error, SaveDONLOT>(urlTobeUsed.ToString(), saveDONLOT);
                    // A non-null list means success. Otherwise Item2 is forwarded even when it is
                    // null, leaving all three arguments null.
                    if (newLotAdded.Item1 != null)
                    {
                        foreach(LatestLotStatus latStatus in newLotAdded.Item1)
                        {
                            
                        }
                        del.Invoke(newLotAdded.Item1, null, null);

                    }
                    else
                    {
                        del.Invoke(null, newLotAdded.Item2, null);
                    }
				}
				catch(Exception ex){
					// Exceptions stay in the third slot rather than being converted to Error.
					del.Invoke (null, null, ex);                    
				}
			}
			else
				del.Invoke (null, Error.getNoNetworkError(), null);
		}

		/// <summary>
		/// Warehouse base URL plus endpoint, joined with no separator added.
		/// </summary>
		private string getAbsoluteUrl(string relativeUrl)
		{
			return Constants.BASE_WAREHOUSE_URL + relativeUrl;
        }

    }
}
