/*
 * Loads the certification master list from the master-data API and passes it back through a
 * delegate. If there is no connection, the delegate gets the no-network error; if the request
 * throws, it gets the exception; otherwise it gets the list with a null error.
 */
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.Master;
using GarmeRo.models;
using GarmeRo.Service;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace GarmeRo.ServiceImpl
{
    public class CertificationService : ICertificationService
    {
        /// <summary>
        /// The method returns a Task, so callers can await it, but the result still arrives only
        /// through del. The request is built from the fixed endpoint below.
        /// </summary>
        public async Task GetAllCertifications(String url, CertificateDelegate del)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    System.Text.StringBuilder urlSB = new System.Text.StringBuilder();
                    // This uses the master base URL, not the warehouse one used by the lot and
                    // dispatch services.
                    urlSB.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_ALL_CERTIFICATES));
                    List<Certification> certificationsList = await baseService.GetAsyncWithBearerAuth<List<Certification>>(urlSB.ToString());
                    del(certificationsList, null);
                }
                catch (Exception e)
                {
                    del(null, e);
                }
            }
            else
            {
                // The delegate runs before the returned Task completes, because nothing is awaited
                // on this path.
                del(null, Error.getNoNetworkError());
            }
        }

        private string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_MASTER_URL + relativeUrl;
        }
    }
}
