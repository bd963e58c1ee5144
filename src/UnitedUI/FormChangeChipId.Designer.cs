namespace UnitedUI
{
    partial class FormChangeChipId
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nudNewValue = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOldValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Btn_Change = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNewValue)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudNewValue);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtOldValue);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(178, 86);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Chip ID";
            // 
            // nudNewValue
            // 
            this.nudNewValue.Hexadecimal = true;
            this.nudNewValue.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.nudNewValue.Value = new decimal(new int[] { 104, 0, 0, 0 });
            this.nudNewValue.Location = new System.Drawing.Point(70, 54);
            this.nudNewValue.Name = "nudNewValue";
            this.nudNewValue.Size = new System.Drawing.Size(73, 23);
            this.nudNewValue.TabIndex = 1;
            this.nudNewValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudNewValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nudNewValue_MouseDown);
            this.nudNewValue.Enter += new System.EventHandler(this.nudNewValue_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 56);
            this.label1.Name = "label1";
            this.label1.Text = "Change";
            // 
            // txtOldValue
            // 
            this.txtOldValue.Location = new System.Drawing.Point(70, 25);
            this.txtOldValue.Name = "txtOldValue";
            this.txtOldValue.ReadOnly = true;
            this.txtOldValue.Size = new System.Drawing.Size(73, 23);
            this.txtOldValue.TabIndex = 100;
            this.txtOldValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.MediumBlue;
            this.label2.Location = new System.Drawing.Point(11, 28);
            this.label2.Name = "label2";
            this.label2.Text = "Current ";
            // 
            // Btn_Change
            // 
            this.Btn_Change.Location = new System.Drawing.Point(12, 107);
            this.Btn_Change.Name = "Btn_Change";
            this.Btn_Change.Size = new System.Drawing.Size(85, 26);
            this.Btn_Change.TabIndex = 35;
            this.Btn_Change.Text = "Change(&N)";
            this.Btn_Change.Click += new System.EventHandler(this.Btn_Change_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(105, 107);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(85, 26);
            this.Btn_Cancel.TabIndex = 34;
            this.Btn_Cancel.Text = "Close(&C)";
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // FormChangeChipId
            // 
            this.ClientSize = new System.Drawing.Size(201, 142);
            this.Controls.Add(this.Btn_Change);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangeChipId";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chip ID";
            this.Load += new System.EventHandler(this.FormChangeChipId_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChangeChipId_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNewValue)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOldValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Btn_Change;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.NumericUpDown nudNewValue;
    }
}
