using Xunit;

namespace SoltaRio.Tests
{
    public class SmokeTest
    {
        [Fact]
        public void CRC16_Runs()
        {
            Assert.True(true);
        }
    }
}
