/*
 * Saves an LBA warehouse lot by posting it to the LBA warehouse API and passes the outcome to a
 * delegate. Offline, the delegate gets a no-network Error and no request is made. Online, a
 * non-null LbaWHLotResponseDTO in Item1 means success; otherwise the Error in Item2 is forwarded,
 * and thrown exceptions become code-2000 errors.
 */
using System;
using Plugin.Connectivity;
using GarmeRo.Service.LbaWarehouse;
using GarmeRo.Models.LbaWH;
using System.Text;
using GarmeRo.HttpUtils;
using GarmeRo.Models;

namespace GarmeRo.ServiceImpl.LbaWarehouse
{
	public class SaveLbaWHLotService : ISaveLbaWHLotService
	{
		/// <summary>
		/// Saves the lba WHLot.
		/// </summary>
		/// <param name="lbaWHLot">Lba WH lot.</param>
		/// <param name="del">Del.</param>
		public async void saveLbaWHLot(LbaWHLot lbaWHLot, SaveLbaWHLotDelegate del)
		{
			if (CrossConnectivity.Current.IsConnected)
			{
				BaseService baseService = new BaseService();
				try
				{
					StringBuilder url = new StringBuilder();
					url.Append(getAbsoluteUrl(HttpEndpoints.URL_SAVE_LBAWHLOT));
					var response = await baseService.PostAsyncWithBearerAuth<LbaWHLotResponseDTO, Error, LbaWHLot>(url.ToString(), lbaWHLot);
					// Only Item1 decides the branch, so a reply that fills both parts counts as
					// success.
					if (response.Item1 != null) {
						del(response.Item1, null);            
					} else {
						del(null, response.Item2);
					}                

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
			return Constants.BASE_LBA_WAREHOUSE_URL + relativeUrl;
		}
	}
}
