/*
 * Drives MainWindow through reflection, since the members under test are private: Member reads a
 * field or invokes a method, and Convert fills the form, clicks Convert and returns the log text.
 * The tests cover how SplitPara separates text around its two markers, converting a sample DjVu
 * file in both relay modes, and a stop request cutting a relay short.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DjvuConverterWizard;
using Xunit;
using static A.c9bfd01f3d3a5e56a11cc7183259b410f;

public class MainWindowTests
{
	private readonly MainWindow window = new MainWindow();

	private object Member(string sName, params object[] aArgs)
	{
		BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
		// Any argument selects a method call and none selects a field read, so a parameterless
		// method can't be invoked here.
		if (aArgs.Length > 0)
		{
			return typeof(MainWindow).GetMethod(sName, flags).Invoke(window, aArgs);
		}
		return typeof(MainWindow).GetField(sName, flags).GetValue(window);
	}

	private string Convert(string sFile, bool bLines)
	{
		window.Show();
		((TextBox)Member("txtFile")).Text = sFile;
		((CheckBox)Member("chkLines")).Checked = bLines;
		((Button)Member("btnConvert")).PerformClick();
		return ((TextBox)Member("txtLog")).Text;
	}

	[Fact]
	public void SplitParaSplitsAroundBothMarkers()
	{
		string sFirst = "a" + c1b481b4b77c4a78689afe3bd4ab37950(3121) + "12345678";
		string sSecond = c1b481b4b77c4a78689afe3bd4ab37950(3150) + "_";
		foreach (string sInput in new[] { sFirst + " v", sFirst + sSecond, null })
		{
			// Invoke writes the out parameter back into this second slot.
			object[] aArgs = { sInput, null };
			Assert.Equal(sInput, Member("SplitPara", aArgs));
			Assert.Equal("", aArgs[1]);
		}
		object[] aBoth = { sFirst + " v " + sSecond + "tail", null };
		Assert.Equal("tail", Member("SplitPara", aBoth));
		Assert.Equal("v", aBoth[1]);
	}

	[Fact]
	public void ConvertWithLinesRelayedWritesPdfAndLog()
	{
		File.Delete("sample.pdf");
		Assert.Contains("page 2", Convert("sample.djvu", true));
		Assert.StartsWith("%PDF", File.ReadAllText("sample.pdf"));
	}

	[Fact]
	public void ConvertAtOnceLogsWholeReport()
	{
		Assert.Contains("page 2", Convert("sample.djvu", false));
		Assert.Contains("'missing.djvu'", Convert("missing.djvu", false));
		// Both streams carry many lines, and the result must still end with the final number.
		Assert.EndsWith("99999\n", (string)Member("RunTool", "sh", "-c \"seq 99999; seq 99999 >&2\"", false));
	}

	[Fact]
	public void StopEndsRelayAfterOneLine()
	{
		window.Show();
		((Button)Member("btnStop")).PerformClick();
		Member("RunTool", "sh", "-c \"echo one >&2; echo two >&2\"", true);
		Assert.Equal("one" + Environment.NewLine, ((TextBox)Member("txtLog")).Text);
	}
}
