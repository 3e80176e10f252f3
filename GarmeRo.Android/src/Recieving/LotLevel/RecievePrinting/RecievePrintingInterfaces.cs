namespace GarmeRo.Android.Views.Recieving.LotLevel.RecievePrinting
{
    /// <summary>
    /// The label printing screen; it prints by itself, so the contract holds no members.
    /// </summary>
    interface IView
    {
    }

    interface IUserActionsListener
    {
    }
}
