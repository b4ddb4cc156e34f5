/// <summary>
/// A global scope whose LoadMojo gives a new Chords this scope's engine, then stores the object
/// from its getInstance in the static mojo.
/// </summary>
[System.Runtime.CompilerServices.CompilerGlobalScope]
public class ChordPlayer : Microsoft.JScript.GlobalScope {
    public static object mojo;
    public static object ch;
    public ChordPlayer(Microsoft.JScript.GlobalScope parent) : base(parent, parent.engine) {
    }
    public void LoadMojo() {
        LibMojo.Chords chords = new LibMojo.Chords();
        ((Microsoft.JScript.INeedEngine)chords).SetEngine(engine);
        mojo = chords.getInstance();
    }
}
