/*
 * Main window of a serial jig tool: it opens a port, sends request packets built by
 * Packet.GetSendPacketString and shows the answers in a channel grid, a register grid and jig
 * labels. On each tick, timerRefresh_Tick hands raw port text to T_RecvDataQue, drains parsed
 * packets from T_RPKQue and shows them with DisplayPacket. Register rows are keyed by the address
 * string in cell 0, which RegControl.GetRegister resolves. No request reaches the jig until
 * Connect has opened the port; until then Send only logs an error.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ADLib;
using static UnitedUI.Define;

namespace UnitedUI
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The RR request that reads every register, 01 to 5F.
        /// </summary>
        private const string C_READ_ALL_REGS = "015F";

        /// <summary>
        /// Null whenever no connection is open; SendData and Btn_Connect_Click use null as the
        /// not-connected test.
        /// </summary>
        private SerialPort m_port;
        /// <summary>
        /// Created for each connection and stopped in Disconnect.
        /// </summary>
        private ReceiveThread m_recvThread;

        public FormMain()
        {
            InitializeComponent();

            this.Text = "MellaRio " + Define.Version;
            cmbPort.Items.AddRange(SerialPort.GetPortNames());

            // Column order fixes the cell indexes 0..3 that timerRefresh_Tick writes.
            foreach (string col in new[] { "Channel", "Enable", "Touch", "Percent" })
            {
                dgvChannel.Columns.Add(col, col);
            }
            for (int ch = 0; ch < MAX_CH_CNT; ch++)
            {
                // Row index equals channel index, and the DM_CH_IDX row is labelled CH_DM.
                dgvChannel.Rows.Add(ch == DM_CH_IDX ? "CH_DM" : "CH_" + ch);
            }

            dgvRegister.Columns.Add("Address", "Address");
            dgvRegister.Columns.Add("Value", "Value");
            // Bit columns are added from 7 down to 0, so column 2+i holds bit 7-i, which matches
            // the MSB-first shift in RefreshRegRow and the 0x80 >> index mask in
            // dgvRegister_CellClick.
            for (int bit = 7; bit >= 0; bit--)
            {
                dgvRegister.Columns[dgvRegister.Columns.Add("Bit" + bit, "Bit" + bit)].Width = 102;
            }
            dgvRegister.Columns[0].Width = dgvRegister.Columns[1].Width = 50;
            foreach (SingleRegister reg in RegControl.Registers)
            {
                // Rows.Add returns the new row's index; the address goes into cell 0, where
                // RefreshRegRow reads it back.
                RefreshRegRow(dgvRegister.Rows[dgvRegister.Rows.Add(reg.Address)]);
            }
        }

        /// <summary>
        /// Writes a packet to the jig; false when no port is open.
        /// </summary>
        public bool SendData(string packet)
        {
            if (m_port == null)
            {
                return false;
            }
            // Exceptions from Write are not caught here, so they reach the caller.
            m_port.Write(packet);
            SystemLog.DBGOUT("[SEND][" + packet + "]");
            return true;
        }

        public void NudSelectAll(object sender)
        {
            NumericUpDown nud = (NumericUpDown)sender;
            nud.Select(0, nud.Text.Length);
        }

        private void Send(params object[] args)
        {
            // SendData fails only when no port is open; every call here passes the packet kind as
            // args[0], so the log names the request.
            if (!SendData(Packet.GetSendPacketString(args)))
            {
                SystemLog.ERROUT("[Packet Send Fail] [" + args[0] + "]");
            }
        }

        #region Port
        private void Btn_Connect_Click(object sender, EventArgs e)
        {
            // The same button connects and disconnects, and a non-null m_port means connected.
            if (m_port != null)
            {
                Disconnect();
                return;
            }

            T_ComPort = cmbPort.Text;
            try
            {
                m_port = new SerialPort(T_ComPort, 115200, Parity.None, 8, StopBits.One);
                m_port.Open();
            }
            catch (Exception ex)
            {
                // Clearing m_port makes the next click try a fresh connect instead of a
                // disconnect.
                m_port = null;
                MessageBox.Show(ex.Message);
                return;
            }

            // A background thread cannot keep the process alive after the form closes.
            m_recvThread = new ReceiveThread();
            new Thread(m_recvThread.DoWork) { IsBackground = true }.Start();
            Btn_Connect.Text = "Disconnect";

            // Right after opening, the jig is asked for relay state, firmware and library
            // versions, chip ID and all registers; each answer is shown later by DisplayPacket.
            Send(Packet.Kinds.HwReadRelayStatus);
            Send(Packet.Kinds.HwReadJigFwVer);
            Send(Packet.Kinds.HwReadJigLibVer);
            Send(Packet.Kinds.RegReadChipId);
            Send(Packet.Kinds.RegRead, C_READ_ALL_REGS);
        }

        private void Disconnect()
        {
            if (m_port == null)
            {
                return;
            }
            // Stop requests go out while m_port is still set, so they can reach the jig before the
            // port closes.
            Btn_Stop_Click(this, EventArgs.Empty);
            // If the box was checked, clearing it raises chkOneCh_CheckedChanged, which sends
            // RegMonPercentOneCh false while the port is still open.
            chkOneCh.Checked = false;
            if (T_MonMfm)
            {
                Send(Packet.Kinds.RegMonMfm, false);
                T_MonMfm = false;
            }
            m_recvThread.Stop();
            m_port.Close();
            // After this, timer ticks see null and read nothing from the port.
            m_port = null;
            Btn_Connect.Text = "Connect";
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disconnect returns at once when no port is open, so closing while disconnected does
            // nothing more.
            Disconnect();
        }
        #endregion

        #region Monitoring
        private void Btn_Start_Click(object sender, EventArgs e)
        {
            // The mode is fixed at start, and percent monitoring is requested only in ALL mode.
            T_MDDisplay = rdoAll.Checked ? MDDisplay.ALL : MDDisplay.Touch;
            // Old samples are cleared before new monitoring data can arrive.
            MonData.Clear();
            Send(Packet.Kinds.RegMonTouch, true);
            if (T_MDDisplay == MDDisplay.ALL)
            {
                Send(Packet.Kinds.RegMonPercent, true);
            }
        }

        private void Btn_Stop_Click(object sender, EventArgs e)
        {
            // Both stop requests are sent whatever mode was started.
            Send(Packet.Kinds.RegMonTouch, false);
            Send(Packet.Kinds.RegMonPercent, false);
        }

        private void chkOneCh_CheckedChanged(object sender, EventArgs e)
        {
            Send(Packet.Kinds.RegMonPercentOneCh, chkOneCh.Checked);
        }

        private void chkLog_CheckedChanged(object sender, EventArgs e)
        {
            GV.gMonLogEnabled = chkLog.Checked;
        }

        private void chkFilter_CheckedChanged(object sender, EventArgs e)
        {
            PercentFilter = chkFilter.Checked;
        }

        private void nudAverage_ValueChanged(object sender, EventArgs e)
        {
            T_AverageCnt = (int)nudAverage.Value;
        }
        #endregion

        #region Registers
        /// <summary>
        /// Shows a register's value, and for bits 7..0 the bit's name, a green cell where the bit is
        /// set, and grey where it cannot be changed.
        /// </summary>
        private void RefreshRegRow(DataGridViewRow row)
        {
            SingleRegister reg = RegControl.GetRegister((string)row.Cells[0].Value);
            row.Cells[1].Value = reg.Value.ToString("X2");
            for (int i = 0; i < 8; i++)
            {
                DataGridViewCell cell = row.Cells[2 + i];
                // Shifting left by i moves bit 7-i to 0x80. For example, with Value 0x05 and i =
                // 5, 0x05 << 5 = 0xA0 and 0xA0 & 0x80 is nonzero, so Bit2 is shown set.
                bool set = ((reg.Value << i) & 0x80) != 0;
                cell.Value = reg.BitNames[i];
                cell.Style.ForeColor = reg.BitEnabled[i] ? Color.Black : Color.Gray;
                // A set bit is green even when it is locked; an unset enabled bit is white, and an
                // unset locked bit is light grey.
                cell.Style.BackColor = set ? Color.LightGreen : reg.BitEnabled[i] ? Color.White : Color.LightGray;
            }
            // Style changes alone may not repaint the row, so it is invalidated.
            dgvRegister.InvalidateRow(row.Index);
        }

        private void RefreshRegRow(string address)
        {
            foreach (DataGridViewRow row in dgvRegister.Rows)
            {
                // Every row is checked, so if an address appears twice, both rows are refreshed.
                if ((string)row.Cells[0].Value == address)
                {
                    RefreshRegRow(row);
                }
            }
        }

        private string RegVal(string address)
        {
            // Two uppercase hex digits per register, so three joined registers give six
            // characters.
            return RegControl.GetRegister(address).Value.ToString("X2");
        }

        /// <summary>
        /// A click on an enabled bit writes the register with that bit flipped.
        /// </summary>
        private void dgvRegister_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the header row (index -1) and the Address and Value columns.
            if (e.RowIndex < 0 || e.ColumnIndex < 2)
            {
                return;
            }
            SingleRegister reg = RegControl.GetRegister((string)dgvRegister.Rows[e.RowIndex].Cells[0].Value);
            // Column 2 is bit 7, so index 0 is the MSB.
            int index = e.ColumnIndex - 2;
            if (reg.BitEnabled[index])
            {
                // The payload is the address followed by the new value. For example, Value 0x05
                // and a click on Bit2 (index 5) give 0x80 >> 5 = 0x04 and 0x05 ^ 0x04 = 0x01, so
                // the address plus "01" is sent. The grid changes only when the RegWrite answer
                // reaches DisplayPacket.
                Send(Packet.Kinds.RegWrite, reg.Address + (reg.Value ^ (0x80 >> index)).ToString("X2"));
            }
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                // A double click on the Address cell re-reads that one register.
                Send(Packet.Kinds.RegSingleRead, dgvRegister.Rows[e.RowIndex].Cells[0].Value);
            }
        }

        private void Btn_Read_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.RegRead, C_READ_ALL_REGS);
        }

        private void Btn_SwReset_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.RegSwReset);
            // Registers are re-read after the reset so the grid shows the values after the reset.
            Send(Packet.Kinds.RegRead, C_READ_ALL_REGS);
        }
        #endregion

        #region Jig
        private void DisplayRelay()
        {
            chk12V.Checked = GV.JigRelay.HW12V;
            chk5V.Checked = GV.JigRelay.HW5V;
            chkI2C.Checked = GV.JigRelay.HWI2C;
            chkReset.Checked = GV.JigRelay.HWReset;
        }

        /// <summary>
        /// Click, unlike CheckedChanged, is raised only by the user, so showing a relay answer
        /// sends nothing.
        /// </summary>
        private void chkRelay_Click(object sender, EventArgs e)
        {
            GV.JigRelay.HW12V = chk12V.Checked;
            GV.JigRelay.HW5V = chk5V.Checked;
            GV.JigRelay.HWI2C = chkI2C.Checked;
            GV.JigRelay.HWReset = chkReset.Checked;
            // After setting the relays, a read-back is requested; its HwReadRelayStatus answer
            // updates the boxes through DisplayRelay.
            Send(Packet.Kinds.HwSetRelayStatus, GV.JigRelay.GetHWStr());
            Send(Packet.Kinds.HwReadRelayStatus);
        }

        private void DisplayJigInfo()
        {
            lblFwInfo.Text = string.Format("FW {0}  {1}  {2}", GV.JI.Version, GV.JI.MakeDate, GV.JI.TargetIC);
            lblLibInfo.Text = string.Format("Lib {0}  {1}", GV.JI.LibVersion, GV.JI.LibMakeDate);
        }

        private void Btn_Interval_Click(object sender, EventArgs e)
        {
            // The T_ field lets code outside this method reach the open dialog, and the using
            // block disposes it once ShowDialog returns.
            using (FormChangeMonInterval frm = T_FrmChangeMonInterval = new FormChangeMonInterval())
            {
                frm.ShowDialog(this);
            }
        }

        private void Btn_I2cSpeed_Click(object sender, EventArgs e)
        {
            using (FormChangeI2cSpeed frm = T_FrmChangeI2cSpeed = new FormChangeI2cSpeed())
            {
                frm.ShowDialog(this);
            }
        }

        private void Btn_ChipId_Click(object sender, EventArgs e)
        {
            // While T_FrmChangeChipId is set, DisplayPacket forwards chip-ID answers through
            // GV.delDisplayChipId.
            using (FormChangeChipId frm = T_FrmChangeChipId = new FormChangeChipId())
            {
                frm.ShowDialog(this);
            }
        }

        private void Btn_Mfm_Click(object sender, EventArgs e)
        {
            // The MFM window is created on the first click; later clicks only activate the
            // existing one.
            if (T_frmMfm == null)
            {
                T_frmMfm = new FormMfm();
                T_frmMfm.Show();
            }
            T_frmMfm.Activate();
        }
        #endregion

        /// <summary>
        /// Moves what the port received to the receive thread (Mono never raises DataReceived),
        /// shows the packets that it queued, and refreshes the channel grid.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // Reading only when bytes are waiting keeps empty strings out of the queue; an
                // exception is logged so the timer keeps running.
                if (m_port != null && m_port.BytesToRead > 0)
                {
                    T_RecvDataQue.Enqueue(m_port.ReadExisting());
                }
            }
            catch (Exception ex)
            {
                SystemLog.ExceptionLog(ex);
            }

            // The flag is ORed across every packet drained this tick, so several MFM packets still
            // cause a single displayMfm call.
            bool mfm = false;
            while (T_RPKQue.Count > 0)
            {
                Packet pk = T_RPKQue.Dequeue();
                try
                {
                    // Each packet is caught separately, so one faulty packet does not stop the
                    // rest of the queue from draining.
                    mfm |= DisplayPacket(pk);
                }
                catch (Exception ex)
                {
                    SystemLog.ExceptionLog(ex);
                }
            }
            if (mfm && T_frmMfm != null)
            {
                displayMfm?.Invoke();
            }

            // The channel grid is refreshed from MonData on every tick, whether or not packets
            // arrived.
            for (int ch = 0; ch < MAX_CH_CNT; ch++)
            {
                ChannelData data = MonData.GetData(ch);
                DataGridViewRow row = dgvChannel.Rows[ch];
                row.Cells[1].Value = MonData.ChannelEnable[ch] ? "ON" : "OFF";
                row.Cells[2].Value = data.Touch ? "TOUCH" : "";
                row.Cells[3].Value = data.Percent;
            }
        }

        /// <summary>
        /// Shows one queued packet; true for MFM data, which FormMfm shows once per tick.
        /// </summary>
        private bool DisplayPacket(Packet pk)
        {
            switch (pk.Kind)
            {
                case Packet.Kinds.RegRead:
                    // A read-all answer redraws every row from RegControl.
                    foreach (DataGridViewRow row in dgvRegister.Rows)
                    {
                        RefreshRegRow(row);
                    }
                    // Registers 03, 02 and 01 joined give the channel enables in the touch bit
                    // layout, and register 31 (SSTVT_LOOP) divides every percent.
                    MonData.SetChEnable(RegVal("03") + RegVal("02") + RegVal("01"));
                    T_SenseLoop = RegControl.GetRegister("31").Value;
                    break;
                case Packet.Kinds.RegWrite:
                    // VerifyResult holds the register, the value written and the value read back.
                    lblStatus.Text = string.Format("Write {0}: register {1}, written {2}, read back {3}",
                        pk.Succ, pk.VerifyResult[0], pk.VerifyResult[1], pk.VerifyResult[2]);
                    // The stored value is the read-back, so the grid shows what the chip holds and
                    // not what was requested.
                    RegControl.ForceSetVal(pk.VerifyResult[0], pk.VerifyResult[2]);
                    RefreshRegRow(pk.VerifyResult[0]);
                    break;
                case Packet.Kinds.RegSingleRead:
                    // The row comes from RegControl.OneByteAddr, not from the packet.
                    RefreshRegRow(RegControl.OneByteAddr);
                    break;
                case Packet.Kinds.RegReadChipId:
                case Packet.Kinds.RegWriteChipId:
                    // Both read and write chip-ID answers update the label and the jig info.
                    lblChipId.Text = "Chip ID " + T_ChipID;
                    GV.JI.SetJigChipID(pk.ChipID);
                    if (T_FrmChangeChipId != null)
                    {
                        GV.delDisplayChipId(pk.ChipID);
                    }
                    break;
                case Packet.Kinds.HwReadRelayStatus:
                    DisplayRelay();
                    break;
                case Packet.Kinds.HwReadJigFwVer:
                    GV.JI.Version = pk.FWVersion;
                    GV.JI.MakeDate = pk.FWMakeDate;
                    GV.JI.TargetIC = pk.FWTargetIC;
                    DisplayJigInfo();
                    break;
                case Packet.Kinds.HwReadJigLibVer:
                    GV.JI.SetFWLibInfo(pk.JigLibVer);
                    DisplayJigInfo();
                    break;
                case Packet.Kinds.RegMonMfm:
                    // MFM data is only flagged here; timerRefresh_Tick shows it once, after the
                    // queue is drained.
                    return true;
            }
            // Other kinds show nothing here; monitoring values reach the screen through MonData in
            // timerRefresh_Tick.
            return false;
        }
    }
}
