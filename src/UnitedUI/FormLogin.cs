/*
 * Offers the four LoginIds in a drop-down, preselecting Engineer. OK stores the choice in the
 * shared LoginId and sets DialogResult.OK, and Cancel returns DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using static UnitedUI.Define;

namespace UnitedUI
{
    public partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();

            cmbLoginId.Items.AddRange(new object[] { LoginIds.Engineer, LoginIds.Test, LoginIds.Work, LoginIds.Admin });
            cmbLoginId.SelectedIndex = 0;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            LoginId = (LoginIds)cmbLoginId.SelectedItem;
            this.DialogResult = DialogResult.OK;
        }
    }
}
