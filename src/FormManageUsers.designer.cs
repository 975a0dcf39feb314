using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace QuaroTro
{
    partial class FormManageUsers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManageUsers));
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.labelXAddUser = new DevComponents.DotNetBar.LabelX();
            this.buttonXSwitchUser = new DevComponents.DotNetBar.ButtonX();
            this.labelXPrintedOnSlide = new DevComponents.DotNetBar.LabelX();
            this.buttonXAddUser = new DevComponents.DotNetBar.ButtonX();
            this.labelXUserName = new DevComponents.DotNetBar.LabelX();
            this.buttonXRemoveUser = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxXAdmin = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.labelXTitle = new DevComponents.DotNetBar.LabelX();
            this.buttonXClose = new DevComponents.DotNetBar.ButtonX();
            this.textBoxXPrintedOnSlide = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeaderName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderPrintedOn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderUserType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.textBoxXUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx2.Controls.Add(this.labelXAddUser);
            this.panelEx2.Controls.Add(this.buttonXSwitchUser);
            this.panelEx2.Controls.Add(this.labelXPrintedOnSlide);
            this.panelEx2.Controls.Add(this.buttonXAddUser);
            this.panelEx2.Controls.Add(this.labelXUserName);
            this.panelEx2.Controls.Add(this.buttonXRemoveUser);
            this.panelEx2.Controls.Add(this.checkBoxXAdmin);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Controls.Add(this.textBoxXPrintedOnSlide);
            this.panelEx2.Controls.Add(this.listViewEx1);
            this.panelEx2.Controls.Add(this.textBoxXUserName);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(666, 503);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx2.Style.BorderWidth = 12;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 67;
            // 
            // labelXAddUser
            // 
            // 
            // 
            // 
            this.labelXAddUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXAddUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.labelXAddUser.Location = new System.Drawing.Point(123, 318);
            this.labelXAddUser.Name = "labelXAddUser";
            this.labelXAddUser.Size = new System.Drawing.Size(194, 23);
            this.labelXAddUser.TabIndex = 90;
            this.labelXAddUser.Text = "Add User";
            // 
            // buttonXSwitchUser
            // 
            this.buttonXSwitchUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSwitchUser.CustomColorName = "OEMColor";
            this.buttonXSwitchUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXSwitchUser.Image = ((System.Drawing.Image)(resources.GetObject("buttonXSwitchUser.Image")));
            this.buttonXSwitchUser.Location = new System.Drawing.Point(123, 233);
            this.buttonXSwitchUser.Name = "buttonXSwitchUser";
            this.buttonXSwitchUser.Size = new System.Drawing.Size(207, 50);
            this.buttonXSwitchUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonXSwitchUser.TabIndex = 90;
            this.buttonXSwitchUser.Text = "Switch User";
            this.buttonXSwitchUser.Click += new System.EventHandler(this.buttonXSwitchUser_Click);
            // 
            // labelXPrintedOnSlide
            // 
            // 
            // 
            // 
            this.labelXPrintedOnSlide.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPrintedOnSlide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXPrintedOnSlide.Location = new System.Drawing.Point(116, 376);
            this.labelXPrintedOnSlide.Name = "labelXPrintedOnSlide";
            this.labelXPrintedOnSlide.Size = new System.Drawing.Size(118, 23);
            this.labelXPrintedOnSlide.TabIndex = 6;
            this.labelXPrintedOnSlide.Text = "Printed On Slide";
            this.labelXPrintedOnSlide.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXPrintedOnSlide.Click += new System.EventHandler(this.labelXPrintedOnSlide_Click);
            // 
            // buttonXAddUser
            // 
            this.buttonXAddUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAddUser.CustomColorName = "OEMColor";
            this.buttonXAddUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXAddUser.Image = ((System.Drawing.Image)(resources.GetObject("buttonXAddUser.Image")));
            this.buttonXAddUser.Location = new System.Drawing.Point(344, 347);
            this.buttonXAddUser.Name = "buttonXAddUser";
            this.buttonXAddUser.Size = new System.Drawing.Size(207, 50);
            this.buttonXAddUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonXAddUser.TabIndex = 86;
            this.buttonXAddUser.Text = "Add User";
            this.buttonXAddUser.Click += new System.EventHandler(this.buttonXAddUser_Click);
            // 
            // labelXUserName
            // 
            // 
            // 
            // 
            this.labelXUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXUserName.Location = new System.Drawing.Point(116, 347);
            this.labelXUserName.Name = "labelXUserName";
            this.labelXUserName.Size = new System.Drawing.Size(118, 23);
            this.labelXUserName.TabIndex = 4;
            this.labelXUserName.Text = "User Name";
            this.labelXUserName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonXRemoveUser
            // 
            this.buttonXRemoveUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRemoveUser.CustomColorName = "OEMColor";
            this.buttonXRemoveUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXRemoveUser.Image = ((System.Drawing.Image)(resources.GetObject("buttonXRemoveUser.Image")));
            this.buttonXRemoveUser.Location = new System.Drawing.Point(336, 233);
            this.buttonXRemoveUser.Name = "buttonXRemoveUser";
            this.buttonXRemoveUser.Size = new System.Drawing.Size(207, 50);
            this.buttonXRemoveUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonXRemoveUser.TabIndex = 88;
            this.buttonXRemoveUser.Text = "Delete User";
            this.buttonXRemoveUser.Click += new System.EventHandler(this.buttonXRemoveUser_Click);
            // 
            // checkBoxXAdmin
            // 
            // 
            // 
            // 
            this.checkBoxXAdmin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXAdmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxXAdmin.Location = new System.Drawing.Point(238, 403);
            this.checkBoxXAdmin.Name = "checkBoxXAdmin";
            this.checkBoxXAdmin.Size = new System.Drawing.Size(100, 23);
            this.checkBoxXAdmin.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxXAdmin.TabIndex = 3;
            this.checkBoxXAdmin.Text = "Administrator";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx4.Controls.Add(this.labelXTitle);
            this.panelEx4.Controls.Add(this.buttonXClose);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(666, 53);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.panelEx4.Style.ForeColor.Color = System.Drawing.Color.White;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 85;
            // 
            // labelXTitle
            // 
            // 
            // 
            // 
            this.labelXTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXTitle.ForeColor = System.Drawing.Color.White;
            this.labelXTitle.Location = new System.Drawing.Point(12, 12);
            this.labelXTitle.Name = "labelXTitle";
            this.labelXTitle.Size = new System.Drawing.Size(507, 31);
            this.labelXTitle.TabIndex = 77;
            this.labelXTitle.Text = "Manage Users";
            // 
            // buttonXClose
            // 
            this.buttonXClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClose.Location = new System.Drawing.Point(624, 8);
            this.buttonXClose.Name = "buttonXClose";
            this.buttonXClose.Size = new System.Drawing.Size(39, 31);
            this.buttonXClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonXClose.TabIndex = 75;
            this.buttonXClose.Text = "X";
            this.buttonXClose.Click += new System.EventHandler(this.buttonXClose_Click);
            // 
            // textBoxXPrintedOnSlide
            // 
            // 
            // 
            // 
            this.textBoxXPrintedOnSlide.Border.Class = "TextBoxBorder";
            this.textBoxXPrintedOnSlide.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXPrintedOnSlide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXPrintedOnSlide.Location = new System.Drawing.Point(238, 375);
            this.textBoxXPrintedOnSlide.Name = "textBoxXPrintedOnSlide";
            this.textBoxXPrintedOnSlide.Size = new System.Drawing.Size(100, 22);
            this.textBoxXPrintedOnSlide.TabIndex = 2;
            // 
            // listViewEx1
            // 
            // 
            // 
            // 
            this.listViewEx1.Border.Class = "ListViewBorder";
            this.listViewEx1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderPrintedOn,
            this.columnHeaderUserType});
            this.listViewEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewEx1.Location = new System.Drawing.Point(31, 71);
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.Size = new System.Drawing.Size(609, 151);
            this.listViewEx1.TabIndex = 84;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            this.listViewEx1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewEx1_ItemChecked);
            this.listViewEx1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewEx1_MouseClick);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "User Name";
            this.columnHeaderName.Width = 197;
            // 
            // columnHeaderPrintedOn
            // 
            this.columnHeaderPrintedOn.Text = "Printed On Slide";
            this.columnHeaderPrintedOn.Width = 203;
            // 
            // columnHeaderUserType
            // 
            this.columnHeaderUserType.Text = "User Type";
            this.columnHeaderUserType.Width = 196;
            // 
            // textBoxXUserName
            // 
            // 
            // 
            // 
            this.textBoxXUserName.Border.Class = "TextBoxBorder";
            this.textBoxXUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXUserName.Location = new System.Drawing.Point(238, 347);
            this.textBoxXUserName.Name = "textBoxXUserName";
            this.textBoxXUserName.Size = new System.Drawing.Size(100, 22);
            this.textBoxXUserName.TabIndex = 0;
            // 
            // FormManageUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 503);
            this.Controls.Add(this.panelEx2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormManageUsers";
            this.Text = "FormManageUsers";
            this.Load += new System.EventHandler(this.FormManageUsers_Load);
            this.panelEx2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private PanelEx panelEx2;
        private ListViewEx listViewEx1;
        private LabelX labelXAddUser;
        private LabelX labelXPrintedOnSlide;
        private LabelX labelXUserName;
        private CheckBoxX checkBoxXAdmin;
        private TextBoxX textBoxXPrintedOnSlide;
        private TextBoxX textBoxXUserName;
        private ButtonX buttonXRemoveUser;
        private ButtonX buttonXAddUser;
        private PanelEx panelEx4;
        private LabelX labelXTitle;
        private ButtonX buttonXClose;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderPrintedOn;
        private System.Windows.Forms.ColumnHeader columnHeaderUserType;
        private ButtonX buttonXSwitchUser;
    }
}
