/*
 * Looks up one collection lot by its display id and returns it through a delegate. Unlike the
 * other LBA services, it resolves the endpoint against BASE_COLLECTION_URL. Offline gives a
 * no-network Error, any exception becomes a code-2000 Error, and on success the lot is passed with
 * a null error.
 */
using System;
using Plugin.Connectivity;
using GarmeRo.Service.LbaWarehouse;
using GarmeRo.HttpUtils;
using GarmeRo.Models.LbaWH;
using System.Text;
using GarmeRo.Models;

namespace GarmeRo.ServiceImpl.LbaWarehouse
{
	public class LbaCollectionLotService : ILbaCollectionLotService
	{ 
		public async void getCollectionLot(string collectionLotDisplayId, LbaCollectionLotDelegate del)
		{ 
			if (CrossConnectivity.Current.IsConnected)
			{ 
				BaseService baseService = new BaseService();
				try
				{
					StringBuilder url = new StringBuilder();
					url.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_LBA_COLLECTION_LOT));
					// The display id is the only query parameter and is appended as given.
					url.Append("?collectionLotDisplayId=" + collectionLotDisplayId);
					LbaCollectionLot lbaCollectionLot = await baseService.GetAsyncWithBearerAuth<LbaCollectionLot>(url.ToString());
					del(lbaCollectionLot, null);
				}catch(Exception e){
					del(null, Error.GetErrorFromException(e));
				}
			}
			else
			{
				del(null, Error.getNoNetworkError());
			}
		}

		private string getAbsoluteUrl(string relativeUrl)
		{
			return Constants.BASE_COLLECTION_URL + relativeUrl;
		}
	}
}
