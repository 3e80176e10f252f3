/*
 * Loads the sub-areas of one warehouse area from the master API and delivers them through a
 * delegate. The method returns a Task that callers can await.
 */
using System;
using GarmeRo.Service.Master;
using System.Threading.Tasks;
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using System.Collections.Generic;
using GarmeRo.Models.Master;
using System.Text;
using Plugin.Connectivity;

namespace GarmeRo.ServiceImpl.Master
{
	 
	public class WarehouseSubAreaDetailsService : IWarehouseSubAreaDetailsService
	{ 
		
		public async Task GetWarehouseSubAreaDetails(string url, int warehouseAreaId, WarehouseSubAreaDetailDelegate del)
		{ 

			if (CrossConnectivity.Current.IsConnected)
			{ 
				BaseService baseService = new BaseService();
				List<WarehouseSubArea> whSubAreaDetails = null;
				try
				{
					StringBuilder u = new StringBuilder();
					u.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_WAREHOUSE_SUB_AREA_DETAILS));
					// The key is warehouseAreaId, so the value must be an area id, not a warehouse
					// id. For example, area 7 gives ...?warehouseAreaId=7.
					u.Append("?warehouseAreaId=");
					u.Append(warehouseAreaId.ToString());
					whSubAreaDetails = await baseService.GetAsyncWithBearerAuth<List<WarehouseSubArea>>(u.ToString());	
					del(whSubAreaDetails, null);


				}catch(Exception e){
					// The exception is forwarded unwrapped, while the offline branch sends an
					// Error, so the delegate must handle both kinds.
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
