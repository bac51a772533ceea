/*
 * Provides a Log call that is compiled away, arguments included, outside DEBUG builds.
 */
#region USING

using System.Windows.Forms;

#endregion
internal sealed class DebugHelper {
	[System.Diagnostics.Conditional("DEBUG")]
	public static void Log(string value) {
	}
}
