/*
 * Shows each channel's MFM values in a grid and starts, stops or clears MFM monitoring on the
 * device. The constructor sizes the grid from the DM channel's value string and adds one row per
 * channel. It then stores DisplayMfm in the shared displayMfm delegate, so the grid can be redrawn
 * from outside this form. Start and Stop send a RegMonMfm packet through the main form and record
 * the requested state in T_MonMfm. Closing sends a stop if monitoring is on, then clears
 * displayMfm and T_frmMfm so nothing refers to the closed form.
 */
using System;
using System.Windows.Forms;
using static UnitedUI.Define;

namespace UnitedUI
{
    public partial class FormMfm : Form
    {
        /// <summary>
        /// Builds a row per channel and, for each MFM slot that GetMfmDataString reports, a Sense
        /// and a Reference column in the order of the MFM log, then registers DisplayMfm as
        /// Define.displayMfm.
        /// </summary>
        public FormMfm()
        {
            InitializeComponent();

            // Each slot contributes a sense value and a reference value, so halving the count
            // gives the slots: a string of 8 values gives 4 Sense and 4 Reference columns.
            int slotCnt = MfmValues(DM_CH_IDX).Length / 2;
            for (int j = 0; j < slotCnt; j++)
            {
                dgvMfm.Columns.Add("SEN_MFM" + j, "SEN_MFM" + j);
            }
            for (int j = 0; j < slotCnt; j++)
            {
                dgvMfm.Columns.Add("REF_MFM" + j, "REF_MFM" + j);
            }
            // Cell 0 of each row holds this label, which is why DisplayMfm writes values from
            // column 1 on.
            for (int ch = 0; ch < MAX_CH_CNT; ch++)
            {
                dgvMfm.Rows.Add(ch == DM_CH_IDX ? "CH_DM" : "CH_" + ch);
            }

            displayMfm = new DisplayMfmDelegate(DisplayMfm);
            DisplayMfm();
        }

        private static string[] MfmValues(int ch)
        {
            // RemoveEmptyEntries keeps repeated spaces from producing empty cells that would shift
            // later values.
            return MonData.GetData(ch).GetMfmDataString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private void DisplayMfm()
        {
            for (int ch = 0; ch < MAX_CH_CNT; ch++)
            {
                string[] values = MfmValues(ch);
                for (int i = 0; i < values.Length; i++)
                {
                    // The +1 skips the label column, so value i lands under the (i+1)th column
                    // added in the constructor.
                    dgvMfm.Rows[ch].Cells[i + 1].Value = values[i];
                }
            }
        }

        private void SendMfm(bool enable)
        {
            // The flag is set before the send and stays set when the send fails, so FormClosing
            // still sends a stop.
            T_MonMfm = enable;
            if (!T_frmMain.SendData(Packet.GetSendPacketString(Packet.Kinds.RegMonMfm, enable)))
            {
                ADLib.SystemLog.ERROUT("[Packet Send Fail] [MFM Monitoring]");
            }
        }

        private void Btn_Start_Click(object sender, EventArgs e)
        {
            SendMfm(true);
        }

        private void Btn_Stop_Click(object sender, EventArgs e)
        {
            SendMfm(false);
        }

        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            // Clears every channel before one redraw, so the grid shows the cleared values.
            for (int ch = 0; ch < MAX_CH_CNT; ch++)
            {
                MonData.GetData(ch).ClearMfm();
            }
            DisplayMfm();
        }

        private void FormMfm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (T_MonMfm)
            {
                SendMfm(false);
            }
            // Only after the delegate is cleared can no outside call redraw this form while it
            // closes.
            displayMfm = null;
            T_frmMfm = null;
        }
    }
}
