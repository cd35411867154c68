using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmExpatriatesComSlovenia
    {
        private Microsoft.Web.WebView2.WinForms.WebView2 webView;
        private FlowLayoutPanel pnlTop;
        private TextBox txtUrl;
        private NumericUpDown numLimit;
        private Button btnStart;
        private Button btnStop;
        private Button btnSetting;

        private void InitializeComponent()
        {
            this.webView = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.pnlTop = new FlowLayoutPanel();
            this.txtUrl = new TextBox();
            this.numLimit = new NumericUpDown();
            this.btnStart = new Button();
            this.btnStop = new Button();
            this.btnSetting = new Button();
            this.LstLog = new ListBox();
            this.LblStatus = new Label();
            //
            // webView
            //
            this.webView.Name = "webView";
            this.webView.Dock = DockStyle.Fill;
            //
            // pnlTop
            //
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 34;
            this.pnlTop.Controls.AddRange(new Control[] { this.txtUrl, this.numLimit, this.btnStart, this.btnStop, this.btnSetting });
            //
            // txtUrl
            //
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Width = 520;
            //
            // numLimit
            //
            this.numLimit.Name = "numLimit";
            this.numLimit.Maximum = 100000;
            this.numLimit.Value = 10;
            //
            // btnStart
            //
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.BtnStart_Click);
            //
            // btnStop
            //
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.BtnStop_Click);
            //
            // btnSetting
            //
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Text = "Setting";
            this.btnSetting.Click += new System.EventHandler(this.BtnSetting_Click);
            //
            // LstLog
            //
            this.LstLog.Dock = DockStyle.Bottom;
            this.LstLog.Height = 160;
            //
            // LblStatus
            //
            this.LblStatus.Dock = DockStyle.Bottom;
            this.LblStatus.Height = 22;
            //
            // FrmExpatriatesComSlovenia
            //
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.webView);
            this.Controls.Add(this.LstLog);
            this.Controls.Add(this.LblStatus);
            this.Controls.Add(this.pnlTop);
            this.Text = "Expatriates Slovenia";
            this.Load += new System.EventHandler(this.FrmExpatriatesComSlovenia_Load);
        }
    }
}
