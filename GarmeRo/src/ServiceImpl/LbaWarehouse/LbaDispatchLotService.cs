/*
 * Posts an LBA dispatch lot to the LBA warehouse API and reports the outcome through a delegate.
 * PostAsyncWithBearerAuth returns a pair: an ActiveReceiveLots body in Item1 or a server Error in
 * Item2. The code forwards whichever one applies. Offline, a no-network Error is sent and no
 * request is made.
 */
using System;
using GarmeRo.Service.LbaWarehouse;
using GarmeRo.Models.LbaWH;
using Plugin.Connectivity;
using GarmeRo.Models;
using System.Text;
using GarmeRo.HttpUtils;

namespace GarmeRo.ServiceImpl.LbaWarehouse
{
	/// <summary>
	/// LBA dispatch lot service.
	/// </summary>
	public class LbaDispatchLotService : ILbaDispatchLotService
	{
		/// <summary>
		/// Dispatchs the lba WHLot.
		/// </summary>
		/// <param name="lbaDispatchLot">Lba dispatch lot.</param>
		/// <param name="del">Del.</param>
		public async void dispatchLbaWHLot(LbaDispatchLot lbaDispatchLot, DispatchLbaWHLotDelegate del)
		{
			if (CrossConnectivity.Current.IsConnected)
			{
				BaseService baseService = new BaseService();
				try
				{
					StringBuilder url = new StringBuilder();
					url.Append(getAbsoluteUrl(HttpEndpoints.URL_SAVE_LBA_DISPATCH_LOT));
					var response = await baseService.PostAsyncWithBearerAuth<ActiveReceiveLots, Error, LbaDispatchLot>(url.ToString(), lbaDispatchLot);
					// Success is judged only by Item1 being non-null; otherwise whatever Item2
					// holds is forwarded as the error.
					if (response.Item1 != null)
					{ 
						del(response.Item1, null);
					}
					else
					{
						del(null, response.Item2);
					}

				}catch(Exception e){
					// Thrown exceptions become code-2000 errors, which keeps them apart from
					// server errors returned in Item2.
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
			return Constants.BASE_LBA_WAREHOUSE_URL + relativeUrl;
		}
	}
}
