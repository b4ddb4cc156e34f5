/*
 * Shows a guitar chord as tablature in a small window. The constructor loads a script-backed
 * Chords instance into mojo. The label then starts with the "Am" tab, and each button click passes
 * the text box's chord name through guitarChord and writes the string result into the result
 * label. Controls are stored as object fields and cast to Control wherever they are used.
 */
using System;
using LibMojo;
using System.Windows.Forms;
using System.Drawing;
using INeedEngine = Microsoft.JScript.INeedEngine;
using LateBinding = Microsoft.JScript.LateBinding;
using VsaEngine = Microsoft.JScript.Vsa.VsaEngine;
using JSConvert = Microsoft.JScript.Convert;

[Serializable]
public class MojoForm : Form, INeedEngine {
	public object lbl;
	public object inp;
	public object but;
	public object res;
	public object panel;
	
	public object mojo;
	/// <summary>
	/// Not serialized; GetEngine recreates the engine when it is null.
	/// </summary>
	[NonSerialized]
	private VsaEngine engine;
	private void loadMojo() {
		Chords chords=new Chords();
		((INeedEngine)chords).SetEngine(VsaEngine.CreateEngine());
		this.mojo=chords.getInstance();
	}
	private object guitarChord(object chord) {
		VsaEngine vsa=((INeedEngine)this).GetEngine();
		LateBinding guitar=new LateBinding("guitar");
		// Late-bound lookup: reads mojo.guitar, then calls its printChord member with the chord
		// name and "tab".
		guitar.obj=JSConvert.ToObject(mojo,vsa);
		LateBinding printChord=new LateBinding("printChord");
		printChord.obj=JSConvert.ToObject(guitar.GetNonMissingValue(),vsa);
		return printChord.Call(new object[]{chord,"tab"},false,false,vsa);
	}
	public virtual void clickHandle(object o,EventArgs e) {
		((Control)(res)).Text=JSConvert.ToString(guitarChord(((Control)(inp)).Text),true);
	}
	public MojoForm():base() {
		// Must run before the result label is filled, because guitarChord reads mojo.
		loadMojo();
		this.Text="Mojotune chords";
		this.ClientSize=new Size(300,180);
		this.StartPosition=FormStartPosition.CenterScreen;
		this.Icon=new Icon("mojo.ico");
		this.lbl=new Label();
		((Control)(lbl)).Location=new Point(10,12);
		((Control)(lbl)).Size=new Size(100,20);
		((Control)(lbl)).Name="lbl";
		((Control)(lbl)).Text="Enter chord name:";
		this.inp=new TextBox();
		((Control)(inp)).Location=new Point(110,10);
		((Control)(inp)).Size=new Size(90,20);
		((Control)(inp)).Name="inp";
		((Control)(inp)).Text="Am";
		this.but=new Button();
		((Control)(but)).Location=new Point(210,10);
		((Control)(but)).Size=new Size(70,20);
		((Control)(but)).Name="but";
		((Control)(but)).Text="Show me";
		
		((Control)(but)).Click+=new EventHandler(clickHandle);
		this.res=new Label();
		((Control)(res)).Location=new Point(10,50);
		((Control)(res)).Size=new Size(280,200);
		((Control)(res)).Name="result";
		((Control)(res)).Font=new Font("Courier New",13f,FontStyle.Bold);
		((Control)(res)).Text=JSConvert.ToString(guitarChord("Am"),true);
		this.panel=new Panel();
		((Control)(panel)).Location=new Point(0,0);
		((Control)(panel)).Size=new Size(300,180);
		((Control)(panel)).Controls.Add((Control)(lbl));
		((Control)(panel)).Controls.Add((Control)(inp));
		((Control)(panel)).Controls.Add((Control)(but));
		((Control)(panel)).Controls.Add((Control)(res));
		this.Controls.Add((Control)panel);
	}
	VsaEngine INeedEngine.GetEngine() {
		// Created lazily on first use, so guitarChord works without SetEngine being called.
		if (engine==null) {
			engine=VsaEngine.CreateEngine();
		}
		return engine;
	}
	void INeedEngine.SetEngine(VsaEngine e) {
		engine=e;
	}
	public static void Main() {
		Application.Run(new MojoForm());
	}
}
