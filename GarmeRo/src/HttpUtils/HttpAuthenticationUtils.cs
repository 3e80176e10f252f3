/*
 * Signs in by posting the user's credentials as an OAuth form to the master service and reports
 * the result only through the delegate. Authenticate is async void, so callers cannot await it and
 * learn the outcome only from the callback. A missing network is reported before any request is
 * made.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using GarmeRo.Models;
using GarmeRo.models;
using ModernHttpClient;
using Newtonsoft.Json;
using Plugin.Connectivity;

namespace GarmeRo.HttpUtils
{
    /// <summary>
    /// Receives the token, or (null, null) when the server refuses the credentials, or (null, Error)
    /// when the request fails.
    /// </summary>
    public delegate void AuthenticationDelegate(AuthenticationDTO authenticationDTO, object error);

    /// <summary>
    /// Signs in with an OAuth password grant: the login is posted as a form to the master service.
    /// </summary>
    public class HttpAuthenticationUtils
    {
        /// <summary>
        /// Every path calls del once, except that an exception thrown from inside del within the
        /// try is caught and reported by a second call to del.
        /// </summary>
        public async void Authenticate(string url, LoginDTO loginDTO, AuthenticationDelegate del)
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                del(null, Error.getNoNetworkError());
                return;
            }
            try
            {
                using (HttpClient client = new HttpClient(new NativeMessageHandler()))
                {
                    // Sent form-encoded under the field names of the password grant; grant_type is
                    // taken from loginDTO as given.
                    FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        { "username", loginDTO.username },
                        { "password", loginDTO.password },
                        { "grant_type", loginDTO.grant_type }
                    });
                    // url is appended to the master base, so URL_LOGIN gives
                    // <server>/master/oauth/token.
                    HttpResponseMessage response = await client.PostAsync(Constants.BASE_MASTER_URL + url, form);
                    string json = await response.Content.ReadAsStringAsync();
                    if (response.IsSuccessStatusCode)
                    {
                        del(JsonConvert.DeserializeObject<AuthenticationDTO>(json), null);
                    }
                    else if (response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        del(null, null);
                    }
                    else
                    {
                        del(null, Error.GetInternalServerError());
                    }
                }
            }
            catch (Exception e)
            {
                del(null, Error.GetErrorFromException(e));
            }
        }
    }
}
