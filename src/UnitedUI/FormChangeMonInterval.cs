/*
 * Dialog that reads and sets the monitoring interval in milliseconds over the main form's link. On
 * load it sends a read request. Packet parses the reply and invokes the delegate registered in the
 * constructor to show the value. Change sends the new value the same way. Closing clears the
 * shared reference so Packet stops invoking into the dialog.
 */
using System;
using System.Windows.Forms;
using static UnitedUI.Define;

namespace UnitedUI
{
    public partial class FormChangeMonInterval : Form
    {
        public FormChangeMonInterval()
        {
            InitializeComponent();

            // Packet runs this delegate through Invoke, so it has to be registered before any
            // interval reply is parsed.
            GV.delDisplayMonInterval = new Class.GlobalVariables.DelDisplayMonInverval(DisplayMonInverval);
        }

        private void FormChangeMonInterval_Load(object sender, EventArgs e)
        {
            try
            {
                string strPacket = Packet.GetSendPacketString(Packet.Kinds.MonReadMonInterval);
                if (!T_frmMain.SendData(strPacket))
                {
                    ADLib.SystemLog.ERROUT("[Packet Send Fail] [Read Monitoring Interval]");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void Btn_Change_Click(object sender, EventArgs e)
        {
            ushort interval = 0;

            try
            {
                interval = Convert.ToUInt16(nudNewValue.Value);
            }
            catch (Exception) { interval = 0; }


            try
            {
                // Sent as four hex digits, so 100 ms gives "@MW0064#"; the control's range of 10
                // to 65535 fits a ushort.
                string strPacket = Packet.GetSendPacketString(Packet.Kinds.MonSetMonInterval, interval.ToString("X4"));
                if (!T_frmMain.SendData(strPacket))
                {
                    ADLib.SystemLog.ERROUT("[Packet Send Fail] [Set Monitoring Interval]");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void DisplayMonInverval(ushort interval)
        {
            // The # pattern prints nothing for zero and prints 1000 as "1,000". A value outside
            // the control's range makes the Value set throw, and the catch falls back to Minimum.
            txtOldValue.Text = string.Format("{0:#,###}", interval);
            try
            {
                nudNewValue.Value = Convert.ToDecimal(interval);
            }
            catch (Exception) { nudNewValue.Value = nudNewValue.Minimum; }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormChangeMonInterval_FormClosing(object sender, FormClosingEventArgs e)
        {
            T_FrmChangeMonInterval = null;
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
