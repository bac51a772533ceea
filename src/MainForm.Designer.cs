using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    private int formState = 0;
    private IContainer components;
    private MenuStrip menuStrip;
    private ToolStrip toolStrip;
    private StatusStrip statusStrip;
    private Panel contentPanel;
    private ToolStripMenuItem menuItem1;
    private ToolStripMenuItem menuItem2;
    private ToolStripMenuItem menuItem3;
    private ToolStripMenuItem menuItem4;
    private ToolStripMenuItem menuItem5;
    private ToolStripSeparator separator1;
    private ToolStripMenuItem menuItem6;
    private ToolStripMenuItem menuItem7;
    private ToolStripMenuItem menuItem8;
    private ToolStripMenuItem menuItem9;
    private ToolStripButton toolButton1;
    private ToolStripButton toolButton2;
    private ToolStripButton toolButton3;
    private ToolStripButton toolButton4;
    private ToolStripButton toolButton5;
    private ToolStripSeparator separator2;
    private ToolStripMenuItem menuItem10;
    private ToolStripMenuItem menuItem11;
    private ToolStripMenuItem menuItem12;
    private ToolStripMenuItem menuItem13;
    private ToolStripMenuItem menuItem14;
    private ToolStripSeparator separator3;
    private ToolStripMenuItem menuItem15;
    private ToolStripSeparator separator4;
    private ToolStripMenuItem menuItem16;
    private ToolStripMenuItem menuItem17;
    private ToolStripStatusLabel statusLabel1;
    private ToolStripStatusLabel statusLabel2;
    private ToolStripMenuItem menuItem18;
    private ToolStripMenuItem menuItem19;
    private ToolStripMenuItem menuItem20;
    private ToolStripMenuItem menuItem21;
    private ToolStripStatusLabel statusLabel3;
    private ToolStripButton toolButton6;
    private ToolStripMenuItem menuItem22;
    private ToolStripMenuItem menuItem23;
    private ToolStripMenuItem menuItem24;
    private ToolStripMenuItem menuItem25;
    private ToolStripMenuItem menuItem26;
    private ToolStripMenuItem menuItem27;
    private ToolStripMenuItem menuItem28;
    private ToolStripMenuItem menuItem29;
    private ToolStripMenuItem menuItem30;
    private ToolStripMenuItem menuItem31;
    private ToolStripMenuItem menuItem32;
    private ToolStripMenuItem menuItem33;

    public MainForm()
    {
        InitializeComponent();
    }

    private void Run(string key, params object[] args)
    {
        ScriptEngine.GetEngine().Execute(ScriptEngine.GetContext(), key, args);
    }

    private void OnEvent1(object sender, EventArgs e)
    {
        Run("TE;!gUnsrd", this, sender, e);
    }

    private void OnClosed(object sender, FormClosedEventArgs e)
    {
        Run("CZ_LlUnsrd", this, sender, e);
    }

    private Font GetFont()
    {
        return (Font)ScriptEngine.GetEngine().Evaluate(ScriptEngine.GetContext(), "(8dt,Unsrd", new object[] { this });
    }

    private void Procedure1()
    {
        Run(".,^u#Unsrd", this);
    }

    private void Procedure2()
    {
        Run(">4&2bUnsrd", this);
    }

    private void Procedure3()
    {
        Run("+6]T\"Unsrd", this);
    }

    private void OnEvent2(object sender, EventArgs e)
    {
        Run("B*+s.Unsrd", this, sender, e);
    }

    private void OnEvent3(object sender, EventArgs e)
    {
        Run(")@`RAUnsrd", this, sender, e);
    }

    private void OnEvent4(object sender, EventArgs e)
    {
        Run("CCI)<Unsrd", this, sender, e);
    }

    private void OnEvent5(object sender, EventArgs e)
    {
        Run("TFRisUnsrd", this, sender, e);
    }

    private void OnEvent6(object sender, EventArgs e)
    {
        Run("W<oH\"Unsrd", this, sender, e);
    }

    private void OnEvent7(object sender, EventArgs e)
    {
        Run("NMr_PUnsrd", this, sender, e);
    }

    private void OnEvent8(object sender, EventArgs e)
    {
        Run(")7HE?Unsrd", this, sender, e);
    }

    private void OnEvent9(object sender, EventArgs e)
    {
        Run("o=UruUnsrd", this, sender, e);
    }

    private void OnEvent10(object sender, EventArgs e)
    {
        Run("08HF&Unsrd", this, sender, e);
    }

    private void OnEvent11(object sender, EventArgs e)
    {
        Run("ab$CfUnsrd", this, sender, e);
    }

    private void OnEvent12(object sender, EventArgs e)
    {
        Run("M3\"O3Unsrd", this, sender, e);
    }

    private void OnEvent13(object sender, EventArgs e)
    {
        Run("d>k*%Unsrd", this, sender, e);
    }

    private void Procedure4()
    {
        Run("Rdd2PUnsrd", this);
    }

    private void Procedure5(bool value)
    {
        Run("YICC,Unsrd", this, value);
    }

    private void OnEvent14(object sender, EventArgs e)
    {
        Run("\\VR,\\Unsrd", this, sender, e);
    }

    private void OnEvent15(object sender, EventArgs e)
    {
        Run(">_o8TUnsrd", this, sender, e);
    }

    private void Procedure6()
    {
        Run("l2RWYUnsrd", this);
    }

    private void Procedure7()
    {
        Run("o_>;]Unsrd", this);
    }

    private void OnEvent16(object sender, EventArgs e)
    {
        Run("SWTeIUnsrd", this, sender, e);
    }

    private void OnEvent17(object sender, EventArgs e)
    {
        Run("VO=<ZUnsrd", this, sender, e);
    }

    private void OnEvent18(object sender, EventArgs e)
    {
        Run(":7A&XUnsrd", this, sender, e);
    }

    private void OnEvent19(object sender, EventArgs e)
    {
        Run("f]T-0Unsrd", this, sender, e);
    }

    private void OnEvent20(object sender, EventArgs e)
    {
        Run("-+0VJUnsrd", this, sender, e);
    }

    private void OnEvent21(object sender, EventArgs e)
    {
        Run(";7<@\"Unsrd", this, sender, e);
    }

    private void OnEvent22(object sender, EventArgs e)
    {
        Run("^qQ\\DUnsrd", this, sender, e);
    }

    private void OnEvent23(object sender, EventArgs e)
    {
        Run("Aq?hWUnsrd", this, sender, e);
    }

    private void OnEvent24(object sender, EventArgs e)
    {
        Run("\"c]CWUnsrd", this, sender, e);
    }

    private void OnEvent25(object sender, EventArgs e)
    {
        Run("'p#5iUnsrd", this, sender, e);
    }

    private void OnEvent26(object sender, EventArgs e)
    {
        Run("?&ke[Unsrd", this, sender, e);
    }

    private void OnEvent27(object sender, EventArgs e)
    {
        Run("m>.X;Unsrd", this, sender, e);
    }

    private void OnEvent28(object sender, EventArgs e)
    {
        Run("ablsnUnsrd", this, sender, e);
    }

    private void Procedure8(object value)
    {
        Run("p:@-!Unsrd", this, value);
    }

    private void OnEvent29(object sender, EventArgs e)
    {
        Run("-'P4(Unsrd", this, sender, e);
    }

    private void OnEvent30(object sender, EventArgs e)
    {
        Run("Cmh/uUnsrd", this, sender, e);
    }

    private void Procedure9(MainForm2 form)
    {
        Run(";1kaDUnsrd", this, form);
    }

    private void OnEvent31(object sender, EventArgs e)
    {
        Run("YiM[ZUnsrd", this, sender, e);
    }

    protected override void Dispose(bool disposing)
    {
        Run("R'<HcUnsrd", this, disposing);
    }

    private void Procedure10()
    {
        Run("A^dNSUnsrd", this);
    }

    private void InitializeComponent()
    {
        Run("UuA2KUnsrd", this);
    }

    private sealed class FormContext
    {
        public MainForm Owner;
        public MainForm2 Item;
    }
}
