namespace UnitedUI
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.Btn_Connect = new System.Windows.Forms.Button();
            this.grpMonitoring = new System.Windows.Forms.GroupBox();
            this.rdoTouch = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.Btn_Start = new System.Windows.Forms.Button();
            this.Btn_Stop = new System.Windows.Forms.Button();
            this.chkOneCh = new System.Windows.Forms.CheckBox();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudAverage = new System.Windows.Forms.NumericUpDown();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.grpJig = new System.Windows.Forms.GroupBox();
            this.lblFwInfo = new System.Windows.Forms.Label();
            this.lblLibInfo = new System.Windows.Forms.Label();
            this.lblChipId = new System.Windows.Forms.Label();
            this.chk12V = new System.Windows.Forms.CheckBox();
            this.chk5V = new System.Windows.Forms.CheckBox();
            this.chkI2C = new System.Windows.Forms.CheckBox();
            this.chkReset = new System.Windows.Forms.CheckBox();
            this.Btn_Interval = new System.Windows.Forms.Button();
            this.Btn_I2cSpeed = new System.Windows.Forms.Button();
            this.Btn_ChipId = new System.Windows.Forms.Button();
            this.Btn_Mfm = new System.Windows.Forms.Button();
            this.Btn_SwReset = new System.Windows.Forms.Button();
            this.Btn_Read = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.dgvRegister = new System.Windows.Forms.DataGridView();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.grpMonitoring.SuspendLayout();
            this.grpJig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "Port";
            // 
            // cmbPort
            // 
            this.cmbPort.Location = new System.Drawing.Point(50, 12);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(150, 23);
            // 
            // Btn_Connect
            // 
            this.Btn_Connect.Location = new System.Drawing.Point(206, 10);
            this.Btn_Connect.Name = "Btn_Connect";
            this.Btn_Connect.Size = new System.Drawing.Size(94, 26);
            this.Btn_Connect.Text = "Connect";
            this.Btn_Connect.Click += new System.EventHandler(this.Btn_Connect_Click);
            // 
            // grpMonitoring
            // 
            this.grpMonitoring.Controls.Add(this.rdoTouch);
            this.grpMonitoring.Controls.Add(this.rdoAll);
            this.grpMonitoring.Controls.Add(this.Btn_Start);
            this.grpMonitoring.Controls.Add(this.Btn_Stop);
            this.grpMonitoring.Controls.Add(this.chkOneCh);
            this.grpMonitoring.Controls.Add(this.chkLog);
            this.grpMonitoring.Controls.Add(this.chkFilter);
            this.grpMonitoring.Controls.Add(this.label2);
            this.grpMonitoring.Controls.Add(this.nudAverage);
            this.grpMonitoring.Location = new System.Drawing.Point(12, 44);
            this.grpMonitoring.Name = "grpMonitoring";
            this.grpMonitoring.Size = new System.Drawing.Size(300, 112);
            this.grpMonitoring.TabStop = false;
            this.grpMonitoring.Text = "Monitoring";
            // 
            // rdoTouch
            // 
            this.rdoTouch.Checked = true;
            this.rdoTouch.Location = new System.Drawing.Point(10, 22);
            this.rdoTouch.Name = "rdoTouch";
            this.rdoTouch.Size = new System.Drawing.Size(64, 20);
            this.rdoTouch.Text = "Touch";
            // 
            // rdoAll
            // 
            this.rdoAll.Location = new System.Drawing.Point(80, 22);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(50, 20);
            this.rdoAll.Text = "ALL";
            // 
            // Btn_Start
            // 
            this.Btn_Start.Location = new System.Drawing.Point(140, 18);
            this.Btn_Start.Name = "Btn_Start";
            this.Btn_Start.Size = new System.Drawing.Size(70, 26);
            this.Btn_Start.Text = "Start";
            this.Btn_Start.Click += new System.EventHandler(this.Btn_Start_Click);
            // 
            // Btn_Stop
            // 
            this.Btn_Stop.Location = new System.Drawing.Point(216, 18);
            this.Btn_Stop.Name = "Btn_Stop";
            this.Btn_Stop.Size = new System.Drawing.Size(70, 26);
            this.Btn_Stop.Text = "Stop";
            this.Btn_Stop.Click += new System.EventHandler(this.Btn_Stop_Click);
            // 
            // chkOneCh
            // 
            this.chkOneCh.AutoSize = true;
            this.chkOneCh.Location = new System.Drawing.Point(10, 52);
            this.chkOneCh.Name = "chkOneCh";
            this.chkOneCh.Text = "One CH";
            this.chkOneCh.CheckedChanged += new System.EventHandler(this.chkOneCh_CheckedChanged);
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(90, 52);
            this.chkLog.Name = "chkLog";
            this.chkLog.Text = "Log";
            this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
            // 
            // chkFilter
            // 
            this.chkFilter.AutoSize = true;
            this.chkFilter.Location = new System.Drawing.Point(160, 52);
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.Text = "Filter";
            this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 84);
            this.label2.Name = "label2";
            this.label2.Text = "Average";
            // 
            // nudAverage
            // 
            this.nudAverage.Location = new System.Drawing.Point(80, 80);
            this.nudAverage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAverage.Name = "nudAverage";
            this.nudAverage.Size = new System.Drawing.Size(60, 23);
            this.nudAverage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAverage.ValueChanged += new System.EventHandler(this.nudAverage_ValueChanged);
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChannel.Location = new System.Drawing.Point(12, 162);
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.ReadOnly = true;
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.Size = new System.Drawing.Size(300, 430);
            // 
            // grpJig
            // 
            this.grpJig.Controls.Add(this.lblFwInfo);
            this.grpJig.Controls.Add(this.lblLibInfo);
            this.grpJig.Controls.Add(this.lblChipId);
            this.grpJig.Controls.Add(this.chk12V);
            this.grpJig.Controls.Add(this.chk5V);
            this.grpJig.Controls.Add(this.chkI2C);
            this.grpJig.Controls.Add(this.chkReset);
            this.grpJig.Controls.Add(this.Btn_Interval);
            this.grpJig.Controls.Add(this.Btn_I2cSpeed);
            this.grpJig.Controls.Add(this.Btn_ChipId);
            this.grpJig.Controls.Add(this.Btn_Mfm);
            this.grpJig.Controls.Add(this.Btn_SwReset);
            this.grpJig.Location = new System.Drawing.Point(320, 4);
            this.grpJig.Name = "grpJig";
            this.grpJig.Size = new System.Drawing.Size(920, 104);
            this.grpJig.TabStop = false;
            this.grpJig.Text = "Jig";
            // 
            // lblFwInfo
            // 
            this.lblFwInfo.AutoSize = true;
            this.lblFwInfo.Location = new System.Drawing.Point(10, 20);
            this.lblFwInfo.Name = "lblFwInfo";
            this.lblFwInfo.Text = "FW";
            // 
            // lblLibInfo
            // 
            this.lblLibInfo.AutoSize = true;
            this.lblLibInfo.Location = new System.Drawing.Point(250, 20);
            this.lblLibInfo.Name = "lblLibInfo";
            this.lblLibInfo.Text = "Lib";
            // 
            // lblChipId
            // 
            this.lblChipId.AutoSize = true;
            this.lblChipId.Location = new System.Drawing.Point(420, 20);
            this.lblChipId.Name = "lblChipId";
            this.lblChipId.Text = "Chip ID";
            // 
            // chk12V
            // 
            this.chk12V.AutoSize = true;
            this.chk12V.Location = new System.Drawing.Point(10, 44);
            this.chk12V.Name = "chk12V";
            this.chk12V.Text = "12V";
            this.chk12V.Click += new System.EventHandler(this.chkRelay_Click);
            // 
            // chk5V
            // 
            this.chk5V.AutoSize = true;
            this.chk5V.Location = new System.Drawing.Point(80, 44);
            this.chk5V.Name = "chk5V";
            this.chk5V.Text = "5V";
            this.chk5V.Click += new System.EventHandler(this.chkRelay_Click);
            // 
            // chkI2C
            // 
            this.chkI2C.AutoSize = true;
            this.chkI2C.Location = new System.Drawing.Point(150, 44);
            this.chkI2C.Name = "chkI2C";
            this.chkI2C.Text = "I2C";
            this.chkI2C.Click += new System.EventHandler(this.chkRelay_Click);
            // 
            // chkReset
            // 
            this.chkReset.AutoSize = true;
            this.chkReset.Location = new System.Drawing.Point(220, 44);
            this.chkReset.Name = "chkReset";
            this.chkReset.Text = "Reset";
            this.chkReset.Click += new System.EventHandler(this.chkRelay_Click);
            // 
            // Btn_Interval
            // 
            this.Btn_Interval.Location = new System.Drawing.Point(10, 70);
            this.Btn_Interval.Name = "Btn_Interval";
            this.Btn_Interval.Size = new System.Drawing.Size(110, 26);
            this.Btn_Interval.Text = "Interval...";
            this.Btn_Interval.Image = global::MellaRio.Properties.Resources.settings;
            this.Btn_Interval.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_Interval.Click += new System.EventHandler(this.Btn_Interval_Click);
            // 
            // Btn_I2cSpeed
            // 
            this.Btn_I2cSpeed.Location = new System.Drawing.Point(126, 70);
            this.Btn_I2cSpeed.Name = "Btn_I2cSpeed";
            this.Btn_I2cSpeed.Size = new System.Drawing.Size(100, 26);
            this.Btn_I2cSpeed.Text = "I2C Speed...";
            this.Btn_I2cSpeed.Click += new System.EventHandler(this.Btn_I2cSpeed_Click);
            // 
            // Btn_ChipId
            // 
            this.Btn_ChipId.Location = new System.Drawing.Point(232, 70);
            this.Btn_ChipId.Name = "Btn_ChipId";
            this.Btn_ChipId.Size = new System.Drawing.Size(100, 26);
            this.Btn_ChipId.Text = "Chip ID...";
            this.Btn_ChipId.Click += new System.EventHandler(this.Btn_ChipId_Click);
            // 
            // Btn_Mfm
            // 
            this.Btn_Mfm.Location = new System.Drawing.Point(338, 70);
            this.Btn_Mfm.Name = "Btn_Mfm";
            this.Btn_Mfm.Size = new System.Drawing.Size(100, 26);
            this.Btn_Mfm.Text = "MFM...";
            this.Btn_Mfm.Click += new System.EventHandler(this.Btn_Mfm_Click);
            // 
            // Btn_SwReset
            // 
            this.Btn_SwReset.Location = new System.Drawing.Point(444, 70);
            this.Btn_SwReset.Name = "Btn_SwReset";
            this.Btn_SwReset.Size = new System.Drawing.Size(100, 26);
            this.Btn_SwReset.Text = "SW Reset";
            this.Btn_SwReset.Click += new System.EventHandler(this.Btn_SwReset_Click);
            // 
            // Btn_Read
            // 
            this.Btn_Read.Location = new System.Drawing.Point(320, 114);
            this.Btn_Read.Name = "Btn_Read";
            this.Btn_Read.Size = new System.Drawing.Size(85, 26);
            this.Btn_Read.Text = "Read";
            this.Btn_Read.Image = global::MellaRio.Properties.Resources.refresh2;
            this.Btn_Read.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_Read.Click += new System.EventHandler(this.Btn_Read_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(412, 120);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "";
            // 
            // dgvRegister
            // 
            this.dgvRegister.AllowUserToAddRows = false;
            this.dgvRegister.AllowUserToDeleteRows = false;
            this.dgvRegister.AllowUserToResizeRows = false;
            this.dgvRegister.Location = new System.Drawing.Point(320, 146);
            this.dgvRegister.Name = "dgvRegister";
            this.dgvRegister.ReadOnly = true;
            this.dgvRegister.RowHeadersVisible = false;
            this.dgvRegister.Size = new System.Drawing.Size(920, 446);
            this.dgvRegister.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegister_CellClick);
            this.dgvRegister.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegister_CellDoubleClick);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 50;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(1252, 604);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPort);
            this.Controls.Add(this.Btn_Connect);
            this.Controls.Add(this.grpMonitoring);
            this.Controls.Add(this.dgvChannel);
            this.Controls.Add(this.grpJig);
            this.Controls.Add(this.Btn_Read);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dgvRegister);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.grpMonitoring.ResumeLayout(false);
            this.grpMonitoring.PerformLayout();
            this.grpJig.ResumeLayout(false);
            this.grpJig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Button Btn_Connect;
        private System.Windows.Forms.GroupBox grpMonitoring;
        private System.Windows.Forms.RadioButton rdoTouch;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.Button Btn_Start;
        private System.Windows.Forms.Button Btn_Stop;
        private System.Windows.Forms.CheckBox chkOneCh;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.CheckBox chkFilter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudAverage;
        private System.Windows.Forms.DataGridView dgvChannel;
        private System.Windows.Forms.GroupBox grpJig;
        private System.Windows.Forms.Label lblFwInfo;
        private System.Windows.Forms.Label lblLibInfo;
        private System.Windows.Forms.Label lblChipId;
        private System.Windows.Forms.CheckBox chk12V;
        private System.Windows.Forms.CheckBox chk5V;
        private System.Windows.Forms.CheckBox chkI2C;
        private System.Windows.Forms.CheckBox chkReset;
        private System.Windows.Forms.Button Btn_Interval;
        private System.Windows.Forms.Button Btn_I2cSpeed;
        private System.Windows.Forms.Button Btn_ChipId;
        private System.Windows.Forms.Button Btn_Mfm;
        private System.Windows.Forms.Button Btn_SwReset;
        private System.Windows.Forms.Button Btn_Read;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView dgvRegister;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
