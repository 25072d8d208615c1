using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DjvuConverterWizard
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Splits sInput around two markers found by position: sPara gets the trimmed text between
		/// them, and the return value is what follows the second marker. If either marker is
		/// missing, sInput comes back unchanged.
		/// </summary>
		private string SplitPara(string sInput, out string sPara)
		{
			if (string.IsNullOrEmpty(sInput))
			{
				sPara = "";
				return sInput;
			}
			sPara = "";
			try
			{
				int iStart = sInput.IndexOf(A.c9bfd01f3d3a5e56a11cc7183259b410f.c1b481b4b77c4a78689afe3bd4ab37950(3121));
				if (iStart >= 0)
				{
					// The offsets 14 and 7 are fixed skips past the first and second markers, so
					// the value starts 14 characters after iStart.
					int iEnd = sInput.IndexOf(A.c9bfd01f3d3a5e56a11cc7183259b410f.c1b481b4b77c4a78689afe3bd4ab37950(3150), iStart + 14);
					// Requires at least one character between the markers; an empty gap leaves
					// sPara empty and sInput unchanged.
					if (iEnd > iStart && iEnd - iStart - 14 > 0)
					{
						sPara = sInput.Substring(iStart + 14, iEnd - iStart - 14).Trim();
						sInput = sInput.Substring(iEnd + 7, sInput.Length - iEnd - 7);
					}
				}
			}
			catch
			{
			}
			return sInput;
		}

		private string RunTool(string exeFile, string sArguments, bool bRedirectLines = false)
		{
			ProcessStartInfo processStartInfo = new ProcessStartInfo(exeFile, sArguments);
			processStartInfo.UseShellExecute = false;
			processStartInfo.CreateNoWindow = true;
			processStartInfo.RedirectStandardOutput = true;
			processStartInfo.RedirectStandardError = true;
			string text = null;
			StreamReader streamReader = null;
			try
			{
				Process process = Process.Start(processStartInfo);
				process.BeginOutputReadLine();
				if (bRedirectLines)
				{
					streamReader = process.StandardError;
					// Each stderr line is relayed as it arrives. The loop stops once stderr has
					// ended and the process has exited, or the flag is set, and DoEvents keeps the
					// form responsive meanwhile.
					while (true)
					{
						text = streamReader.ReadLine();
						ShowLine(text);
						if (text == null && process.HasExited)
						{
							break;
						}
						if (bStopRequested)
						{
							break;
						}
						Application.DoEvents();
					}
				}
				else
				{
					// Reads stderr to the end, then waits for exit, and returns all of it.
					streamReader = process.StandardError;
					text = streamReader.ReadToEnd();
					process.WaitForExit();
				}
				process.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, A.c9bfd01f3d3a5e56a11cc7183259b410f.c1b481b4b77c4a78689afe3bd4ab37950(3165), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				text = string.Empty;
			}
			finally
			{
				if (streamReader != null)
				{
					streamReader.Close();
					streamReader.Dispose();
				}
			}
			return text;
		}
	}
}
