// Stand-in for the DevComponents DotNetBar control suite (see Markup.cs): style enumerations and
// the styles that controls hold.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eBackgroundImagePosition { Stretch, Center, Tile }
    public enum eBorderType { None, SingleLine, Etched, RaisedInner }
    public enum eButtonColor { Flat, Blue, BlueWithBackground, Orange, OrangeWithBackground, Office2007WithBackground }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eButtonTextAlignment { Center, Left }
    public enum eColorSchemePart { None, Border, ItemText, ItemPressedBorder, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCornerType { Square, Rounded }
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Office2010, Office2013, OfficeMobile2014, Windows7 }
    public enum eImagePosition { Left, Right }
    public enum eItemAlignment { Near, Far }
    public enum eOrientation { Horizontal, Vertical }
    public enum eShortcut { None, F2 }
    public enum eStyle { Office2007Black }
    public enum eStyleBorderType { None, Solid }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eTooltipColor { Lemon }

    /// <summary>
    /// A colour with alpha and an optional colour-scheme part.
    /// </summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public int Alpha { get; set; } = 255;
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>
    /// Look of a panel or of an expandable panel's title (held, not drawn).
    /// </summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
        public Image BackgroundImage { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public eBorderType Border { get; set; }
        public int BorderWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public bool WordWrap { get; set; }
    }

    /// <summary>
    /// Background look of a label, an item panel or a group panel (held, not drawn).
    /// </summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }
}
