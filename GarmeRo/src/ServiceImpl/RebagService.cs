/*
 * Posts a rebag request for a lot to the warehouse API and passes the returned new display-ID DTO,
 * or an Error, to the delegate. There is one delegate call on each path: the server result, the
 * caught exception, or the no-network Error.
 */
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.Rebag;
using GarmeRo.models;
using GarmeRo.Service;
using Plugin.Connectivity;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace GarmeRo.ServiceImpl
{
    public class RebagService : IRebagService
    {
        public async Task RebagLot(RebagLotDTO rebagLotDTO, RebagLotDelegate del)
        {
            // Offline calls skip the request and report the no-network Error instead.
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {

                    // The serialized text is not sent; the DTO is passed to the post call itself.
                    String postParameters = JsonConvert.SerializeObject(rebagLotDTO);

                    //Hit the web API
                    System.Text.StringBuilder url = new System.Text.StringBuilder();
                    // No query string is added; all request data travels in the post body.
                    url.Append(getAbsoluteUrl(HttpEndpoints.URL_REBAG_LOTS));

                    // The type arguments give the success body, the error body and the request
                    // body, in that order.
                    var response = await baseService.PostAsyncWithBearerAuth<Models.WHLot.NewWHLotDisplayIDDTO, Error, RebagLotDTO>(url.ToString(), rebagLotDTO);

                    // A server Error body arrives as (null, Error).
                    del(response.Item1, response.Item2);
                }
                catch (Exception e)
                {
                    // A thrown exception is passed on as it is, not wrapped in an Error.
                    del(null, e);
                }
            }
            else
            {
                del(null, Error.getNoNetworkError());
            }
        }

        private String getAbsoluteUrl(String relativeUrl)
        {
            return Constants.BASE_WAREHOUSE_URL + relativeUrl;
        }
    }
}
