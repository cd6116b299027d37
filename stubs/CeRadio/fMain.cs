// Stand-in for CeRadio.dll, the radio-modem configuration tool (ModemTools.fMain). The tool itself can't
// be had: this plain form says so and closes. The program opens it only when CeRadio.dll lies beside it.
using System.Drawing;
using System.Windows.Forms;

namespace ModemTools
{
    public class fMain : Form
    {
        public fMain()
        {
            Text = "Радиомодем";
            ClientSize = new Size(420, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            Button btnClose = new Button { Text = "Закрыть", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(325, 85) };
            Controls.Add(new Label { Text = "Настройка радиомодема в этой сборке недоступна (заменитель CeRadio.dll).", Location = new Point(12, 12), Size = new Size(396, 60) });
            Controls.Add(btnClose);
            AcceptButton = CancelButton = btnClose;
        }
    }
}
