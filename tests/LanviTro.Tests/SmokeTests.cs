using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanviTro.Tests
{
	public class SmokeTests
	{
		[Fact]
		public void Starts()
		{
			var system = new frmOverlaySystem();
			system.Show();
			Assert.True(system.LayerAbout.Visible);
		}
	}
}
