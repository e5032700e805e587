// Stand-in for YouViewer, the separate YouTube viewer program that this repository does not hold:
// it opens one small window that says so, and views nothing.
using System;
using System.Windows.Forms;

namespace YouViewer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "YouViewer", Width = 360, Height = 120 };
            form.Controls.Add(new Label
            {
                Text = "This window stands in for the YouTube viewer.",
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            });
            Application.Run(form);
        }
    }
}
