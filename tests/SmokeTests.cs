using System.Threading.Tasks;
using Glad.Stubs;
using Xunit;

namespace Glad.Tests
{
	public class SmokeTests
	{
		[Fact]
		public async Task HomeShows ()
		{
			await AppHost.StartApp ();
			Assert.Contains ("Front desk", await Host.WaitIdleAsync ());
		}
	}
}
