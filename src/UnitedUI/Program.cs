using System;
using System.Windows.Forms;

namespace UnitedUI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Define.T_FormLogin = new FormLogin();
            if (Define.T_FormLogin.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Define built its RegisterController before the login was stored, so the masks are
            // set again for this login; the channels of MonitorData read it too.
            Define.RegControl.RegistRegisters();
            Define.MonData = new MonitorData();

            Application.Run(Define.T_frmMain = new FormMain());
        }
    }
}
