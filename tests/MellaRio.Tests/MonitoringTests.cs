/*
 * Covers how percent, one-channel percent and MFM answers change MonitorData. Each test logs in
 * through the harness and then feeds raw answers through the receive thread. Percent answers are
 * averaged over T_AverageCnt samples and scaled by T_SenseLoop, and with PercentFilter on, samples
 * containing an FF byte are skipped without being counted. MFM answers fill one slot per answer.
 * When the 13th slot is filled, the CH_1 log gets a line whose width depends on the login.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UnitedUI;
using Xunit;
using static MellaRio.Tests.Harness;

namespace MellaRio.Tests
{
    public class MonitoringTests
    {
        [Fact]
        public void PercentAveragesSignedValuesByChannelCodeOverSenseLoop()
        {
            Login(Define.LoginIds.Engineer);
            // Two samples make one average, and the sense loop of 20 replaces the 10 that Login
            // sets.
            Define.T_AverageCnt = 2;
            Define.T_SenseLoop = 20;

            // "0E" is CH_10; -1000 and -3000 average to -2000, / 20 x 0.1 = -10.
            Receive("$RP0E00FFFC18#");
            // Only one of the two samples has arrived, so the percent is still at its initial
            // value.
            Assert.Equal("0.000", Define.MonData.GetData(10).Percent);
            Receive("$RP0E00FFF448#");
            Assert.Equal("-10.000", Define.MonData.GetData(10).Percent);

            // "0B".."0D" carry no channel data and leave CH_7..CH_9 alone.
            Receive("$RP0B00000064#", "$RP0C00000064#", "$RP0D00000064#", "$RP0B00000064#");
            Assert.All(new[] { 7, 8, 9 }, ch => Assert.Equal("0.000", Define.MonData.GetData(ch).Percent));
        }

        [Fact]
        public void OneChannelReplacesThePercentDirectly()
        {
            Login(Define.LoginIds.Engineer);
            Define.T_AverageCnt = 3;

            Receive("$RO02000064#");

            // 0x64 = 100, and 100 / 10 x 0.1 = 1.000 from a single answer, even though
            // T_AverageCnt is 3.
            Assert.Equal("1.000", Define.MonData.GetData(1).Percent);
            // Unlike $RP percent answers, the one-channel answer is also queued in T_RPKQue.
            Assert.Equal(Packet.Kinds.RegMonPercentOneCh, Define.T_RPKQue.Single().Kind);
        }

        [Fact]
        public void FilterDropsSamplesWithAnFFByteUncounted()
        {
            Login(Define.LoginIds.Engineer);
            Define.PercentFilter = true;
            Define.T_AverageCnt = 2;

            Receive("$RP0200000064#", "$RP020012FF34#", "$RP0200000064#");
            // The middle sample is dropped without counting toward the two, so two samples of 100
            // give 100 / 10 x 0.1 = 1.000.
            Assert.Equal("1.000", Define.MonData.GetData(1).Percent);

            // 255, -1 and -2 are kept: (255 - 1 - 2) / 3 / 10 x 0.1.
            Define.T_AverageCnt = 3;
            Receive("$RP02000000FF#", "$RP0200FFFFFF#", "$RP0200FFFFFE#");
            Assert.Equal("0.840", Define.MonData.GetData(1).Percent);
        }

        private static string MfmAnswer(int no)
        {
            // Column 0 CH_DM and 1 CH_1 carry "01C10203", 13 CH_10 carries sense 1 reference 4,
            // and the unused columns 10..12 and 20 carry junk that would land on other channels.
            string[] columns = Enumerable.Repeat("00000000", 21).ToArray();
            columns[0] = columns[1] = "01C10203";
            columns[13] = "01000100";
            columns[10] = columns[11] = columns[12] = columns[20] = "FFFFFFFF";
            // The answer carries the two-digit hex sequence number and 21 columns of 8 hex digits
            // each.
            return "$RM" + no.ToString("X2") + string.Concat(columns) + "#";
        }

        [Theory]
        [InlineData(true, 13)]
        [InlineData(false, 1)]
        public void MfmDecodesColumnsAndLogsAtSlot12(bool admin, int slots)
        {
            // Per the InlineData, an Admin login logs 13 slots per line and a Work login logs 1.
            Login(admin ? Define.LoginIds.Admin : Define.LoginIds.Work);
            Define.GV.gMonLogEnabled = true;
            string log = Path.Combine(Application.StartupPath, "log", "mfm", "MFM_DATA_CH_1_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            // Deleting today's file lets the line count start from a header alone.
            File.Delete(log);

            // Answers 1 to 13 fill slots 0 to 12, so slot 12 holds the last answer.
            Receive(Enumerable.Range(1, 13).Select(MfmAnswer).ToArray());

            MfmData ch1 = Define.MonData.GetData(1).MFMData[12];
            Assert.Equal(258, ch1.Sense);
            Assert.Equal(3079, ch1.Reference);
            Assert.Equal(76.975f, ch1.fReference);
            MfmData dm = Define.MonData.GetData(0).MFMData[12];
            Assert.Equal(3079, dm.Reference);
            // CH_DM gets the same raw reference as CH_1, but its float reference stays 0.
            Assert.Equal(0f, dm.fReference);
            MfmData ch10 = Define.MonData.GetData(10).MFMData[12];
            Assert.Equal(1, ch10.Sense);
            Assert.Equal(4, ch10.Reference);
            // The junk columns leave CH_7 to CH_9 untouched.
            Assert.All(new[] { 7, 8, 9 }, ch => Assert.Equal(0, Define.MonData.GetData(ch).MFMData[12].Sense));
            // All 13 MFM answers are queued.
            Assert.Equal(13, Define.T_RPKQue.Count);

            string[] lines = File.ReadAllLines(log);
            Assert.Equal(2, lines.Length);
            // One time field plus a sense and a reference per logged slot: 27 fields for Admin and
            // 3 for Work.
            Assert.Equal(1 + 2 * slots, lines[0].Split(' ').Length);
            Assert.Equal(1 + 2 * slots, lines[1].Split(' ').Length);
            Assert.EndsWith(" 76.975", lines[1]);
        }
    }
}
