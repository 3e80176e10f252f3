/*
 * Fetches the active receive lots for a warehouse from the LBA warehouse API and reports them
 * through a callback. If the device reports no connection, the callback gets a no-network Error at
 * once and no request is made. Otherwise the URL is built from the warehouse id plus whichever
 * optional filters have values, sent as a bearer-authenticated GET, and either the list or a
 * wrapped exception is passed back. The method is async void, so callers cannot await it and learn
 * of completion only through the delegate.
 */
using System;
using System.Text;
using Plugin.Connectivity;
using GarmeRo.ServiceImpl;
using GarmeRo.Service.LbaWarehouse;
using GarmeRo.Models.LbaWH;
using GarmeRo.HttpUtils;
using System.Collections.Generic;
using GarmeRo.Models;

namespace GarmeRo.ServiceImpl.LbaWarehouse
{
	public class ActiveReceiveLotsService : IActiveReceiveLotsService
	{
		/// <summary>
		/// Gets the active receive lots.
		/// </summary>
		/// <returns>The active receive lots.</returns>
		/// <param name="warehouseId">Warehouse identifier.</param>
		/// <param name="certificationTypeId">Certification type identifier.</param>
		/// <param name="cropProduceStageId">Crop produce stage identifier.</param>
		/// <param name="del">Del.</param>
		public async void getActiveReceiveLots(long warehouseId,
		                                       long? certificationTypeId,
		                                       long? cropProduceStageId,
		                                       ActiveLotsDelegate del)
		{
			if (CrossConnectivity.Current.IsConnected)
			{
				BaseService baseService = new BaseService();
				try
				{
					StringBuilder url = new StringBuilder();
					url.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_LBA_ACTIVE_LOTS));
					// The warehouse id always opens the query with ?, so each optional filter can
					// be joined with &. For example, warehouse 5 with only cropProduceStageId 2
					// gives ...?warehouseId=5&cropProduceStageId=2.
					url.Append("?warehouseId=" + warehouseId.ToString());
					if (certificationTypeId.HasValue)
					{
						url.Append("&certificationTypeId=" + certificationTypeId.Value);
					}
					if(cropProduceStageId.HasValue)
					{
						url.Append("&cropProduceStageId=" + cropProduceStageId.Value);
					}
					List<ActiveReceiveLots> activeReceiveLots = 
						await baseService.GetAsyncWithBearerAuth<List<ActiveReceiveLots>>(url.ToString());
					// A null error argument marks success.
					del(activeReceiveLots, null);
				}
				catch(Exception e)
				{
					// Any exception thrown while building or awaiting the request becomes an Error
					// with code 2000 and the exception's message.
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
