using CommonCtrlLib;
using Xunit;

namespace CommonCtrlLib.Tests
{
    public class TimeCodeTests
    {
        /// <summary>Drop frame skips the first numbers of each minute but every tenth; both ways agree.</summary>
        [Theory]
        [InlineData(30, 0, 1800UL, "00:01:00:02")]   // 29.97 drop: ;00 and ;01 skipped
        [InlineData(60, 0, 3600UL, "00:01:00:04")]   // 59.94 drop: four numbers skipped
        [InlineData(25, 1, 90061UL, "01:00:02:11")]  // non drop
        public void FrameAndTimeCodeConvertBothWays(int fps, int format, ulong frame, string timeCode)
        {
            Assert.Equal(timeCode, CommonFunc.FrameToTime(frame, fps, format));
            Assert.Equal(frame, CommonFunc.TimeToFrame(timeCode, fps, format));
            for (ulong f = frame - 200; f < frame + 200; f++)
            {
                Assert.Equal(f, CommonFunc.TimeToFrame(CommonFunc.FrameToTime(f, fps, format), fps, format));
            }
        }

        [Fact]
        public void DiffFrameWrapsAtMidnight()
        {
            Assert.Equal(60UL, CommonFunc.DiffFrame("00:00:01:00", "00:00:03:00", 30, 1));
            Assert.Equal(31UL, CommonFunc.DiffFrame("23:59:59:29", "00:00:01:00", 30, 1));
            Assert.Equal("00:00:00:00", CommonFunc.FrameToTime(CommonFunc.TimeToFrame("23:59:59:29", 30, 0) + 1, 30, 0));
        }

        /// <summary>Rate code 3 (29.97 drop) refuses frames 00 and 01 at a dropped minute, 5 (59.94) 00 to 03.</summary>
        [Fact]
        public void DropFrameCheckRefusesSkippedNumbers()
        {
            Assert.False(CommonFunc.DropFrameCheckTimeCode(3, "01", "00", "01"));
            Assert.True(CommonFunc.DropFrameCheckTimeCode(3, "01", "00", "02"));
            Assert.True(CommonFunc.DropFrameCheckTimeCode(3, "10", "00", "00"));
            Assert.False(CommonFunc.DropFrameCheckTimeCode(5, "01", "00", "03"));
            Assert.True(CommonFunc.DropFrameCheckTimeCode(5, "01", "01", "00"));
        }
    }
}
