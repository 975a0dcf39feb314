// Stand-in for the DevComponents DotNetBar control suite, which no registry here serves.
// Each DotNetBar control is a subclass of the nearest Windows Forms control. Members that only
// style a control keep their value; text markup, expanding panels, item panels, check boxes,
// combo boxes and number inputs work as the program uses them.
using System;
using System.Text.RegularExpressions;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Turns DotNetBar text markup (&lt;b&gt;, &lt;br/&gt;, &lt;div&gt;, &lt;font&gt; ...) into plain text
    /// lines.
    /// </summary>
    public static class Markup
    {
        private static readonly Regex LineBreak = new Regex(@"<br\s*/?>|</div>|</p>", RegexOptions.IgnoreCase);
        private static readonly Regex Tag = new Regex(@"<[^>]*>");

        public static string ToPlainText(string markup)
        {
            if (string.IsNullOrEmpty(markup) || markup.IndexOf('<') < 0)
            {
                return markup ?? "";
            }
            string text = LineBreak.Replace(markup, "\n");
            text = Tag.Replace(text, "");
            text = text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&nbsp;", " ").Replace("&amp;", "&");
            return text.TrimEnd('\n').Replace("\n", System.Environment.NewLine);
        }
    }

    /// <summary>
    /// The markup text of a control; while the base control paints, it gives the plain text.
    /// </summary>
    internal sealed class MarkupText
    {
        private string _markup = "";
        private bool _painting;

        public string Get(string shown)
        {
            return _painting ? shown : _markup;
        }

        public string Set(string value)
        {
            _markup = value ?? "";
            return Markup.ToPlainText(_markup);
        }

        public void Paint(Action paint)
        {
            _painting = true;
            try
            {
                paint();
            }
            finally
            {
                _painting = false;
            }
        }
    }
}
