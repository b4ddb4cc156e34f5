/*
 * Checks chord tabs through three programs and through late-bound calls on Chords, capturing
 * console output by swapping standard input and output.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.JScript;
using Xunit;

public class ChordTests
{
	const string Am = "e|-0-\nB|-1-\nG|-2-\nD|-2-\nA|-0-\nE|-x-\n";
	const string G = "e|-3-\nB|-0-\nG|-0-\nD|-0-\nA|-2-\nE|-3-\n";
	const string D = "e|-2-\nB|-3-\nG|-2-\nD|-0-\nA|-x-\nE|-x-\n";

	/// <summary>
	/// Feeds input as standard input and returns all text written to standard output; finally puts
	/// both streams back even when main throws.
	/// </summary>
	static string Run(string input, Action main)
	{
		TextReader stdin = Console.In;
		TextWriter stdout = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		try
		{
			main();
		}
		finally
		{
			Console.SetIn(stdin);
			Console.SetOut(stdout);
		}
		return output.ToString();
	}

	/// <summary>
	/// Reaches printChord the way script code does: reads the guitar field of the Mojo instance,
	/// then calls printChord on it by name.
	/// </summary>
	static object PrintChord(string name, string format)
	{
		LateBinding guitar = new LateBinding("guitar");
		guitar.obj = new LibMojo.Chords().getInstance();
		LateBinding printChord = new LateBinding("printChord");
		printChord.obj = guitar.GetNonMissingValue();
		return printChord.Call(new object[] { name, format }, false, false, null);
	}

	[Fact]
	public void DlltestPrintsTabOfAm()
	{
		Assert.Equal(Am + Environment.NewLine, Run("", () => Launcher.Main(new string[0])));
	}

	[Fact]
	public void MojotunePrintsTabOfTypedChord()
	{
		Assert.Equal("Enter chord name:" + G, Run("G\n", () => ChordProgram.Main(new string[0])));
	}

	[Fact]
	public void MojoFormShowsTabOfTypedChord()
	{
		MojoForm form = new MojoForm();
		Assert.Equal(Am, ((Control)form.res).Text);
		((Control)form.inp).Text = "D";
		form.clickHandle(null, EventArgs.Empty);
		Assert.Equal(D, ((Control)form.res).Text);
		((Control)form.inp).Text = "";
		form.clickHandle(null, EventArgs.Empty);
		// An empty chord name has no tab, so the result box shows undefined.
		Assert.Equal("undefined", ((Control)form.res).Text);
	}

	[Fact]
	public void ChordsGiveTabOfAnotherChord()
	{
		Assert.Equal("e|-1-\nB|-1-\nG|-2-\nD|-3-\nA|-3-\nE|-1-\n", PrintChord("F", "tab"));
	}

	/// <summary>
	/// Lookup is case-sensitive, so am finds nothing; a null name or any format but tab also gives
	/// null.
	/// </summary>
	[Theory]
	[InlineData("am", "tab")]
	[InlineData(null, "tab")]
	[InlineData("Am", "chord")]
	public void ChordsGiveNullWithoutAChordOrTabFormat(string name, string format)
	{
		Assert.Null(PrintChord(name, format));
	}
}
