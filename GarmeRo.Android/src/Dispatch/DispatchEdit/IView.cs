/*
 * View callbacks: a bool progress toggle and populateOrderList, which receives a list of
 * ShipmentOrder entries.
 */
using GarmeRo.Models.Disptach;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.Dispatch.DispatchEdit
{
    internal interface IView
    {
        void showProgress(bool b);
        void populateOrderList(List<ShipmentOrder> shipmentOrderList);
    }
}
