/*
 * Loads the areas of one warehouse from the master API and delivers them through a delegate. The
 * request URL is the master base URL, the area-details endpoint and the warehouse id query; for
 * example, id 12 gives ...?warehouseId=12. The method returns a Task, so callers can await it.
 */
using System;
using GarmeRo.Service.Master;
using GarmeRo.HttpUtils;
using System.Text;
using System.Threading.Tasks;
using GarmeRo.Models.Master;
using System.Collections.Generic;
using Plugin.Connectivity;
using GarmeRo.Models;

namespace GarmeRo.ServiceImpl.Master
{
	public class WarehouseAreaDetailsService : IWarehouseAreaDetailsService 
	{
		
		public async Task  GetWarehouseAreaDetails(string url, 
		                                           int warehouseId,													
		                                           WarehouseAreaDetailDelegate del)
		{ 
			if (CrossConnectivity.Current.IsConnected)
			{  
				BaseService baseService = new BaseService();
				List<WarehouseArea> warehouseAreaDetails = null;
				try
				{
					StringBuilder u = new StringBuilder();
					u.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_WAREHOUSE_AREA_DETAILS));
					// The query key is warehouseId, so the value passed must be a warehouse id.
					u.Append("?warehouseId=");
					u.Append(warehouseId.ToString());
					warehouseAreaDetails = await baseService.GetAsyncWithBearerAuth<List<WarehouseArea>>(u.ToString()); 
					// On success the list is passed with a null error.
					del(warehouseAreaDetails, null);

				}
				catch(Exception e)
				{
					// The raw exception is passed rather than an Error, so the delegate's error
					// argument may be either an Exception here or an Error from the offline
					// branch.
					del(null, e);
				} 
			}
			else
			{
				del(null, Error.getNoNetworkError());
			}
		} 



		private string getAbsoluteUrl(string relativeUrl)
		{
			return Constants.BASE_MASTER_URL + relativeUrl;
		}
	}
}
