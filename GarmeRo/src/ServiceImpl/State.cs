/*
 * Fetches the states of one country, by its ISO code, from the master service and passes the list
 * or an error to a StateDelegate. GetAllStates checks connectivity, builds a query with the
 * encoded country code, and awaits a bearer-authenticated GET.
 */
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.State;
using GarmeRo.Service;
using Plugin.Connectivity;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Text;
using System.Net;

namespace GarmeRo.ServiceImpl
{
    public class State : IState
    {

        public async Task GetAllStates(String url, string countryISOCode, StateDelegate del)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_ALL_STATES));
                    urlTobeUsed.Append("?countryISOCode=");
                    // URL-encoding keeps characters such as spaces or & in the code from breaking
                    // the query. A letters-only ISO code passes unchanged, and a null code leaves
                    // the value after the equals sign empty.
                    urlTobeUsed.Append(WebUtility.UrlEncode(countryISOCode));

                    var states = await baseService.GetAsyncWithBearerAuth<List<StateDTO>>(urlTobeUsed.ToString());

                    // The result goes straight to the delegate without any check for null.
                    del.Invoke(states,null);
                }
                catch (Exception ex)
                {
                    // The exception itself is passed, not converted into an Error.
                    del.Invoke(null,ex);
                }
            }
            else
                del.Invoke(null, Error.getNoNetworkError());
        }

        /// <summary>
        /// Master base URL plus endpoint, with no separator added.
        /// </summary>
        private string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_MASTER_URL + relativeUrl;
        }

    }
}
