namespace UnitedUI
{
    partial class FormMfm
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
            this.dgvMfm = new System.Windows.Forms.DataGridView();
            this.colChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_Start = new System.Windows.Forms.Button();
            this.Btn_Stop = new System.Windows.Forms.Button();
            this.Btn_Clear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMfm)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMfm
            // 
            this.dgvMfm.AllowUserToAddRows = false;
            this.dgvMfm.AllowUserToDeleteRows = false;
            this.dgvMfm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMfm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colChannel });
            this.dgvMfm.Location = new System.Drawing.Point(12, 44);
            this.dgvMfm.Name = "dgvMfm";
            this.dgvMfm.ReadOnly = true;
            this.dgvMfm.RowHeadersVisible = false;
            this.dgvMfm.Size = new System.Drawing.Size(560, 430);
            this.dgvMfm.TabIndex = 3;
            // 
            // colChannel
            // 
            this.colChannel.HeaderText = "Channel";
            this.colChannel.Name = "colChannel";
            this.colChannel.Width = 70;
            // 
            // Btn_Start
            // 
            this.Btn_Start.Location = new System.Drawing.Point(12, 12);
            this.Btn_Start.Name = "Btn_Start";
            this.Btn_Start.Size = new System.Drawing.Size(85, 26);
            this.Btn_Start.TabIndex = 0;
            this.Btn_Start.Text = "Start";
            this.Btn_Start.Click += new System.EventHandler(this.Btn_Start_Click);
            // 
            // Btn_Stop
            // 
            this.Btn_Stop.Location = new System.Drawing.Point(103, 12);
            this.Btn_Stop.Name = "Btn_Stop";
            this.Btn_Stop.Size = new System.Drawing.Size(85, 26);
            this.Btn_Stop.TabIndex = 1;
            this.Btn_Stop.Text = "Stop";
            this.Btn_Stop.Click += new System.EventHandler(this.Btn_Stop_Click);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.Location = new System.Drawing.Point(194, 12);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(85, 26);
            this.Btn_Clear.TabIndex = 2;
            this.Btn_Clear.Text = "Clear";
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // FormMfm
            // 
            this.ClientSize = new System.Drawing.Size(584, 486);
            this.Controls.Add(this.dgvMfm);
            this.Controls.Add(this.Btn_Start);
            this.Controls.Add(this.Btn_Stop);
            this.Controls.Add(this.Btn_Clear);
            this.Name = "FormMfm";
            this.Text = "MFM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMfm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMfm)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvMfm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel;
        private System.Windows.Forms.Button Btn_Start;
        private System.Windows.Forms.Button Btn_Stop;
        private System.Windows.Forms.Button Btn_Clear;
    }
}
