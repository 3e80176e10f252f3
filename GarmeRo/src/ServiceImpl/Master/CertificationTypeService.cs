/*
 * Fetches every certification type from the master-data service and reports the result through a
 * delegate rather than a return value. GetAllCertificationTypes checks connectivity, joins
 * BASE_MASTER_URL with the endpoint and awaits a bearer-authenticated GET that yields a success
 * list and an error body. The method returns a Task, so callers can await it, but the data itself
 * arrives only through the delegate.
 */
using GarmeRo.Models.Master;
using GarmeRo.Service.Master;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Plugin.Connectivity;
using GarmeRo.HttpUtils;
using System.Net.NetworkInformation;
using GarmeRo.Models;
using System.Text;
using ModernHttpClient;


namespace GarmeRo.ServiceImpl.Master
{
    /// <summary>
    /// Fetches all certification types from the master-data service.
    /// </summary>
    public class CertificationTypeService : ICertificationTypeService
    {
        /// <summary>
        /// The url parameter is never read.
        /// </summary>
        public async Task GetAllCertificationTypes(String url, CertificationTypesDelegate del)
        {
            if(CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    // No query string is added; the request URL is just the master base URL
                    // followed by the endpoint.
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_ALL_CERTIFICATION_TYPE));

                    var certificationTypes = await baseService.GetAsyncWithBearerAuth<List<CertificationTypes>, Error>(urlTobeUsed.ToString());
                    // A null list takes the error branch even when no error body was parsed, so
                    // the delegate may get (null, null).
                    if (certificationTypes.Item1 != null)
                    {
                        del.Invoke(certificationTypes.Item1, null);
                    }
                    else
                    {
                        del.Invoke(null, certificationTypes.Item2);
                    }
                }
                catch(Exception ex)
                {
                    // Exceptions are converted to an Error for the callback.
                    del.Invoke(null, Error.GetErrorFromException(ex));
                    
                }
            }
            else
            {
                // When offline, no request is sent.
                del.Invoke(null, Error.getNoNetworkError());
            }
        }

        private string getAbsoluteUrl(string relativeUrl)
        {
            // Plain concatenation adds no separator, so the two constants must already join into a
            // valid URL.
            return Constants.BASE_MASTER_URL + relativeUrl;
        }

    }
}
