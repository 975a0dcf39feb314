using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace QuaroTro
{
    /// <summary>
    /// FormMessage with a picture beside the text and only the OK button. Set the properties
    /// before showing it; DisplayPic is the full manifest resource name of a picture in this
    /// assembly.
    /// </summary>
    public class FormMessage2 : FormMessage
    {
        private PanelEx panelExImage;

        public FormMessage2()
        {
            InitializeComponent();
        }

        public string DisplayPic { get; set; }

        private void FormMessage2_Load(object sender, EventArgs e)
        {
            // An unknown name gives a null stream, which the Bitmap constructor rejects; the
            // dialog then shows no picture.
            if (!string.IsNullOrEmpty(DisplayPic))
            {
                try
                {
                    panelExImage.Style.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(DisplayPic));
                }
                catch (Exception)
                {
                    panelExImage.Style.BackgroundImage = null;
                }
            }
        }

        private void InitializeComponent()
        {
            panelExImage = new PanelEx();
            panelEx2.SuspendLayout();
            SuspendLayout();
            // 
            // panelExImage
            // 
            panelExImage.CanvasColor = SystemColors.Control;
            panelExImage.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelExImage.Location = new Point(420, 67);
            panelExImage.Name = "panelExImage";
            panelExImage.Size = new Size(350, 300);
            panelExImage.Style.Alignment = StringAlignment.Center;
            panelExImage.Style.BackColor1.Color = Color.White;
            panelExImage.Style.BackColor2.Color = Color.White;
            panelExImage.Style.BackgroundImagePosition = eBackgroundImagePosition.Center;
            panelExImage.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelExImage.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelExImage.Style.GradientAngle = 90;
            panelExImage.TabIndex = 79;
            panelEx2.Controls.Add(panelExImage);
            // 
            // labelXMessage
            // 
            labelXMessage.Size = new Size(380, 300);
            // 
            // buttonXCancel
            // 
            buttonXCancel.Visible = false;
            // 
            // FormMessage2
            // 
            ClientSize = new Size(796, 480);
            Name = "FormMessage2";
            Text = "FormMessage2";
            Load += new EventHandler(FormMessage2_Load);
            panelEx2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
