/*
 * Exercises FormMain and its dialogs without running a message loop. StartMain logs in as Engineer
 * and stores the new form in T_frmMain. Tick calls the private refresh timer handler by
 * reflection, so queued answers are handled as the timer would handle them. Text and Value read a
 * dialog's controls by name. Some answers reach an open dialog simply by constructing a Packet,
 * while the chip ID answer has to pass through the receive queue and a tick.
 */
using System.Reflection;
using System.Windows.Forms;
using UnitedUI;
using Xunit;
using static MellaRio.Tests.Harness;

namespace MellaRio.Tests
{
    public class FormTests
    {
        private static FormMain StartMain()
        {
            Login(Define.LoginIds.Engineer);
            return Define.T_frmMain = new FormMain();
        }

        private static void Tick(FormMain main)
        {
            // The handler is private, so it is found by reflection and called with a null sender.
            typeof(FormMain).GetMethod("timerRefresh_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { null, System.EventArgs.Empty });
        }

        private static string Text(Form form, string name)
        {
            // Find searches child controls recursively and the first match is used; a missing name
            // throws.
            return form.Controls.Find(name, true)[0].Text;
        }

        private static decimal Value(Form form)
        {
            return ((NumericUpDown)form.Controls.Find("nudNewValue", true)[0]).Value;
        }

        [Fact]
        public void ReadAnswerSetsChannelEnableAndSenseLoop()
        {
            using (FormMain main = StartMain())
            {
                // The test expects SendData to report failure here and feeds the answer itself
                // through Receive.
                Assert.False(main.SendData("@RC#"));

                // 01 FE: CH_1 off; 02 01: CH_9 on, CH_10..CH_13 off; 03 07: CH_14..CH_16 on.
                Receive("$RR0401FE020103073114#");
                Tick(main);

                // Index 0 is CH_DM and indexes 1 to 16 are CH_1 to CH_16, giving 17 entries.
                Assert.Equal(new[] { true, false, true, true, true, true, true, true, true, true, false, false, false, false, true, true, true },
                    Define.MonData.ChannelEnable);
                Assert.Equal(0x14, Define.T_SenseLoop);
                // The tick has taken the read answer out of T_RPKQue.
                Assert.Empty(Define.T_RPKQue);
            }
        }

        [Fact]
        public void DialogsShowTheirAnswers()
        {
            using (FormMain main = StartMain())
            {
                using (FormChangeMonInterval interval = Define.T_FrmChangeMonInterval = new FormChangeMonInterval())
                {
                    interval.Show();
                    // Constructing the Packet is enough to update the open dialog, with no queue
                    // or tick involved.
                    new Packet("$MR03E8#");
                    Assert.Equal("1,000", Text(interval, "txtOldValue"));
                    Assert.Equal(1000, Value(interval));
                    new Packet("$MR0005#");
                    // An answer of 5 shows as 10 in the new value control, and the test fixes that
                    // result.
                    Assert.Equal(10, Value(interval));
                    interval.Close();
                    // Closing the dialog clears its Define reference.
                    Assert.Null(Define.T_FrmChangeMonInterval);
                }

                using (FormChangeI2cSpeed speed = Define.T_FrmChangeI2cSpeed = new FormChangeI2cSpeed())
                {
                    speed.Show();
                    new Packet("$HD0190#");
                    Assert.Equal("400", Text(speed, "txtOldValue"));
                    Assert.Equal(400, Value(speed));
                    speed.Close();
                }

                using (FormChangeChipId chipId = Define.T_FrmChangeChipId = new FormChangeChipId())
                {
                    chipId.Show();
                    Receive("$RC5A#");
                    // Unlike the two dialogs above, this answer is only applied when the refresh
                    // tick handles the queue.
                    Tick(main);
                    Assert.Equal("5A", Text(chipId, "txtOldValue"));
                    Assert.Equal(0x5A, Value(chipId));
                    chipId.Close();
                }
            }
        }
    }
}
