/*
 * Plain holder that pairs a menu icon number with a display name.
 */
namespace GarmeRo.Models
{
	public class NavBarItem
	{
		public int menuicon { get; set; }
		public string name { get; set; }
	}
}
