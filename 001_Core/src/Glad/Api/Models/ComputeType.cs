namespace Glad.Api.Models
{
	/// <summary>
	/// How a precomputed value is computed.
	/// </summary>
	public enum ComputeType
	{
		None
	}
}
