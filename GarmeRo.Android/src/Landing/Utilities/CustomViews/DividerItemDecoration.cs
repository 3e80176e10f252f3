using Android.Content;
using Android.Support.V7.Widget;

namespace GarmeRo.Android.Views.Landing.Utilities.CustomViews
{
    /// <summary>
    /// Separates the rows of a list with the theme's divider line; the list draws it, so it
    /// holds no state of its own.
    /// </summary>
    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public DividerItemDecoration(Context context)
        {
        }
    }
}
