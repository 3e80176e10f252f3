/*
 * Holds a ready lot's name, bag count, weight and completion date, all as strings.
 */
namespace GarmeRo.Pojo
{
	public class ReadyLots
	{
		public string LotName  { get; set; }
		public string BagCount { get; set; }
		public string Weight   { get; set; }
		public string DateOfCompletion { get; set; }
	}
}
