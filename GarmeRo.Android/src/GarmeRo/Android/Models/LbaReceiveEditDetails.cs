/*
 * Data holder with a name, location, dispatch id, a numeric weight, and the received date and time
 * as separate strings.
 */
namespace GarmeRo.Android.Models
{
    public class LbaReceiveEditDetails
    {
       public string Name { get; set; }
       public string Location { get; set; }
       public string DispatchID { get; set; }
       public double Weight { get; set; }
       public string DateReceived { get; set; }
       public string TimeReceived { get; set; }
    }
}
