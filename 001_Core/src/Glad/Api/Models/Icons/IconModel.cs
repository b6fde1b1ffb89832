namespace Glad.Api.Models.Icons
{
	/// <summary>
	/// One IconMap entry: the key, the icon it is drawn with, and its search words.
	/// </summary>
	public class IconModel
	{
		public IconModel()
		{
		}

		public string Key { get; set; }
		public string Icon { get; set; }
		public string Search { get; set; }
	}
}
