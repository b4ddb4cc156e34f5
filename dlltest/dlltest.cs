/*
 * Runs a small script-style program from C#. Main creates a script engine that references the
 * LibMojo assembly and pushes a ChordScope as its current script object. RunChordScript then gets
 * a chords instance and calls its guitar member's printChord with "Am" and "tab", writing the
 * result to the script output stream.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Microsoft.JScript;
using Microsoft.JScript.Vsa;
[assembly: AssemblyVersion("0.0.0.0")]

[CompilerGlobalScope]
public class ChordScope : GlobalScope
{
	public static object mojo;
	public ChordScope(GlobalScope parent) : base(parent, parent.engine)
	{
	}
	public object RunChordScript()
	{
		Import.JScriptImport("LibMojo", engine);
		LateBinding guitar = new LateBinding("guitar");
		LateBinding printChord = new LateBinding("printChord");
		LibMojo.Chords chords = new LibMojo.Chords();
		((INeedEngine)chords).SetEngine(engine);
		mojo = chords.getInstance();
		guitar.obj = Convert.ToObject(mojo, engine);
		// Reads mojo's guitar member, so the call below targets mojo.guitar.printChord.
		printChord.obj = Convert.ToObject(guitar.GetNonMissingValue(), engine);
		object[] args = new object[] { "Am", "tab" };
		ScriptStream.WriteLine(Convert.ToString(printChord.Call(args, false, false, engine), true));
		return null;
	}
}
public class Launcher
{
	public static void Main(string[] args)
	{
		GlobalScope globalScope = VsaEngine.CreateEngineAndGetGlobalScope(true, new string[] { "mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", "LibMojo, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null" });
		ChordScope scope = new ChordScope(globalScope);
		// The scope is pushed before the run and popped afterwards.
		globalScope.engine.PushScriptObject(scope);
		scope.RunChordScript();
		globalScope.engine.PopScriptObject();
	}
}
