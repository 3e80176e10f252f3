/*
 * Fetches all quality parameters for one crop with a bearer-authenticated GET to the master API,
 * using a query such as ...?cropId=3, and passes them to a delegate. Unlike the async void LBA
 * services, it returns a Task, so callers can await it.
 */
using System;
using GarmeRo.Service.Master;
using System.Threading.Tasks;
using GarmeRo.Models.Quality;
using GarmeRo.Models;
using System.Collections.Generic;
using System.Text;
using GarmeRo.HttpUtils;
using Plugin.Connectivity;

namespace GarmeRo.ServiceImpl.Master
{
	public class QualityParametersService : IQualityParametersService
	{ 
		public async Task GetAllQualityParameters(int cropId, QualityParameterDelegate del)
		{ 
			if (CrossConnectivity.Current.IsConnected)
			{
				BaseService baseService = new BaseService();
				List<WHQualityParameterDTO> response = null;
				try
				{
					StringBuilder url = new StringBuilder();
					url.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_ALL_QUALITY_PARAMETERS));
					url.Append("?cropId=" + cropId.ToString());
					response = await baseService.GetAsyncWithBearerAuth<List<WHQualityParameterDTO>>(url.ToString());
					del(response, null);
				}catch(Exception e)
				{
					// The caught exception is passed as is, not wrapped with
					// Error.GetErrorFromException. The error argument is therefore an exception
					// here but an Error when offline, and handlers must accept both.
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
