using System.Collections.Generic;
using Microsoft.JScript;
using Microsoft.JScript.Vsa;

namespace LibMojo
{
	public class Chords : INeedEngine
	{
		private VsaEngine engine;

		VsaEngine INeedEngine.GetEngine()
		{
			return engine;
		}

		void INeedEngine.SetEngine(VsaEngine e)
		{
			engine = e;
		}

		public object getInstance()
		{
			return new Mojo();
		}
	}

	internal class Mojo
	{
		public Guitar guitar = new Guitar();
	}

	internal class Guitar
	{
		private const string Strings = "EADGBe";
		// Frets from low E to high e; x is a string not played.
		private static readonly Dictionary<string, string> frets = new Dictionary<string, string>
		{
			{ "C", "x32010" }, { "Cm", "x35543" }, { "C7", "x32310" },
			{ "D", "xx0232" }, { "Dm", "xx0231" }, { "D7", "xx0212" },
			{ "E", "022100" }, { "Em", "022000" }, { "E7", "020100" },
			{ "F", "133211" }, { "Fm", "133111" }, { "F7", "131211" },
			{ "G", "320003" }, { "Gm", "355333" }, { "G7", "320001" },
			{ "A", "x02220" }, { "Am", "x02210" }, { "A7", "x02020" },
			{ "B", "x24442" }, { "Bm", "x24432" }, { "B7", "x21202" },
		};

		// The chord's tab, high e string first; null for an unknown chord or a format other than "tab".
		public string printChord(string name, string format)
		{
			string fret;
			if (name == null || format != "tab" || !frets.TryGetValue(name, out fret))
			{
				return null;
			}
			string tab = "";
			for (int i = Strings.Length - 1; i >= 0; i--)
			{
				tab += Strings[i] + "|-" + fret[i] + "-\n";
			}
			return tab;
		}
	}
}
