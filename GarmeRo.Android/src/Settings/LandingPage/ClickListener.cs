namespace GarmeRo.Android.Views.Settings.LandingPage
{
    /// <summary>
    /// Reports taps on a settings entry by its position in the list.
    /// </summary>
    public interface ClickListener
    {
        //Define a function to respond to short clicks
        void OnClick(int position);
    }
}
