namespace GarmeRo.Android.Views.Cherry.CherryDon.CherryDonConformation
{
    /// <summary>
    /// The cherry DON confirmation's actions; the screen calls its presenter's SaveDonLot
    /// directly, so the contract holds no members.
    /// </summary>
    interface IUserActionsListener
    {
    }
}
