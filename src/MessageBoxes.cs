/*
 * Shows message boxes from any thread. The short overloads supply an OK button and an information
 * icon, and the full method moves onto the owner's UI thread before showing the box.
 */
using System.Windows.Forms;

internal static class MessageBoxes
{
	private delegate DialogResult MessageBoxInvoker(Form owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

	public static DialogResult ShowMessage(Form owner, string text)
	{
		return MessageBoxes.ShowMessageWithOptions(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	public static DialogResult ShowMessageWithTitle(Form owner, string text, string caption)
	{
		return MessageBoxes.ShowMessageWithOptions(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	public static DialogResult ShowMessageWithButtons(Form owner, string text, string caption, MessageBoxButtons buttons)
	{
		return MessageBoxes.ShowMessageWithOptions(owner, text, caption, buttons, MessageBoxIcon.Asterisk);
	}

	public static DialogResult ShowMessageWithOptions(Form owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
	{
		Form form;
		// A null owner falls back to the active form, which may itself be null; the catch then
		// shows a desktop-level box instead.
		if (owner == null)
		{
			form = Form.ActiveForm;
		}
		else
		{
			form = owner;
		}
		try
		{
			if (form.InvokeRequired)
			{
				MessageBoxes.MessageBoxInvoker invoker = new MessageBoxes.MessageBoxInvoker(MessageBoxes.ShowMessageWithOptions);
				// Re-enters this method on the UI thread with the same arguments and returns that
				// call's result.
				return (DialogResult)form.Invoke(invoker, new object[]
				{
					form,
					text,
					caption,
					buttons,
					icon
				});
			}
			if (form.IsHandleCreated)
			{
				if (caption == null)
				{
					caption = string.Empty;
				}
				return MessageBox.Show((IWin32Window)form, text, caption, buttons, icon);
			}
			// If the window has no handle yet, nothing is shown and Ignore is returned.
			return DialogResult.Ignore;
		}
		catch
		{
			if (caption == null)
			{
				caption = string.Empty;
			}
			return MessageBox.Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
		}
	}
}
