// Stand-in for Sunny.UI's UIForm (Sunny.UI is not served): a plain Form whose warning is a message box.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        public void ShowWarningDialog(string msg, bool showMask)
        {
            MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
