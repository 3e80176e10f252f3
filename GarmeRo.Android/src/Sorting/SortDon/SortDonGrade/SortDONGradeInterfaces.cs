/*
 * Grade-choosing contracts for sorting: the action side loads all grades and a lot's details by
 * id. The view lists GradeDTO entries and shows the lot, while each grade row reports its selected
 * state and position.
 */
using System;
using System.Collections.Generic;
using GarmeRo.Android.Views.Sorting.SortDon.SortDonInfo;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Sorting.SortDon.SortDonGrade
{
    public interface IGradeSelected
    {
        void GradeSelected(Boolean isSelected, int position);
    }
    interface IUserActionsListener
    {
        void GetAllGrades();
        void FetchLotDetails(String whLotID);
    }

    interface IView
    {
        void ShowProgess(bool v);
        void PopulateData(WHLotLatestStatusDTO wHLotLatestStatusDTO);
        void NavigateToHome();
        void PopulateGradeListView(List<GradeDTO> gradeDTO);
    }
}
