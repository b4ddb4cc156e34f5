[System.Runtime.CompilerServices.CompilerGlobalScope]
public class ChordScope : Microsoft.JScript.GlobalScope {
    public ChordScope(Microsoft.JScript.GlobalScope parent) : base(parent, parent.engine) {
    }
    /// <summary>
    /// Asks for a chord name and prints its tab. The printChord binding's obj is the guitar, which
    /// makes the call resolve "printChord" on the value of "guitar" read from ChordPlayer.mojo.
    /// </summary>
    public object PrintChord() {
        Microsoft.JScript.Import.JScriptImport("System", engine);
        Microsoft.JScript.LateBinding guitarBinding = new Microsoft.JScript.LateBinding("guitar");
        Microsoft.JScript.LateBinding printChordBinding = new Microsoft.JScript.LateBinding("printChord");
        System.Console.Write("Enter chord name:");
        ChordPlayer.ch = System.Console.ReadLine();
        guitarBinding.obj = Microsoft.JScript.Convert.ToObject(ChordPlayer.mojo, engine);
        printChordBinding.obj = Microsoft.JScript.Convert.ToObject(guitarBinding.GetNonMissingValue(), engine);
        System.Console.Write(printChordBinding.Call(new object[]{ChordPlayer.ch,"tab"}, false, false, engine));
        return null;
    }
}
public class ChordProgram {
    public static void Main(string[] args) {
        Microsoft.JScript.GlobalScope globalScope = Microsoft.JScript.Vsa.VsaEngine.CreateEngineAndGetGlobalScope(true, new string[]{"mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", "System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"});
        ChordPlayer player = new ChordPlayer(globalScope);
        // The player must stay pushed while LoadMojo and PrintChord run, so script lookups resolve
        // against it; the pop afterwards restores the engine's scope stack.
        globalScope.engine.PushScriptObject(player);
        // LoadMojo sets the mojo that PrintChord reads, so it runs first.
        player.LoadMojo();
        new ChordScope(globalScope).PrintChord();
        globalScope.engine.PopScriptObject();
    }
}
