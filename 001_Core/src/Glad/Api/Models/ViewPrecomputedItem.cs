/*
 * Pairs a string Key with a ComputeType value; neither has a default.
 */
namespace Glad.Api.Models
{
	public class ViewPrecomputedItem
	{
		public ViewPrecomputedItem()
		{
		}

        public string Key { get; set; }
		public ComputeType Compute { get; set; }
	}
}
