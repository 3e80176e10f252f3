/*
 * Keeps the login token, the user details and the cached master data as JSON strings in persistent
 * settings, serializing on save and deserializing on read. The token is stamped with an absolute
 * expiry time when it is saved. GetGradeForCombination reads the cached data to turn a processing
 * stage and crop stage pair into an output crop stage id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Plugin.Settings.Abstractions;
using Plugin.Settings;

using Newtonsoft.Json;
using GarmeRo.models;
using GarmeRo.Models.Master;
using GarmeRo.Models.User;

namespace GarmeRo.Utils
{
    public class UserUtils
    {
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        /// <summary>
        /// Raw JSON backing store for the token. Only PersistAuth and Auth touch it, and it is
        /// empty until the first save.
        /// </summary>
        private static string authJSON
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(authJSON), string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(authJSON), value);
            }
        }

        private static string userDetailsJSON
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(userDetailsJSON), string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(userDetailsJSON), value);
            }
        }

        private static string cacheJSON
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(cacheJSON), string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(cacheJSON), value);
            }
        }

        /// <summary>
        /// Changes the passed DTO in place before saving it, so the caller's object carries the
        /// computed willExpireAt too.
        /// </summary>
        public static void PersistAuth(AuthenticationDTO authenticationDTO)
        {
            //compute number of seconds from 1/1/1970
            authenticationDTO.willExpireAt = (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds + authenticationDTO.expiresIn - 60; //60 seconds gap
            // Example: the current time is 1,000,000 epoch seconds and expiresIn is 3600, so
            // willExpireAt becomes 1,003,540. Here 60 seconds are taken off so the token is
            // treated as expired before the server rejects it.
            authJSON = JsonConvert.SerializeObject(authenticationDTO);
        }

        /// <summary>
        /// Each call deserializes a new object from the stored text, so changing the result does
        /// not change what is persisted until PersistAuth is called again.
        /// </summary>
        public static AuthenticationDTO Auth()
        {
            return JsonConvert.DeserializeObject<AuthenticationDTO>(authJSON);
        }

        public static void PersistUserDetails(UserDetailsDTO userDetailsDTO)
        {
            userDetailsJSON = JsonConvert.SerializeObject(userDetailsDTO);
        }

        public static UserDetailsDTO UserDetails()
        {
            return JsonConvert.DeserializeObject<UserDetailsDTO>(userDetailsJSON);
        }

        public static void PersistCacheData(List<CacheDTO> cacheDTO)
        {
            cacheJSON = JsonConvert.SerializeObject(cacheDTO);
        }

        /// <summary>
        /// The result is exactly the list last given to PersistCacheData, in the same order.
        /// </summary>
        public static List<CacheDTO> CacheData()
        {
            return JsonConvert.DeserializeObject<List<CacheDTO>>(cacheJSON);
        }


        /// <summary>
        /// To pass processing stage and crop produce stage and get grade id
        /// </summary>
        /// <param name="processingStageId"></param>
        /// <param name="cropProduceStageId"></param>
        /// <returns></returns>
        public static int? GetGradeForCombination(int? processingStageId,int? cropProduceStageId)
        {
            //getting cached data
            List<CacheDTO> cacheDTO = CacheData();

            //Logic for getting grade
            foreach (var x in cacheDTO[0].processingCropProduceStageDTO) {
                // Only the first cache entry's list is scanned, and an empty cache fails at that
                // index above. Lifted equality on int? makes null equal null, so a null argument
                // matches entries whose id is also null.
                if (x.inProcessingStageId == processingStageId && x.inCropProduceStageId == cropProduceStageId)
                {
                    return x.outCropProduceStageId;
                }
                
            }
            // The first matching pair wins; null means no pair matched both ids.
            return null;
        }
    }
}
