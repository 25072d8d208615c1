using System;
using System.IO;
using System.Windows.Forms;

namespace DjvuConverterWizard
{
	public partial class MainWindow
	{
		private TextBox txtFile = new TextBox();
		private CheckBox chkLines = new CheckBox();
		private Button btnConvert = new Button();
		private Button btnStop = new Button();
		private Label lblPara = new Label();
		private TextBox txtLog = new TextBox();
		private bool bStopRequested;

		public MainWindow()
		{
			Text = "DjVu Converter Wizard";
			chkLines.Text = "Show each line as it comes";
			chkLines.Checked = true;
			btnConvert.Text = "Convert to PDF";
			btnConvert.Click += btnConvert_Click;
			btnStop.Text = "Stop";
			btnStop.Click += btnStop_Click;
			txtLog.Multiline = true;
			txtLog.ScrollBars = ScrollBars.Vertical;
			txtLog.Dock = DockStyle.Fill;
			Controls.Add(txtLog);
			foreach (Control control in new Control[] { lblPara, btnStop, btnConvert, chkLines, txtFile })
			{
				control.Dock = DockStyle.Top;
				Controls.Add(control);
			}
		}

		private void btnConvert_Click(object sender, EventArgs e)
		{
			bStopRequested = false;
			txtLog.Clear();
			string sFile = txtFile.Text;
			string sText = RunTool("ddjvu", "-verbose -format=pdf \"" + sFile + "\" \"" + Path.ChangeExtension(sFile, ".pdf") + "\"", chkLines.Checked);
			if (!chkLines.Checked)
			{
				ShowLine(sText);
			}
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			bStopRequested = true;
		}

		private void ShowLine(string sLine)
		{
			if (sLine == null)
			{
				return;
			}
			string sPara;
			sLine = SplitPara(sLine, out sPara);
			if (sPara != "")
			{
				lblPara.Text = sPara;
			}
			txtLog.AppendText(sLine + Environment.NewLine);
		}
	}
}
