/*
 * Callback for a navigation item click, carrying its position and NavBarItem.
 */
using GarmeRo.Models;

namespace GarmeRo.Android.Views.Landing.LotProcesses
{
    public interface INavItemClick
    {
        void OnNavItemClick(int position,NavBarItem navBarItem);
    }
}
