// Stand-in for the DevComponents DotNetBar control suite (see Markup.cs): the renderer and its
// named button colour tables.
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevComponents.DotNetBar.Rendering
{
    /// <summary>
    /// A two-colour gradient.
    /// </summary>
    public class LinearGradientColorTable
    {
        public Color Start { get; set; }
        public Color End { get; set; }
    }

    /// <summary>
    /// Button colours for one state.
    /// </summary>
    public class Office2007ButtonItemStateColorTable
    {
        public LinearGradientColorTable OuterBorder { get; } = new LinearGradientColorTable();
        public LinearGradientColorTable TopBackground { get; } = new LinearGradientColorTable();
        public LinearGradientColorTable BottomBackground { get; } = new LinearGradientColorTable();
        public LinearGradientColorTable BottomBackgroundHighlight { get; } = new LinearGradientColorTable();
        public Color Text { get; set; }
    }

    /// <summary>
    /// A named set of button colours that buttons pick by CustomColorName.
    /// </summary>
    public class Office2007ButtonItemColorTable
    {
        public string Name { get; set; }
        public Office2007ButtonItemStateColorTable Default { get; set; }
        public Office2007ButtonItemStateColorTable MouseOver { get; set; }
        public Office2007ButtonItemStateColorTable Pressed { get; set; }
        public Office2007ButtonItemStateColorTable Disabled { get; set; }
    }

    public class Office2007ColorTable
    {
        public Collection<Office2007ButtonItemColorTable> ButtonItemColors { get; } = new Collection<Office2007ButtonItemColorTable>();
    }

    public class BaseRenderer
    {
    }

    public class Office2007Renderer : BaseRenderer
    {
        public Office2007ColorTable ColorTable { get; } = new Office2007ColorTable();
    }

    /// <summary>
    /// The renderer every control uses.
    /// </summary>
    public static class GlobalManager
    {
        public static BaseRenderer Renderer { get; set; } = new Office2007Renderer();
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>
    /// Base colours of the Metro style.
    /// </summary>
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; set; }
        public Color BaseColor { get; set; }
    }
}
