using System;
using System.Windows.Forms;

/// <summary>
/// Edits one entry of a five-tone decoder, a ChannelOptions2: its number (GetRetries), its signed
/// word (GetPriority) and its key text (GetLabel), in a box headed by the entry's place. Edits
/// reach the entry only through WriteEntry. A change of the number tells the subscribers whether it is
/// 1, the value that lets the next entry be used.
/// </summary>
public sealed class SelectorPanel : UserControl
{
    public delegate void SlotChangedHandler(bool enablesNext);

    private ChannelOptions2 entry;
    private SlotChangedHandler slotChanged;
    private GroupBox box;
    private TableLayoutPanel layout;
    private NumericUpDown numberBox;
    private NumericUpDown wordBox;
    private TextBox keysBox;

    public SelectorPanel()
    {
        box = new GroupBox();
        layout = new TableLayoutPanel();
        numberBox = new NumericUpDown();
        wordBox = new NumericUpDown();
        keysBox = new TextBox();
        numberBox.Minimum = byte.MinValue;
        numberBox.Maximum = byte.MaxValue;
        numberBox.Name = "numberBox";
        numberBox.ValueChanged += OnNumberChanged;
        wordBox.Minimum = short.MinValue;
        wordBox.Maximum = short.MaxValue;
        wordBox.Name = "wordBox";
        keysBox.Name = "keysBox";
        layout.Dock = DockStyle.Fill;
        layout.ColumnCount = 1;
        layout.Controls.Add(numberBox, 0, 0);
        layout.Controls.Add(wordBox, 0, 1);
        layout.Controls.Add(keysBox, 0, 2);
        box.Dock = DockStyle.Fill;
        box.Controls.Add(layout);
        Controls.Add(box);
    }

    /// <summary>Whether the entry can be edited.</summary>
    public void SetEditable(bool value)
    {
        Enabled = value;
    }

    /// <summary>The entry's place among the decoder's entries, from 0; the box shows it from 1.</summary>
    public void SetSlotIndex(int slot)
    {
        box.Text = (slot + 1).ToString();
    }

    /// <summary>Binds the entry and shows its values; null leaves the boxes as they are.</summary>
    public void BindEntry(ChannelOptions2 value)
    {
        entry = value;
        if (entry != null)
        {
            numberBox.Value = entry.GetRetries();
            wordBox.Value = entry.GetPriority();
            keysBox.Text = entry.GetLabel();
        }
    }

    public void AddSlotChangedHandler(SlotChangedHandler handler)
    {
        slotChanged += handler;
    }

    /// <summary>
    /// Writes the boxes back to the bound entry. The key text is stored as KeyCodeMap reads it,
    /// cut to its first 16 keys.
    /// </summary>
    public void WriteEntry()
    {
        if (entry != null)
        {
            int count = 0;
            entry.SetRetries((int)numberBox.Value);
            entry.SetPriority((short)wordBox.Value);
            entry.SetLabel(KeyCodeMap.ParseKeyStringLimited(keysBox.Text, ref count));
        }
    }

    private void OnNumberChanged(object sender, EventArgs e)
    {
        if (slotChanged != null)
        {
            slotChanged(numberBox.Value == 1);
        }
    }
}
