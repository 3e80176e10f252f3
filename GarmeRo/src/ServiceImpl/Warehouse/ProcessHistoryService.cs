/*
 * Fetches the processing history of one warehouse lot from the warehouse service and reports it
 * through a ProcessHistoryDelegate. getProcessHistoryAsync checks connectivity, builds the query
 * from the warehouse id and lot display id, and awaits a bearer-authenticated GET. Exceptions are
 * converted to Error, so failures reach the delegate as Error values.
 */
using GarmeRo.Models;
using Plugin.Connectivity;
using GarmeRo.HttpUtils;
using System.Collections.Generic;
using System.Text;
using GarmeRo.Service.Warehouse;
using GarmeRo.Models.InfoEdit;

namespace GarmeRo.ServiceImpl.Warehouse
{
    public class ProcessHistoryService : IProcessHistoryService
    {
        /// <summary>
        /// async void despite its name, so it cannot be awaited, and the delegate is the only
        /// completion signal.
        /// </summary>
        public async void getProcessHistoryAsync(int warehouseId, string lotId, ProcessHistoryDelegate del)
        {
            if(CrossConnectivity.Current.IsConnected)
            {
                BaseService baseService = new BaseService();
                try
                {
                    StringBuilder urlTobeUsed = new StringBuilder();
                    urlTobeUsed.Append(getAbsoluteUrl(HttpEndpoints.URL_GET_PROCESS_HISTORY));
                    urlTobeUsed.Append("?warehouseId=" + warehouseId.ToString());
                    // For warehouse 4 and lot A9 the query reads
                    // ?warehouseId=4&warehouseLotDisplayId=A9, with the id appended unencoded.
                    urlTobeUsed.Append("&warehouseLotDisplayId=" + lotId.ToString());
                    var processHistory = await baseService.GetAsyncWithBearerAuth<List<ProcessHistory>>(urlTobeUsed.ToString());
                    del.Invoke(processHistory, null);
                }
                catch(System.Exception ex)
                {
                    // Converted to Error to match the no-network path's argument type.
                    del.Invoke(null, Error.GetErrorFromException(ex));
                }
            }
            else
            {
                del.Invoke(null,Error.getNoNetworkError());
            }
        }

        /// <summary>
        /// Warehouse base URL and endpoint joined by concatenation.
        /// </summary>
        private string getAbsoluteUrl(string relativeUrl)
        {
            return Constants.BASE_WAREHOUSE_URL + relativeUrl;
        }
    }
}
