using CommonCtrlLib;
using Xunit;

namespace CommonCtrlLib.Tests
{
    public class TimeCodeTests
    {
        [Fact]
        public void DropFrameTenMinutesIs17982Frames()
        {
            Assert.Equal(17982UL, CommonFunc.TimeToFrame("00:10:00:00", 30, 0));
        }
    }
}
