namespace GarmeRo.Android.Views.Recieving.LotLevel.SaveWHLotSuccess
{
    /// <summary>
    /// Controller of the success screen; the screen prints by itself, so it asks for nothing.
    /// </summary>
    public interface IUserActionListener
    {
    }

    public interface IView
    {
    }
}
