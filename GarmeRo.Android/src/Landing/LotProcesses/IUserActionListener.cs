namespace GarmeRo.Android.Views.Landing.LotProcesses
{
    /// <summary>
    /// User actions of the lot-processing home; its buttons navigate by themselves, so the
    /// presenter takes none.
    /// </summary>
    internal interface IUserActionListener
    {
    }
}
