/*
 * Checks that Interval's countdown ends at zero and that Write followed by Read gives back the
 * same fields.
 */
using System.IO;
using GarsaRex.Programming;
using Xunit;

namespace GarsaRex.Tests
{
    public class IntervalTests
    {
        [Fact]
        public void TimeLeftCountsDownToZeroAndStays()
        {
            Interval interval = new Interval();
            interval.m_nMinutesLeft = 0;
            interval.m_nSecondsLeft = 2;

            // With two seconds left, the first two calls return false and the third returns true,
            // leaving a total of zero.
            Assert.False(interval.DecrementIntTime());
            Assert.False(interval.DecrementIntTime());
            Assert.True(interval.DecrementIntTime());
            Assert.Equal(0, interval.m_nTotalSecondsLeft);
        }

        [Fact]
        public void WriteThenReadGivesTheSameInterval()
        {
            Interval written = new Interval();
            written.m_nHours = 1;
            written.m_nMinutes = 2;
            written.m_nSeconds = 5;
            written.m_fInitVal[1] = 20.5f;
            written.m_fFinalVal[1] = 85f;
            written.m_bHumidity = true;
            written.m_bAux[3] = true;
            written.m_nNumOfLoops = 4;

            MemoryStream stream = new MemoryStream();
            written.Write(new BinaryWriter(stream));
            // The stream is rewound so Read starts at the first byte Write produced.
            stream.Position = 0;
            Interval read = new Interval();
            read.Read(new BinaryReader(stream), false);

            // The total is compared rather than each field: 1 h, 2 min and 5 s give 3600 + 120 + 5
            // = 3725, however Read splits them.
            Assert.Equal(3725, read.m_nHours * 3600 + read.m_nMinutes * 60 + read.m_nSeconds);
            Assert.Equal(20.5f, read.m_fInitVal[1]);
            Assert.Equal(85f, read.m_fFinalVal[1]);
            Assert.True(read.m_bHumidity);
            Assert.True(read.m_bAux[3]);
            Assert.Equal(4, read.m_nNumOfLoops);
        }
    }
}
