/*
 * Checks register answers, the login-based bit masks and packet building. Read answers set each
 * registered address they carry and skip unknown addresses. A count of FF or 00 marks the answer
 * as failed and sets nothing. The bit masks are rebuilt at login, and FormMain's register grid
 * greys the bits that are disabled. Malformed fields leave IsPacket false. GetSendPacketString
 * builds '@' packets from data text, an enable flag, or the kind alone.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UnitedUI;
using Xunit;
using static MellaRio.Tests.Harness;

namespace MellaRio.Tests
{
    public class RegisterTests
    {
        [Fact]
        public void ReadWriteAndSingleReadAnswersSetRegisters()
        {
            Login(Define.LoginIds.Engineer);

            // Address 24 is not registered and is skipped.
            Receive("$RR0324010155310A#");
            Assert.Equal(0x55, Define.RegControl.GetRegister("01").Value);
            Assert.Equal(0x0A, Define.RegControl.GetRegister("31").Value);

            // "FF" and "00" counts are failures and set nothing.
            Receive("$RRFF0166#", "$RR000166#");
            // Skip(1) passes over the successful read queued above, leaving the two failed
            // answers.
            Assert.All(Define.T_RPKQue.Skip(1), p => Assert.Equal(-1, p.RCount));
            Assert.All(Define.T_RPKQue.Skip(1), p => Assert.Equal("F", p.Succ));
            Assert.Equal(0x55, Define.RegControl.GetRegister("01").Value);

            // A Packet built directly is parsed at once, without the receive thread.
            Packet write = new Packet("$RWF015554#");
            Assert.Equal("F", write.Succ);
            Assert.Equal(new[] { "01", "55", "54" }, write.VerifyResult);

            Packet single = new Packet("$RX05A5#");
            Assert.True(single.IsPacket);
            // A single-byte read answer records its address and sets that register.
            Assert.Equal("05", Define.RegControl.OneByteAddr);
            Assert.Equal(0xA5, Define.RegControl.GetRegister("05").Value);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MasksFollowTheLogin(bool admin)
        {
            Login(admin ? Define.LoginIds.Admin : Define.LoginIds.Test);

            // The register table holds 89 registers for both logins.
            Assert.Equal(89, Define.RegControl.Registers.Count());
            foreach (ADLib.SingleRegister reg in Define.RegControl.Registers)
            {
                // Bits with a name are enabled for every login; unnamed bits only for Admin.
                bool[] expected = reg.BitNames.Select(name => admin || name != "").ToArray();
                Assert.True(expected.SequenceEqual(reg.BitEnabled), reg.Address);
            }

            // Register 02's Bit3 has no name: only the Admin's grid lets it be clicked.
            using (FormMain main = new FormMain())
            {
                DataGridView grid = (DataGridView)main.Controls.Find("dgvRegister", true)[0];
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "02");
                Assert.Equal(!admin, row.Cells["Bit3"].Style.BackColor == Color.LightGray);
            }
        }

        [Fact]
        public void MalformedFieldLeavesPacketInvalid()
        {
            // A field that is not valid hex leaves the packet invalid.
            Assert.False(new Packet("$RWS01#").IsPacket);
            Assert.False(new Packet("$HDZZ#").IsPacket);
            Assert.True(new Packet("$HD0190#").IsPacket);
        }

        [Fact]
        public void SendPacketStringTakesDataEnableFlagOrNothing()
        {
            Assert.Equal("@RR015F#", Packet.GetSendPacketString(Packet.Kinds.RegRead, "015F"));
            // An enable flag of true becomes E, and false becomes D in the next line.
            Assert.Equal("@RTE#", Packet.GetSendPacketString(Packet.Kinds.RegMonTouch, true));
            Assert.Equal("@RPD#", Packet.GetSendPacketString(Packet.Kinds.RegMonPercent, false));
            Assert.Equal("@RC#", Packet.GetSendPacketString(Packet.Kinds.RegReadChipId));
        }
    }
}
