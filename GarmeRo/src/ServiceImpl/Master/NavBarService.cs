/*
 * Supplies two fixed menu lists: the main navigation entries and the processing stages shown for
 * quality work. Each static list is filled lazily on the first call to its getter. Every later
 * call returns that same instance, so all callers share it, and any change a caller makes to a
 * returned list is seen by the rest. Nothing here touches the network.
 */
using GarmeRo.Models;
using Plugin.Connectivity;
using GarmeRo.HttpUtils;
using System.Collections.Generic;
using GarmeRo.Models.WHLot;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;

namespace GarmeRo.ServiceImpl.Master
{
    public class NavBarService
    {
        /// <summary>
        /// Cached main menu. An empty list is the signal that it still needs building.
        /// </summary>
        static List<NavBarItem> navBarItems = new List<NavBarItem>();
        /// <summary>
        /// Cached quality list, built and shared the same way as navBarItems.
        /// </summary>
        static List<NavBarItem> navBarForQualityItems = new List<NavBarItem>();

        public static List<NavBarItem> GetMenuList()
        {
            // Builds only when empty. If a caller clears the list it is rebuilt on the next call,
            // but a caller that adds or removes only some entries leaves it altered.
            if (navBarItems.Count == 0)
            {
                // One variable is reassigned to a fresh NavBarItem before each Add, so the seven
                // entries are distinct objects in this order, from Procurement Process at index 0
                // to Settings at index 6.
                NavBarItem navBarItem = new NavBarItem();
                navBarItem.name = "Procurement Process";
                navBarItems.Add(navBarItem);
                navBarItem = new NavBarItem();
                navBarItem.name = "Drying Process";
                navBarItems.Add(navBarItem);
                navBarItem = new NavBarItem();
                navBarItem.name = "Hulling Process";
                navBarItems.Add(navBarItem);
                navBarItem = new NavBarItem();
                navBarItem.name = "Sorting Process";
                navBarItems.Add(navBarItem);
                navBarItem = new NavBarItem();
                navBarItem.name = "Blending Process";
                navBarItems.Add(navBarItem);
                navBarItem = new NavBarItem();
                navBarItem.name = "Lot Management";
                navBarItems.Add(navBarItem);
                navBarItem = new NavBarItem();
                navBarItem.name = "Settings";
                navBarItems.Add(navBarItem);
            }

            return navBarItems;
        }

        public static List<NavBarItem> GetProcessingStageForQualityList()
        {
            if (navBarForQualityItems.Count == 0)
            {
                // Five entries, from Procurement Lots at index 0 to Blending Lots at index 4, in
                // the same order as the first five main menu entries.
                NavBarItem navBarItem = new NavBarItem();
                navBarItem.name = "Procurement Lots";
                navBarForQualityItems.Add(navBarItem);
                navBarItem = new NavBarItem();
                navBarItem.name = "Drying Lots";
                navBarForQualityItems.Add(navBarItem);
                navBarItem = new NavBarItem();
                navBarItem.name = "Hulling Lots";
                navBarForQualityItems.Add(navBarItem);
                navBarItem = new NavBarItem();
                navBarItem.name = "Sorting Lots";
                navBarForQualityItems.Add(navBarItem);
                navBarItem = new NavBarItem();
                navBarItem.name = "Blending Lots";
                navBarForQualityItems.Add(navBarItem);
            }

            return navBarForQualityItems;
        }
    }
}
