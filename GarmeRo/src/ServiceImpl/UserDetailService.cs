/*
 * Retrieves user details from the master service with a parameterless, bearer-authenticated GET
 * and reports them through a UserDetailsDelegate. getUserDetails checks connectivity first. It
 * then passes either the deserialized DTO, a thrown exception or a no-network Error.
 */
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.State;
using GarmeRo.Models.User;
using GarmeRo.Service;
using Plugin.Connectivity;
using System;
using System.Text;

namespace GarmeRo.ServiceImpl
{
    public class UserDetailService : IUserDetailsService
    {

        /// <summary>
        /// async void, so completion is visible only through the delegate.
        /// </summary>
        public async void getUserDetails(UserDetailsDelegate userDetailsDelegate)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    // The URL is the endpoint alone, with no query string.
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_USER_DETAILS));

                    var userDetail = await baseService.GetAsyncWithBearerAuth<UserDetailsDTO>(urlTobeUsed.ToString());

                    userDetailsDelegate.Invoke(userDetail, null);
                }
                catch (Exception ex)
                {
                    // The exception itself reaches the delegate, unconverted.
                    userDetailsDelegate.Invoke(null, ex);
                }
            }
            else
                userDetailsDelegate.Invoke(null, Error.getNoNetworkError());
        }

        
        /// <summary>
        /// Master base URL and endpoint joined by concatenation.
        /// </summary>
        private string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_MASTER_URL + relativeUrl;
        }

    }
}
