using System;
using System.Windows.Forms;
using static UnitedUI.Define;

namespace UnitedUI
{
    public partial class FormChangeChipId : Form
    {
        /// <summary>
        /// Registers DisplayChipId as the delegate the main window invokes when a chip ID reply
        /// arrives.
        /// </summary>
        public FormChangeChipId()
        {
            InitializeComponent();

            GV.delDisplayChipId = new Class.GlobalVariables.DelDisplayChipId(DisplayChipId);
        }

        private void FormChangeChipId_Load(object sender, EventArgs e)
        {
            try
            {
                // Sends "@RC#". The reply fills in the current value through DisplayChipId.
                string strPacket = Packet.GetSendPacketString(Packet.Kinds.RegReadChipId);
                if (!T_frmMain.SendData(strPacket))
                {
                    ADLib.SystemLog.ERROUT("[Packet Send Fail] [Read Chip ID]");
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
                // Sent as two hex digits, so 68 goes out as "@RH68#".
                string strPacket = Packet.GetSendPacketString(Packet.Kinds.RegWriteChipId, Convert.ToByte(nudNewValue.Value).ToString("X2"));
                if (!T_frmMain.SendData(strPacket))
                {
                    ADLib.SystemLog.ERROUT("[Packet Send Fail] [Write Chip ID]");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void DisplayChipId(string chipId)
        {
            txtOldValue.Text = chipId;
            try
            {
                // The box takes the 7-bit I2C ID, 0 to 7F; anything else falls back to 0.
                nudNewValue.Value = Convert.ToByte(chipId, 16);
            }
            catch (Exception) { nudNewValue.Value = nudNewValue.Minimum; }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormChangeChipId_FormClosing(object sender, FormClosingEventArgs e)
        {
            T_FrmChangeChipId = null;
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
