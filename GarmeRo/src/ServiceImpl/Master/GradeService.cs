/*
 * Loads the grades for one warehouse from the master service and reports them through a
 * GradeDelegate. GetGradeData builds the URL with the warehouse id and awaits a GET that yields a
 * pair of grade list and Error. It forwards whichever half is set. Thrown exceptions are turned
 * into an Error as well, so every failure reaches the delegate as an Error value.
 */
using GarmeRo.Models;
using GarmeRo.Service.Master;
using Plugin.Connectivity;
using GarmeRo.HttpUtils;
using System.Collections.Generic;
using GarmeRo.Models.Master;
using System.Text;

namespace GarmeRo.ServiceImpl.Master
{
    public class GradeService : IGradeService
    {
        /// <summary>
        /// Declared async void, so callers cannot await it and learn of completion only through the
        /// delegate.
        /// </summary>
        public async void GetGradeData(int warehouseId, GradeDelegate gradeDelegate)
        {
            if(CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_GRADES));
                    urlTobeUsed.Append("?warehouseId=" + warehouseId.ToString());
                    var gradeDTOs = await baseService.GetAsyncWithBearerAuth<List<GradeDTO>,Error>(urlTobeUsed.ToString());
                    // A non-null list wins. Otherwise Item2 is passed even if it is also null,
                    // which gives the delegate two nulls.
                    if (gradeDTOs.Item1 != null)
                    {
                        gradeDelegate.Invoke(gradeDTOs.Item1, null);
                    }
                    else
                    {
                        gradeDelegate.Invoke(null,gradeDTOs.Item2);
                    }
                }
                catch (System.Exception ex)
                {
                    // Converting here keeps the delegate's error argument an Error, as on the
                    // service-error and offline paths.
                    gradeDelegate.Invoke(null, Error.GetErrorFromException(ex));
                }
            }
            else
            {
                gradeDelegate.Invoke(null, Error.getNoNetworkError());
            }
        }

        private string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_MASTER_URL + relativeUrl;
        }
    }
}
