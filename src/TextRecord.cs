/// <summary>
/// Pairs a fixed integer id with changeable text; the length helper reports 0 for null or empty
/// text, and 255 is given as the maximum length.
/// </summary>
public sealed class TextRecord
{
	public TextRecord(int id)
	{
		this.id = id;
	}

	public int ID
	{
		get
		{
			return this.id;
		}
	}

	internal static int GetMaxLength()
	{
		return 255;
	}

	internal int GetTextLength()
	{
		if (string.IsNullOrEmpty(this.Text))
		{
			return 0;
		}
		return this.text.Length;
	}

	public string Text
	{
		get
		{
			return this.text;
		}
		set
		{
			this.text = value;
		}
	}

	private int id;

	private string text;
}
