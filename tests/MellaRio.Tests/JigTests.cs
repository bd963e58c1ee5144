/*
 * Checks how jig answers are parsed. The relay status answer sets the Relay flags, Set with text
 * that is not hex leaves them unchanged, and GetHWStr encodes the flags again. JigInfo cuts its
 * firmware and library strings into fixed fields, and inputs that are not hex or are too long keep
 * the previous value.
 */
using Class.Data;
using UnitedUI;
using Xunit;
using static MellaRio.Tests.Harness;

namespace MellaRio.Tests
{
    public class JigTests
    {
        [Fact]
        public void RelayStatusDecodesAndEncodesTheRelayBits()
        {
            Login(Define.LoginIds.Engineer);

            Receive("$HR8B#");
            Relay relay = Define.GV.JigRelay;
            Assert.True(relay.HW12V && relay.HW5V && relay.HWReset && relay.NewJig);
            Assert.False(relay.HWI2C);

            // "ZZ" is not hex, so the flags read from the status answer stay.
            relay.Set("ZZ");
            Assert.True(relay.HW12V && relay.NewJig);

            relay.HW5V = false;
            relay.HWI2C = true;
            relay.HWReset = false;
            Assert.Equal("05", relay.GetHWStr());
        }

        [Fact]
        public void JigInfoSplitsLayoutsAndKeepsOldValuesOnBadInput()
        {
            JigInfo info = new JigInfo();
            info.SetFWInfo("V1.0020201201TOUCH16");
            info.SetFWLibInfo("L1.0220201105");
            Assert.Equal(new[] { "V1.00", "20201201", "TOUCH16", "L1.02", "20201105" },
                new[] { info.Version, info.MakeDate, info.TargetIC, info.LibVersion, info.LibMakeDate });

            info.SetJigChipID("5A");
            info.SetJigChipID("ZZ");
            // Three digits are rejected just like the non-hex "ZZ", so 0x5A stays.
            info.SetJigChipID("100");
            Assert.Equal(0x5A, info.ChipID);

            info.SetJigI2cSpeed("0190");
            info.SetJigI2cSpeed("G");
            Assert.Equal(400, info.JigI2CSpd);

            info.SetMonDataUpSpeed("0064");
            // Five digits are rejected, so 0x0064 = 100 stays.
            info.SetMonDataUpSpeed("10000");
            Assert.Equal(100, info.MonDataUpSpeed);
        }
    }
}
