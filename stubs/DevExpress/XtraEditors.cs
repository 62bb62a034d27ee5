// Stand-in for the DevExpress editors that ItemForm uses (PanelControl, SimpleButton, TextEdit,
// MemoEdit, LabelControl). DevExpress is not served by any registry here, so these are built on
// the Windows Forms controls, with the members the designer code sets, and apply the colours,
// fonts and the panel's gradient they are given.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
    }

    /// <summary>Colours and font of a control, applied to it as they are set.</summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        private Color backColor2 = Color.Empty;
        private LinearGradientMode gradientMode = LinearGradientMode.Horizontal;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public Color BackColor
        {
            get { return owner.BackColor; }
            set { owner.BackColor = value; owner.Invalidate(); }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; owner.Invalidate(); }
        }

        public LinearGradientMode GradientMode
        {
            get { return gradientMode; }
            set { gradientMode = value; owner.Invalidate(); }
        }

        public Font Font
        {
            get { return owner.Font; }
            set { owner.Font = value; }
        }

        public Color ForeColor
        {
            get { return owner.ForeColor; }
            set { owner.ForeColor = value; }
        }
    }

    public class LookAndFeelSettings
    {
        public bool UseDefaultLookAndFeel { get; set; }
        public bool UseWindowsXPTheme { get; set; }
    }

    /// <summary>Settings object of an editor; the designer only brackets it with BeginInit/EndInit.</summary>
    public class EditorProperties : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Panel that fills its background with a gradient from BackColor to BackColor2.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance = new AppearanceObject(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public AppearanceObject Appearance { get; }
        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Appearance.BackColor2.IsEmpty || ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Appearance.BackColor, Appearance.BackColor2, Appearance.GradientMode))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
            BackColor = SystemColors.Control;
            UseVisualStyleBackColor = true;
        }

        public AppearanceObject Appearance { get; }
    }

    public class TextEdit : TextBox
    {
        public EditorProperties Properties { get; } = new EditorProperties();
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; }
    }
}
