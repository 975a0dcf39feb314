// Stand-in for the DevComponents DotNetBar control suite (see Markup.cs): text boxes, check boxes,
// combo boxes, list views, group panels and number inputs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A text box.
    /// </summary>
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public string WatermarkText { get; set; }
        public bool PreventEnterBeep { get; set; }
    }

    /// <summary>
    /// A check box whose Text is DotNetBar markup.
    /// </summary>
    public class CheckBoxX : CheckBox
    {
        private readonly MarkupText _markup = new MarkupText();

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }

        [Browsable(true)]
        public override string Text
        {
            get { return _markup.Get(base.Text); }
            set { base.Text = _markup.Set(value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            _markup.Paint(() => base.OnPaint(e));
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }
    }

    /// <summary>
    /// A combo box; it draws its items itself, whatever DrawMode the designer asks for.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public bool WatermarkEnabled { get; set; }

        public new DrawMode DrawMode { get; set; }

        private readonly HiddenPlace _hiddenPlace = new HiddenPlace();

        protected override void SetVisibleCore(bool value)
        {
            _hiddenPlace.Update(this, value);
            base.SetVisibleCore(value);
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            _hiddenPlace.Scale(factor);
        }
    }

    /// <summary>
    /// A list view.
    /// </summary>
    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }
    }

    /// <summary>
    /// A titled group of controls.
    /// </summary>
    public class GroupPanel : GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool DrawTitleBox { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }
}

namespace DevComponents.Editors
{
    /// <summary>
    /// An item of a ComboBoxEx.
    /// </summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Settings of an input control's extra button (held only).
    /// </summary>
    public class InputButtonSettings
    {
        public bool Checked { get; set; }
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>
    /// An integer input with up and down buttons; Value stays within MinValue and MaxValue.
    /// </summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
            base.Value = 0;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool AutoOffFreeTextEntry { get; set; }
        public bool FreeTextEntryMode { get; set; }
        public bool ShowUpDown { get; set; }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        /// <summary>
        /// Mono leaves ChangingText set when the text shown does not change, and then takes the
        /// user's next edit for its own: Value would not give what the box shows.
        /// </summary>
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }

    /// <summary>
    /// A decimal number input with up and down buttons; Value stays within MinValue and MaxValue.
    /// </summary>
    public class DoubleInput : NumericUpDown
    {
        public DoubleInput()
        {
            DecimalPlaces = 2;
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool ShowUpDown { get; set; }

        public double MinValue
        {
            get { return (double)Minimum; }
            set { Minimum = (decimal)value; }
        }

        public double MaxValue
        {
            get { return (double)Maximum; }
            set { Maximum = (decimal)value; }
        }

        public new double Increment
        {
            get { return (double)base.Increment; }
            set { base.Increment = (decimal)value; }
        }

        /// <summary>
        /// Mono leaves ChangingText set when the text shown does not change, and then takes the
        /// user's next edit for its own: Value would not give what the box shows.
        /// </summary>
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); }
        }
    }
}
