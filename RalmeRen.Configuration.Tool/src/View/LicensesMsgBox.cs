/*
 * Shows a modal window listing bundled libraries with their versions and licenses. The private
 * constructor forces callers through the static Show, which creates, shows and disposes the form.
 * Each link label opens its license page through the shell.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RalmeRen.Configuration.Tool.View
{
    public partial class LicensesMsgBox : Form
    {
        private LicensesMsgBox()
        {
            InitializeComponent();
        }

        public static void Show()
        {
            // ShowDialog blocks until the window closes, then the using block disposes the form
            // and its controls.
            using (var licensesTool = new LicensesMsgBox())
            {
                licensesTool.ShowDialog();
            }
        }

        private void tableLayoutPanel_Licenses_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Row 0 is the header; filling the whole cell makes the blue span the row, not just
            // the label text.
            if (0 == e.Row)
                e.Graphics.FillRectangle(Brushes.CornflowerBlue, e.CellBounds);
        }

        private void linkLabel_log4net_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Setting LinkVisited switches the link to its visited color.
            label_log4net_link.LinkVisited = true;
            Process.Start("http://logging.apache.org/log4net/license.html");
        }

        private void linkLabel_ninject_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            label_ninject_link.LinkVisited = true;
            Process.Start("https://raw.githubusercontent.com/ninject/ninject/master/LICENSE.txt");
        }

        private void linkLabel_unmanaged_exports_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            label_unmanaged_exports_link.LinkVisited = true;
            Process.Start("https://opensource.org/licenses/mit-license.php");
        }
    }
}
