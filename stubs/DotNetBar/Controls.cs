// Stand-in for the DevComponents DotNetBar control suite (see Markup.cs): forms, labels, buttons,
// panels, expandable panels, tooltips and message boxes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A form in the Office 2007 look: here a plain form.
    /// </summary>
    public class Office2007Form : Form
    {
    }

    /// <summary>
    /// Holds the application colour style.
    /// </summary>
    public class StyleManager : Component
    {
        public StyleManager()
        {
        }

        public StyleManager(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public Color ManagerColorTint { get; set; }
        /// <summary>
        /// ManagerStyle, ManagerColorTint and MetroColorParameters are only held here, so setting
        /// them restyles nothing, unlike DotNetBar's StyleManager, which applies the colour style
        /// to the application's controls.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    /// <summary>
    /// A label whose Text is DotNetBar markup, shown as plain lines.
    /// </summary>
    public class LabelX : Label
    {
        private readonly MarkupText _markup = new MarkupText();

        public LabelX()
        {
            BackColor = Color.Transparent;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Color SingleLineColor { get; set; }

        public bool WordWrap { get; set; }

        [Browsable(true)]
        public override string Text
        {
            get { return _markup.Get(base.Text); }
            set { base.Text = _markup.Set(value); }
        }

        /// <summary>
        /// Mono's Label draws no line that does not fit whole; a line taller than the label is
        /// drawn clipped instead.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (TextRenderer.MeasureText(base.Text, Font).Height <= ClientSize.Height)
            {
                _markup.Paint(() => base.OnPaint(e));
                return;
            }
            StringAlignment h = TextAlignment, v = TextLineAlignment;
            TextFormatFlags flags = (h == StringAlignment.Near ? TextFormatFlags.Left : h == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter)
                | (v == StringAlignment.Near ? TextFormatFlags.Top : v == StringAlignment.Far ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(e.Graphics, base.Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }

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

        public StringAlignment TextAlignment
        {
            get { return Horizontal(TextAlign); }
            set { TextAlign = Combine(value, Vertical(TextAlign)); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return Vertical(TextAlign); }
            set { TextAlign = Combine(Horizontal(TextAlign), value); }
        }

        private static StringAlignment Horizontal(ContentAlignment a)
        {
            string name = a.ToString();
            return name.EndsWith("Left") ? StringAlignment.Near : name.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
        }

        private static StringAlignment Vertical(ContentAlignment a)
        {
            string name = a.ToString();
            return name.StartsWith("Top") ? StringAlignment.Near : name.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;
        }

        private static ContentAlignment Combine(StringAlignment horizontal, StringAlignment vertical)
        {
            string v = vertical == StringAlignment.Near ? "Top" : vertical == StringAlignment.Far ? "Bottom" : "Middle";
            string h = horizontal == StringAlignment.Near ? "Left" : horizontal == StringAlignment.Far ? "Right" : "Center";
            return (ContentAlignment)Enum.Parse(typeof(ContentAlignment), v + h);
        }
    }

    /// <summary>
    /// A push button whose Text is DotNetBar markup.
    /// </summary>
    public class ButtonX : Button
    {
        private readonly MarkupText _markup = new MarkupText();

        public eButtonColor ColorTable { get; set; }
        public string CustomColorName { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public bool FocusOnLeftMouseButtonDown { get; set; }
        public Size ImageFixedSize { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eButtonTextAlignment TextAlignment { get; set; }
        /// <summary>
        /// Tooltip and Shortcut are only held and never acted on, unlike DotNetBar's ButtonX, which
        /// shows the tooltip text when the mouse rests on the button and clicks it on the shortcut
        /// key.
        /// </summary>
        public string Tooltip { get; set; }
        public eShortcut Shortcut { get; set; }

        [Browsable(true)]
        public override string Text
        {
            get { return _markup.Get(base.Text); }
            set { base.Text = _markup.Set(value); }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set
            {
                _textColor = value;
                ForeColor = value;
            }
        }

        private Color _textColor = Color.Empty;
        private bool _mouseOver, _pressed;

        /// <summary>
        /// The face comes from the colour table named by CustomColorName, in the state the button
        /// is in; without one it is the ColorTable's hue, dark under a light caption and light
        /// under a dark one. TextColor, when set, wins over the table's text colour.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Office2007ButtonItemStateColorTable table = StateColors();
            Color text = !_textColor.IsEmpty || table == null ? ForeColor : table.Text;
            Color top, bottom, border;
            if (table != null)
            {
                top = table.TopBackground.Start;
                bottom = table.BottomBackground.End;
                border = table.OuterBorder.Start;
            }
            else
            {
                Color hue = ColorTable == eButtonColor.Blue || ColorTable == eButtonColor.BlueWithBackground ? Color.FromArgb(0, 114, 198)
                    : ColorTable == eButtonColor.Orange || ColorTable == eButtonColor.OrangeWithBackground ? Color.DarkOrange : Color.Gray;
                bool dark = text.GetBrightness() > 0.5f;
                top = dark ? hue : ControlPaint.LightLight(hue);
                bottom = dark ? ControlPaint.Dark(hue) : ControlPaint.Light(hue);
                border = ControlPaint.Dark(hue);
                text = Enabled ? text : SystemColors.GrayText;
            }
            if (_pressed && table == null)
            {
                Color swap = top;
                top = bottom;
                bottom = swap;
            }
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            using (var brush = new LinearGradientBrush(r, top, bottom, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, r);
            }
            using (var pen = new Pen(border))
            {
                e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
            r.Inflate(-3, -3);
            if (Image != null)
            {
                Size size = ImageFixedSize.IsEmpty ? Image.Size : ImageFixedSize;
                int x = ImagePosition == eImagePosition.Right ? r.Right - size.Width : r.X;
                e.Graphics.DrawImage(Image, x, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height);
                r.Width -= size.Width + 2;
                r.X += ImagePosition == eImagePosition.Right ? 0 : size.Width + 2;
            }
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter
                | (TextAlignment == eButtonTextAlignment.Left ? TextFormatFlags.Left : TextFormatFlags.HorizontalCenter);
            TextRenderer.DrawText(e.Graphics, base.Text, Font, r, text, flags);
        }

        private Office2007ButtonItemStateColorTable StateColors()
        {
            var renderer = GlobalManager.Renderer as Office2007Renderer;
            if (renderer == null || string.IsNullOrEmpty(CustomColorName))
            {
                return null;
            }
            foreach (Office2007ButtonItemColorTable colors in renderer.ColorTable.ButtonItemColors)
            {
                if (colors.Name == CustomColorName)
                {
                    return !Enabled ? colors.Disabled : _pressed ? colors.Pressed : _mouseOver ? colors.MouseOver : colors.Default;
                }
            }
            return null;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _mouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _mouseOver = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _pressed = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }
    }

    /// <summary>
    /// A panel drawn with its Style: gradient, border, background image and markup text.
    /// </summary>
    public class PanelEx : Panel
    {
        private string _markup = "";

        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public ItemStyle Style { get; } = new ItemStyle();
        /// <summary>
        /// StyleMouseDown and StyleMouseOver are only held and never painted; only Style is drawn.
        /// DotNetBar's PanelEx switches to them while the mouse is pressed on or over the panel.
        /// </summary>
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool MarkupUsesStyleAlignment { get; set; }

        [Browsable(true)]
        public override string Text
        {
            get { return _markup; }
            set
            {
                _markup = value ?? "";
                Invalidate();
            }
        }

        /// <summary>Raises Click as a mouse click would.</summary>
        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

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

        protected virtual Rectangle TextBounds
        {
            get { return ClientRectangle; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            PaintStyle(e.Graphics, ClientRectangle, Style, BackColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintText(e.Graphics, TextBounds, Markup.ToPlainText(_markup), Style, ForeColor);
        }

        internal void PaintStyle(Graphics g, Rectangle bounds, ItemStyle style, Color fallback)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            Color c1 = style.BackColor1.Color.IsEmpty ? fallback : style.BackColor1.Color;
            Color c2 = style.BackColor2.Color.IsEmpty ? c1 : style.BackColor2.Color;
            for (Control parent = Parent; c1.A == 0 && parent != null; parent = parent.Parent)
            {
                var panel = parent as PanelEx;
                c1 = panel != null && !panel.Style.BackColor1.Color.IsEmpty ? panel.Style.BackColor1.Color : parent.BackColor;
                c2 = style.BackColor2.Color.IsEmpty || style.BackColor2.Color.A == 0 ? c1 : c2;
            }
            using (var brush = new LinearGradientBrush(bounds, c1, c2, style.GradientAngle))
            {
                g.FillRectangle(brush, bounds);
            }
            Image image = style.BackgroundImage;
            if (image != null)
            {
                if (style.BackgroundImagePosition == eBackgroundImagePosition.Center)
                {
                    g.DrawImage(image, bounds.X + (bounds.Width - image.Width) / 2, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                }
                else if (style.BackgroundImagePosition == eBackgroundImagePosition.Tile)
                {
                    using (var brush = new TextureBrush(image))
                    {
                        g.FillRectangle(brush, bounds);
                    }
                }
                else
                {
                    g.DrawImage(image, bounds);
                }
            }
            if (style.Border != eBorderType.None && !style.BorderColor.Color.IsEmpty)
            {
                using (var pen = new Pen(style.BorderColor.Color, Math.Max(1, style.BorderWidth)))
                {
                    pen.Alignment = PenAlignment.Inset;
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }
        }

        internal static void PaintText(Graphics g, Rectangle bounds, string text, ItemStyle style, Color fallback)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter;
            flags |= style.Alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                : style.Alignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            Color color = style.ForeColor.Color.IsEmpty ? fallback : style.ForeColor.Color;
            TextRenderer.DrawText(g, text, Control.DefaultFont, bounds, color, flags);
        }
    }

    /// <summary>
    /// Mono leaves a hidden anchored control where it was when its parent is resized; a control
    /// shown again keeps the gap to its parent's right and bottom edges that it had when it was
    /// hidden, as under Windows Forms.
    /// </summary>
    internal sealed class HiddenPlace
    {
        private Size? _hiddenGap;

        public void Update(Control control, bool visible)
        {
            Control parent = control.Parent;
            if (!visible && parent != null)
            {
                _hiddenGap = new Size(parent.ClientSize.Width - control.Right, parent.ClientSize.Height - control.Bottom);
            }
            else if (visible && _hiddenGap.HasValue && parent != null && control.Dock == DockStyle.None)
            {
                Rectangle b = control.Bounds;
                int right = parent.ClientSize.Width - _hiddenGap.Value.Width, bottom = parent.ClientSize.Height - _hiddenGap.Value.Height;
                if ((control.Anchor & AnchorStyles.Right) != 0)
                {
                    if ((control.Anchor & AnchorStyles.Left) != 0) b.Width = right - b.X; else b.X = right - b.Width;
                }
                if ((control.Anchor & AnchorStyles.Bottom) != 0)
                {
                    if ((control.Anchor & AnchorStyles.Top) != 0) b.Height = bottom - b.Y; else b.Y = bottom - b.Height;
                }
                _hiddenGap = null;
                control.Bounds = b;
            }
        }

        /// <summary>The gap kept scales with the rest of the form.</summary>
        public void Scale(SizeF factor)
        {
            if (_hiddenGap.HasValue)
            {
                _hiddenGap = new Size((int)(_hiddenGap.Value.Width * factor.Width), (int)(_hiddenGap.Value.Height * factor.Height));
            }
        }
    }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    /// <summary>
    /// Tells the new expanded state; setting Cancel in ExpandedChanging keeps the old one.
    /// </summary>
    public class ExpandedChangeEventArgs : EventArgs
    {
        public ExpandedChangeEventArgs(bool newExpandedValue)
        {
            NewExpandedValue = newExpandedValue;
        }

        public bool NewExpandedValue { get; private set; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// A panel with a title bar; a click on the title (with ExpandOnTitleClick) expands it to
    /// ExpandedBounds' size or collapses it to the title.
    /// </summary>
    public class ExpandablePanel : PanelEx
    {
        private bool _expanded = true;
        private Rectangle _expandedBounds;
        private string _titleText = "";

        public event ExpandChangeEventHandler ExpandedChanging;
        public event ExpandChangeEventHandler ExpandedChanged;

        public ItemStyle TitleStyle { get; } = new ItemStyle();
        public bool ExpandOnTitleClick { get; set; }
        /// <summary>
        /// HideControlsWhenCollapsed is only held; collapsing here just shrinks the panel to its
        /// title and leaves the child controls visible. DotNetBar's ExpandablePanel hides them when
        /// this is set.
        /// </summary>
        public bool HideControlsWhenCollapsed { get; set; }
        public int TitleHeight { get; set; } = 26;

        public string TitleText
        {
            get { return _titleText; }
            set
            {
                _titleText = value ?? "";
                Invalidate();
            }
        }

        public Rectangle ExpandedBounds
        {
            get { return _expandedBounds; }
            set { _expandedBounds = value; }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (value == _expanded)
                {
                    return;
                }
                var args = new ExpandedChangeEventArgs(value);
                ExpandedChanging?.Invoke(this, args);
                if (args.Cancel)
                {
                    return;
                }
                if (!value)
                {
                    _expandedBounds = new Rectangle(Location, Size);
                }
                _expanded = value;
                if (value)
                {
                    Size = _expandedBounds.Size.IsEmpty ? Size : _expandedBounds.Size;
                    BringToFront();
                }
                else
                {
                    Height = TitleHeight;
                }
                ExpandedChanged?.Invoke(this, new ExpandedChangeEventArgs(value));
            }
        }

        /// <summary>
        /// The size kept for expanding scales with the rest of the form.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            _expandedBounds = new Rectangle((int)(_expandedBounds.X * factor.Width), (int)(_expandedBounds.Y * factor.Height),
                (int)(_expandedBounds.Width * factor.Width), (int)(_expandedBounds.Height * factor.Height));
        }

        protected override Rectangle TextBounds
        {
            get { return new Rectangle(0, TitleHeight, Width, Math.Max(0, Height - TitleHeight)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var title = new Rectangle(0, 0, Width, Math.Min(TitleHeight, Height));
            PaintStyle(e.Graphics, title, TitleStyle, SystemColors.ActiveCaption);
            PaintText(e.Graphics, title, (_expanded ? "\u25B2 " : "\u25BC ") + _titleText, TitleStyle, Color.White);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ExpandOnTitleClick && e.Y < TitleHeight)
            {
                Expanded = !Expanded;
            }
        }
    }

    /// <summary>
    /// A tab of a tab strip (held only).
    /// </summary>
    public class TabItem : Component
    {
        public TabItem()
        {
        }

        public TabItem(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public string Name { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// The text of a tooltip.
    /// </summary>
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo()
        {
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            // bodyImage and footerImage are dropped, unlike DotNetBar's SuperTooltipInfo, which
            // keeps them as BodyImage and FooterImage. color is kept, but SuperTooltip here never
            // uses it.
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            Color = color;
        }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public eTooltipColor Color { get; set; }
    }

    /// <summary>
    /// Tooltips for controls, shown through a Windows Forms ToolTip.
    /// </summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// DefaultTooltipSettings and the timing, size and placement settings below are only held;
        /// the ToolTip shows with its own defaults. DotNetBar's SuperTooltip uses them when it
        /// shows a tooltip.
        /// </summary>
        public SuperTooltipInfo DefaultTooltipSettings { get; set; }
        public int DelayTooltipHideDuration { get; set; }
        public int HoverDelayMultiplier { get; set; }
        public string LicenseKey { get; set; }
        public Size MinimumTooltipSize { get; set; }
        public bool PositionBelowControl { get; set; }
        public int TooltipDuration { get; set; }

        public void SetSuperTooltip(Control control, SuperTooltipInfo info)
        {
            // Header, body and footer become one plain-text tip, joined by newlines with the ends
            // trimmed, and a null info removes the control's tip. DotNetBar's SuperTooltip draws
            // them as separate styled parts with their markup.
            _toolTip.SetToolTip(control, info == null ? null : Markup.ToPlainText(string.Join(Environment.NewLine,
                new[] { info.HeaderText, info.BodyText, info.FooterText }).Trim()));
        }
    }

    /// <summary>
    /// A message box; markup in the text is shown as plain lines.
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(Markup.ToPlainText(text));
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(Markup.ToPlainText(text), caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(Markup.ToPlainText(text), caption, buttons);
        }
    }
}
