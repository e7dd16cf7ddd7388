using System.Drawing;
using System.Windows.Forms;

namespace BelteTix
{
    /// <summary>
    /// ドライバ検索中に表示するウィンドウ
    /// </summary>
    public class WaitingWindow : Form
    {
        private readonly Label LabelPort = new Label();

        public WaitingWindow()
        {
            Text = "Searching drivers";
            // A fixed dialog border keeps the window from being resized.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 60);
            LabelPort.Location = new Point(12, 20);
            LabelPort.Size = new Size(256, 20);
            Controls.Add(LabelPort);
        }

        /// <summary>
        /// 確認中のポートとアドレスを表示する
        /// </summary>
        public void CheckPort(string name)
        {
            // While the UI thread is busy, the new text shows only after messages are pumped, e.g.
            // by Application.DoEvents.
            LabelPort.Text = name;
        }
    }
}
