// A plain stand-in for the JScript .NET runtime (Microsoft.JScript), which Mono lacks.
// It holds only the members that this program's files call.
using System.Collections.Generic;
using System.Reflection;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript
{
	public interface INeedEngine
	{
		VsaEngine GetEngine();
		void SetEngine(VsaEngine engine);
	}

	public class ScriptObject
	{
		public VsaEngine engine;
	}

	public class GlobalScope : ScriptObject
	{
		public GlobalScope(GlobalScope parent, VsaEngine engine)
		{
			this.engine = engine;
		}
	}

	public static class Import
	{
		// Members are reached late-bound on objects here, never through a namespace, so an import has nothing to do.
		public static void JScriptImport(string name, VsaEngine engine)
		{
		}
	}

	public class LateBinding
	{
		private readonly string name;
		public object obj;

		public LateBinding(string name)
		{
			this.name = name;
		}

		// The value of obj's public field or property of this name.
		public object GetNonMissingValue()
		{
			return obj.GetType().InvokeMember(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty, null, obj, null);
		}

		// Calls obj's public method of this name; a missing method throws MissingMethodException.
		public object Call(object[] args, bool construct, bool brackets, VsaEngine engine)
		{
			return obj.GetType().InvokeMember(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, obj, args);
		}
	}

	public static class Convert
	{
		public static object ToObject(object value, VsaEngine engine)
		{
			return value;
		}

		public static string ToString(object value, bool explicitOK)
		{
			return value != null ? value.ToString() : explicitOK ? "undefined" : null;
		}
	}

	public static class ScriptStream
	{
		public static void WriteLine(string str)
		{
			System.Console.WriteLine(str);
		}
	}
}

namespace Microsoft.JScript.Vsa
{
	public class VsaEngine
	{
		private readonly Stack<ScriptObject> scopes = new Stack<ScriptObject>();

		public static VsaEngine CreateEngine()
		{
			return new VsaEngine();
		}

		public static GlobalScope CreateEngineAndGetGlobalScope(bool fast, string[] assemblyNames)
		{
			foreach (string assemblyName in assemblyNames)
			{
				Assembly.Load(assemblyName);
			}
			return new GlobalScope(null, CreateEngine());
		}

		public void PushScriptObject(ScriptObject obj)
		{
			scopes.Push(obj);
		}

		public ScriptObject PopScriptObject()
		{
			return scopes.Pop();
		}
	}
}
