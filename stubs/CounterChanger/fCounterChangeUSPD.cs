// Stand-in for the meter-replacement wizard fCounterChangeUSPD (library counterChanger), which replaces
// a meter behind a data concentrator. The wizard itself can't be had: this plain form says so and closes.
using System.Drawing;
using System.Windows.Forms;

namespace counterChanger
{
    public class fCounterChangeUSPD : Form
    {
        public fCounterChangeUSPD()
        {
            Text = "Мастер замены счётчика";
            ClientSize = new Size(420, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            Button btnClose = new Button { Text = "Закрыть", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(325, 85) };
            Controls.Add(new Label { Text = "Мастер замены счётчика в этой сборке недоступен (заменитель библиотеки).", Location = new Point(12, 12), Size = new Size(396, 60) });
            Controls.Add(btnClose);
            AcceptButton = CancelButton = btnClose;
        }
    }
}
