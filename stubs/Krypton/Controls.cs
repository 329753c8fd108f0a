// Stand-in for ComponentFactory.Krypton.Toolkit (not served by any registry here): each control is
// the matching WinForms control with only the members that the program uses, drawn plainly.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>The Values of a control: its text, heading and description.</summary>
    public sealed class ContentValues
    {
        private readonly Control _owner;
        private string _description = "";

        internal ContentValues(Control owner)
        {
            _owner = owner;
        }

        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }

        public string Heading
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; _owner.Invalidate(); }
        }
    }

    public class KryptonForm : Form
    {
        private string _textExtra = "";

        /// <summary>Extra caption text; the plain title bar shows only Text.</summary>
        public string TextExtra
        {
            get { return _textExtra; }
            set { _textExtra = value ?? ""; }
        }
    }

    public class KryptonLabel : Label
    {
        private LabelStyle _labelStyle;

        public KryptonLabel()
        {
            AutoSize = true;
            Values = new ContentValues(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentValues Values { get; }

        public LabelStyle LabelStyle
        {
            get { return _labelStyle; }
            set
            {
                _labelStyle = value;
                Font = new Font(Font, value == LabelStyle.ItalicControl ? FontStyle.Italic : FontStyle.Regular);
            }
        }
    }

    public class KryptonWrapLabel : Label
    {
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentValues Values { get; }

        public ButtonStyle ButtonStyle { get; set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            AutoSize = true;
            Values = new ContentValues(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentValues Values { get; }

        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonTextBox : TextBox
    {
    }

    public class KryptonDateTimePicker : DateTimePicker
    {
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class KryptonDataGridView : DataGridView
    {
    }

    /// <summary>A group box whose child controls go into its Panel.</summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            Values = new ContentValues(this);
            StateCommon = new PaletteGroupBoxState();
        }

        public KryptonPanel Panel { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentValues Values { get; }

        public PaletteGroupBoxState StateCommon { get; }

        public double CaptionOverlap { get; set; }

        public PaletteBorderStyle GroupBorderStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public sealed class PaletteGroupBoxState
    {
        public PaletteBorder Border { get; } = new PaletteBorder();
    }

    public sealed class PaletteBorder
    {
        public Color Color1 { get; set; }

        public PaletteDrawBorders DrawBorders { get; set; }
    }

    /// <summary>One of the two panels of a KryptonSplitContainer; it fills the WinForms splitter panel.</summary>
    public class KryptonSplitterPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class KryptonSplitContainer : SplitContainer, ISupportInitialize
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonSplitterPanel { Dock = DockStyle.Fill };
            Panel2 = new KryptonSplitterPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new KryptonSplitterPanel Panel1 { get; }

        public new KryptonSplitterPanel Panel2 { get; }

        public SeparatorStyle SeparatorStyle { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A header bar: the heading on the left, the description after it, button specs on the right.</summary>
    public class KryptonHeader : Label
    {
        public KryptonHeader()
        {
            Values = new ContentValues(this);
            ButtonSpecs = new ButtonSpecCollection(this);
            TextAlign = ContentAlignment.MiddleLeft;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentValues Values { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ButtonSpecCollection ButtonSpecs { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = (int)e.Graphics.MeasureString(Text, Font).Width + 8;
            TextRenderer.DrawText(e.Graphics, Values.Description, Font,
                new Rectangle(x, 0, Math.Max(0, Width - x), Height), ForeColor, TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A button shown at the right of a KryptonHeader.</summary>
    public class ButtonSpecAny : Component
    {
        internal readonly Button Button = new Button { Dock = DockStyle.Right, AutoSize = true };
        private bool _visible = true;

        public ButtonSpecAny()
        {
            Button.Click += (sender, e) => Click?.Invoke(this, e);
        }

        public string Text
        {
            get { return Button.Text; }
            set { Button.Text = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Button.Visible = value; }
        }

        public event EventHandler Click;
    }

    public sealed class ButtonSpecCollection
    {
        private readonly Control _owner;

        internal ButtonSpecCollection(Control owner)
        {
            _owner = owner;
        }

        public void Add(ButtonSpecAny spec)
        {
            _owner.Controls.Add(spec.Button);
        }
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }
}
