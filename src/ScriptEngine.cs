using System;
using System.Collections.Generic;

/// <summary>
/// Runs MainForm's members by key. Each key names one body in MainForm.cs; args[0] is the form,
/// the rest are the member's own arguments. A key with no body does nothing.
/// </summary>
public sealed class ScriptEngine
{
    private static readonly ScriptEngine engine = new ScriptEngine();

    /// <summary>
    /// Every body but the font one casts args[0] to MainForm, so a call with another first argument
    /// throws InvalidCastException. Keys match by ordinal, case-sensitive comparison, and arguments
    /// beyond those a body reads are ignored.
    /// </summary>
    private readonly Dictionary<string, Func<object[], object>> bodies = new Dictionary<string, Func<object[], object>>
    {
        { "UuA2KUnsrd", a => { ((MainForm)a[0]).BuildWindow(); return null; } },
        { "R'<HcUnsrd", a => { ((MainForm)a[0]).DisposeWindow((bool)a[1]); return null; } },
        { "CZ_LlUnsrd", a => { ((MainForm)a[0]).EndProgram(); return null; } },
        { "(8dt,Unsrd", a => FontHelper.GetProgramFont() },
        { ";1kaDUnsrd", a => { ((MainForm)a[0]).ShowConfiguration((MainForm2)a[1]); return null; } },
        { "TE;!gUnsrd", a => { ((MainForm)a[0]).NewConfiguration(); return null; } },
        { "B*+s.Unsrd", a => { ((MainForm)a[0]).ConnectRadio(ConnectionMode.Read); return null; } },
        { ")@`RAUnsrd", a => { ((MainForm)a[0]).ConnectRadio(ConnectionMode.Write); return null; } },
        { "CCI)<Unsrd", a => { ((MainForm)a[0]).LoadXml(); return null; } },
        { "TFRisUnsrd", a => { ((MainForm)a[0]).UploadFile(true); return null; } },
        { "W<oH\"Unsrd", a => { ((MainForm)a[0]).UploadFile(false); return null; } },
        { "NMr_PUnsrd", a => { ((MainForm)a[0]).Close(); return null; } },
    };

    public static ScriptEngine GetEngine()
    {
        return engine;
    }

    /// <summary>
    /// Returns the same single instance as GetEngine.
    /// </summary>
    public static object GetContext()
    {
        return engine;
    }

    public void Execute(object context, string key, object[] args)
    {
        Evaluate(context, key, args);
    }

    public object Evaluate(object context, string key, object[] args)
    {
        Func<object[], object> body;
        // An unknown key calls nothing and returns null; the context argument is not read.
        return bodies.TryGetValue(key, out body) ? body(args) : null;
    }
}
