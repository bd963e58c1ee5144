/*
 * Reads the jig's I2C speed in kHz when the dialog loads and sends a new speed when Change is
 * pressed. The constructor hooks DisplaySpeed into GV, so the reply to the read packet sent in
 * Load lands there and fills both the read-only current box and the editable box. Closing clears
 * T_FrmChangeI2cSpeed.
 */
using System;
using System.Windows.Forms;
using static UnitedUI.Define;

namespace UnitedUI
{
    public partial class FormChangeI2cSpeed : Form
    {
        /// <summary>
        /// Registers DisplaySpeed as the delegate Packet invokes when an I2C speed reply arrives.
        /// </summary>
        public FormChangeI2cSpeed()
        {
            InitializeComponent();

            GV.delDisplaySpeed = new Class.GlobalVariables.DelDisplaySpeed(DisplaySpeed);
        }

        private void FormChangeI2cSpeed_Load(object sender, EventArgs e)
        {
            try
            {
                // Sends "@HD#". The reply fills in the current value through DisplaySpeed.
                string strPacket = Packet.GetSendPacketString(Packet.Kinds.HwReadJigI2cSpeed);
                if (!T_frmMain.SendData(strPacket))
                {
                    ADLib.SystemLog.ERROUT("[Packet Send Fail] [Read I2C Speed]");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void Btn_Change_Click(object sender, EventArgs e)
        {
            try
            {
                // Sent as four hex digits, so 400 kHz goes out as "@HP0190#".
                ushort speed = Convert.ToUInt16(nudNewValue.Value);
                // The box keeps the speed between 10 and 1000, so the ushort fits and X4 pads it
                // to four digits, e.g. 10 goes out as 000A.
                string strPacket = Packet.GetSendPacketString(Packet.Kinds.HwSetJigI2cSpeed, speed.ToString("X4"));
                if (!T_frmMain.SendData(strPacket))
                {
                    ADLib.SystemLog.ERROUT("[Packet Send Fail] [Set I2C Speed]");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void DisplaySpeed(ushort speed)
        {
            // With this format, zero shows as an empty box and larger values get the culture's
            // group separator, so 1000 shows as 1,000 in an English culture.
            txtOldValue.Text = string.Format("{0:#,###}", speed);
            try
            {
                // A speed outside the box's range of 10 to 1000 throws here, so a reply of 5 or
                // 2000 leaves the box at its minimum of 10.
                nudNewValue.Value = Convert.ToDecimal(speed);
            }
            catch (Exception) { nudNewValue.Value = nudNewValue.Minimum; }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormChangeI2cSpeed_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared reference to this dialog held in Define.
            T_FrmChangeI2cSpeed = null;
        }

        private void nudNewValue_Enter(object sender, EventArgs e)
        {
            T_frmMain.NudSelectAll(sender);
        }

        private void nudNewValue_MouseDown(object sender, MouseEventArgs e)
        {
            T_frmMain.NudSelectAll(sender);
        }
    }
}
