using CWIDatas;
using Xunit;

namespace EVNEVIO.Tests
{
	public class SmokeTests
	{
		[Fact]
		public void ShiftJisIsAvailable()
		{
			Assert.Equal(2, System.Text.Encoding.GetEncoding("shift-jis").GetByteCount("あ"));
		}
	}
}
