/*
 * Adds a bag read from the scale to the warehouse lot data held by LandingPageActivity, recomputes
 * the lot's bag counts and weights, and then asks the view to refresh. PullWeight gets the
 * SaveWHLotDTO from the container activity and makes sure it has a first bag-type summary. It
 * appends the new bag to that summary, then totals every summary from its bag list.
 */
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Models;
using GarmeRo.Models.WHLot;
using GarmeRo.Utils;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.Recieving.LotLevel.ScanNewBags
{
    public class ScanNewBagsPresenter:IUserActionListener
    {
        ScanNewBagsFragment scanNewBagsFragment;

        IView view;


        public ScanNewBagsPresenter(IView view)
        {
            this.view = view;
        }

        public void PullWeight(double currentWeight)
        {
            // The view's container activity must be a LandingPageActivity. This direct cast throws
            // InvalidCastException for any other type.
            var landingPageActivity = (LandingPageActivity)view.GetContainerActivity();
            SaveWHLotDTO saveWHLotDTO;

            saveWHLotDTO = landingPageActivity.GetWhLotDTO();
            // Together these two checks guarantee a first summary of bag type 1 with an empty bag
            // list. The first covers a null list and the second an empty one; after the first
            // runs, the second finds one entry and adds nothing.
            if (saveWHLotDTO.whLotProcessingBagTypeSummaryDTOs == null)
            {
                saveWHLotDTO.whLotProcessingBagTypeSummaryDTOs = new List<WhLotProcessingBagTypeSummaryDTO>();
                var saveWHLotProcessingBagDTO = new WhLotProcessingBagTypeSummaryDTO
                {
                    bagTypeId = 1,
                    numberOfBags = 0,
                    totalGrossWeight = 0,
                    totalNetWeight = 0,
                    totalTareWeight = 0,
                    whLotProcessingBagDataDTOs = new List<WhLotProcessingBagDataDTO>()
                };
                saveWHLotDTO.whLotProcessingBagTypeSummaryDTOs.Add(saveWHLotProcessingBagDTO);
            }
            if (saveWHLotDTO.whLotProcessingBagTypeSummaryDTOs.Count == 0)
            {
                var saveWHLotProcessingBagDTO = new WhLotProcessingBagTypeSummaryDTO
                {
                    bagTypeId = 1,
                    numberOfBags = 0,
                    totalGrossWeight = 0,
                    totalNetWeight = 0,
                    totalTareWeight = 0,
                    whLotProcessingBagDataDTOs = new List<WhLotProcessingBagDataDTO>()
                };
                saveWHLotDTO.whLotProcessingBagTypeSummaryDTOs.Add(saveWHLotProcessingBagDTO);
            }
          
            WhLotProcessingBagDataDTO whLotProcessingBagDataDTO = new WhLotProcessingBagDataDTO();
            // New bags always go into the first summary, whatever its bag type. The display ID
            // counts that summary's bags, so with two bags already there the new one becomes "Bag
            // 3".
            whLotProcessingBagDataDTO.bagDisplayId = "Bag " + (saveWHLotDTO.whLotProcessingBagTypeSummaryDTOs[0].whLotProcessingBagDataDTOs.Count + 1).ToString();
            whLotProcessingBagDataDTO.bagTypeId = 1;
            whLotProcessingBagDataDTO.grossWeight = currentWeight;
            // Net equals gross, so tare works out to zero. A reading of 12.5 gives gross 12.5, net
            // 12.5 and tare 0.
            whLotProcessingBagDataDTO.netWeight = currentWeight-0;
            whLotProcessingBagDataDTO.tareWeight = whLotProcessingBagDataDTO.grossWeight - whLotProcessingBagDataDTO.netWeight;
            

            saveWHLotDTO.whLotProcessingBagTypeSummaryDTOs[0].whLotProcessingBagDataDTOs.Add(whLotProcessingBagDataDTO);

            // Totals are rebuilt on each call from every bag in every summary rather than added
            // to, so they match the current bag lists. Bags of 10 and 12.5 give a gross of 22.5
            // and a count of two.
            double? totalGrossWeight = 0;
            double? totalNetWeight = 0;
            double? totalTareWeight = 0;
            int? totolNoOfbag = 0;
            foreach (WhLotProcessingBagTypeSummaryDTO whLotProcessingBagTypeSummaryDTO in saveWHLotDTO.whLotProcessingBagTypeSummaryDTOs)
            {
                double? bagTypeGrossWeight = 0;
                double? bagTypeNetWeight = 0;
                double? bagTypeTareWeight = 0;
                int numberOfBags = whLotProcessingBagTypeSummaryDTO.whLotProcessingBagDataDTOs.Count;
                totolNoOfbag = totolNoOfbag + numberOfBags;
                foreach (WhLotProcessingBagDataDTO whLotProcessingBagDataDTOsRefer in whLotProcessingBagTypeSummaryDTO.whLotProcessingBagDataDTOs)
                {
                    bagTypeGrossWeight = bagTypeGrossWeight + whLotProcessingBagDataDTOsRefer.grossWeight;
                    bagTypeNetWeight = bagTypeNetWeight + whLotProcessingBagDataDTOsRefer.netWeight;
                    bagTypeTareWeight = bagTypeTareWeight + whLotProcessingBagDataDTOsRefer.tareWeight;
                    totalGrossWeight = totalGrossWeight + whLotProcessingBagDataDTOsRefer.grossWeight;
                    totalNetWeight = totalNetWeight + whLotProcessingBagDataDTOsRefer.netWeight;
                    totalTareWeight = totalTareWeight + whLotProcessingBagDataDTOsRefer.tareWeight;
                }
                whLotProcessingBagTypeSummaryDTO.totalGrossWeight = bagTypeGrossWeight;
                whLotProcessingBagTypeSummaryDTO.totalNetWeight = bagTypeNetWeight;
                whLotProcessingBagTypeSummaryDTO.totalTareWeight = bagTypeTareWeight;
                // The bag counts on each summary and on the lot follow the list sizes, not the
                // values stored earlier.
                whLotProcessingBagTypeSummaryDTO.numberOfBags = whLotProcessingBagTypeSummaryDTO.whLotProcessingBagDataDTOs.Count;
            }
            saveWHLotDTO.grossWeight = totalGrossWeight;
            saveWHLotDTO.netWeight = totalNetWeight;
            saveWHLotDTO.tareWeight = totalTareWeight;
            saveWHLotDTO.numberOfBags = totolNoOfbag;


            // The view refreshes only after the totals have been written back to the DTO.
            view.UpdateBagDetails();

        }
        }
}
