/*
 * Checks how the receive thread frames raw chunks into packets and dispatches each kind. It feeds
 * damaged and split input, then verifies that the valid packets still land in the touch state, the
 * registers, the chip ID and the percent. Touch answers set channels by bit. When logging is on,
 * one touch answer writes a line to both the touch and the percent log.
 */
using System.Linq;
using UnitedUI;
using Xunit;
using static MellaRio.Tests.Harness;

namespace MellaRio.Tests
{
    public class ReceiveTests
    {
        [Fact]
        public void FramesChunksAndDispatchesEachKind()
        {
            Login(Define.LoginIds.Engineer);

            // A tail with no '$', junk before '$', a packet split over two chunks, a broken start, an
            // unknown code, a packet with no code.
            Receive("5#", "junk$RT0", "1005#$RR020155310A#", "$RC5A#$RT1$RT00002#$ZZ12#$#$RP0200000064#");

            Assert.False(Define.MonData.GetData(1).Touch);
            Assert.True(Define.MonData.GetData(2).Touch);
            Assert.Equal(0x55, Define.RegControl.GetRegister("01").Value);
            Assert.Equal(0x0A, Define.RegControl.GetRegister("31").Value);
            Assert.Equal("5A", Define.T_ChipID);
            // The percent packet after the unknown-code and empty packets is still parsed, so bad
            // packets do not stop framing.
            Assert.Equal("1.000", Define.MonData.GetData(1).Percent);
            // Only the register read and chip ID answers are queued, in arrival order; touch and
            // percent answers are not.
            Assert.Equal(new[] { Packet.Kinds.RegRead, Packet.Kinds.RegReadChipId }, Define.T_RPKQue.Select(p => p.Kind).ToArray());
        }

        [Fact]
        public void TouchSetsChannelsByBitLayoutAndLogsTouchAndPercent()
        {
            Login(Define.LoginIds.Engineer);
            // A fresh temp folder keeps this test's log files apart from others.
            string folder = NewFolder();
            Define.TouchLog.Path = folder;
            Define.PercentLog.Path = folder;
            Define.GV.gMonLogEnabled = true;
            Define.T_MDDisplay = Define.MDDisplay.ALL;

            // Bits 0 and 2 are CH_1 and CH_3, bit 12 is CH_10 and bit 18 CH_16.
            Receive("$RT41005#");

            bool[] touched = Enumerable.Range(0, 17).Select(ch => Define.MonData.GetData(ch).Touch).ToArray();
            Assert.Equal(new[] { 1, 3, 10, 16 }, Enumerable.Range(0, 17).Where(ch => touched[ch]));
            string[] touchLog = LogLines(folder, "touch_output");
            Assert.Equal("Time CH_DM(%) CH_1 CH_2 CH_3 CH_4 CH_5 CH_6 CH_7 CH_8 CH_9 CH_10 CH_11 CH_12 CH_13 CH_14 CH_15 CH_16", touchLog[0]);
            // EndsWith skips the leading time field; the flags run from CH_DM to CH_16.
            Assert.EndsWith(" 0 1 0 1 0 0 0 0 0 0 1 0 0 0 0 0 1", touchLog[1]);
            string[] percentLog = LogLines(folder, "percent");
            Assert.Equal(touchLog[0], percentLog[0]);
            // 18 fields are the time plus 17 channel values.
            Assert.Equal(18, percentLog[1].Split(' ').Length);
        }
    }
}
