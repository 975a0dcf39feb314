/*
 * Shows a borderless dialog that lists the shared user collection and lets the operator add a user
 * with a name, a print code and an admin flag, delete the selected user, or close while asking to
 * switch users. On Load it takes the UserListST singleton, localizes labels and column headers
 * through StringHandlerST, then fills the list view. Each add or remove goes to the singleton and
 * is followed by a full reload of the list. The delete button is enabled only when a row is
 * selected and more than one user is listed. SwitchUsers is public and is set true only by the
 * switch-user button, just before closing.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;

namespace QuaroTro
{
    public partial class FormManageUsers : Form
    {
        /// <summary>
        /// Stays null until Load runs, so ReloadUserList and the add and remove handlers work only
        /// after Load.
        /// </summary>
        UserListST _users;
        public bool SwitchUsers;
        private readonly StringHandlerST _myStringHandler;

        #region  Constructors etc

        public FormManageUsers()
        {
            InitializeComponent();
            SwitchUsers = false;
            _myStringHandler = StringHandlerST.Instance;
            UpdateBackgroundColor();
        }

        private void UpdateStrings()
        {
            labelXTitle.Text = _myStringHandler.GetString("ManageUsers");
            buttonXSwitchUser.Text = _myStringHandler.GetString("SwitchUser");
            labelXAddUser.Text = _myStringHandler.GetString("AddUser");
            labelXPrintedOnSlide.Text = _myStringHandler.GetString("PrintedOnSlide");
            labelXUserName.Text = _myStringHandler.GetString("UserName");
            checkBoxXAdmin.Text = _myStringHandler.GetString("Administrator");
            buttonXAddUser.Text = _myStringHandler.GetString("AddUser");
            buttonXRemoveUser.Text = _myStringHandler.GetString("DeleteUser");

            // The designer columns are rebuilt so their headers carry localized text. The first
            // two are 150 px each and the third takes the rest; at the designer width of 609 it
            // gets 309 px. A list 300 px wide or narrower gets a zero-width third column.
            listViewEx1.Columns.Clear();
            listViewEx1.Columns.Add(_myStringHandler.GetString("UserName"), 150);
            listViewEx1.Columns.Add(_myStringHandler.GetString("PrintedOnSlide"), 150);
            if (listViewEx1.Width > 300)
            {
                listViewEx1.Columns.Add(_myStringHandler.GetString("UserType"), listViewEx1.Width - 300);
            }
            else
            {
                listViewEx1.Columns.Add(_myStringHandler.GetString("UserType"), 0);
            }
        }

        private void UpdateBackgroundColor()
        {
            panelEx4.Style.BackColor1.Color = Properties.Settings1.Default.OEMBackgroundColor;
            panelEx4.Style.BackColor2.Color = Properties.Settings1.Default.OEMBackgroundColor;
            panelEx2.Style.BorderColor.Color = Properties.Settings1.Default.OEMBackgroundColor;
            panelEx2.Style.BackColor1.Color = Properties.Settings1.Default.OEMDataPanelTop;
            panelEx2.Style.BackColor2.Color = Properties.Settings1.Default.OEMDataPanelBottom;
            buttonXClose.TextColor = Properties.Settings1.Default.OEMStatusText;
            labelXTitle.ForeColor = Properties.Settings1.Default.OEMStatusText;
            labelXUserName.ForeColor = Properties.Settings1.Default.OEMDataPanelText;
            labelXPrintedOnSlide.ForeColor = Properties.Settings1.Default.OEMDataPanelText;
            checkBoxXAdmin.TextColor = Properties.Settings1.Default.OEMDataPanelText;
            labelXAddUser.ForeColor = Properties.Settings1.Default.OEMDataPanelText;
        }

        private void FormManageUsers_Load(object sender, EventArgs e)
        {
            // Must come before ReloadUserList, which enumerates _users.UserList.
            _users = UserListST.Instance;
            UpdateStrings();
            ReloadUserList();

            buttonXRemoveUser.Enabled = false;
        }

        private void ReloadUserList()
        {
            listViewEx1.Items.Clear();
            // One array is reused for every row; ListViewItem copies the strings into subitems
            // when it is built, so overwriting the array for the next user leaves earlier rows
            // unchanged.
            var columns = new string[3];
            foreach (User user in _users.UserList)
            {
                columns[0] = user.UserName;
                columns[1] = user.PrintCode;
                columns[2] = user.UserType.ToString();
                var item = new ListViewItem(columns);
                listViewEx1.Items.Add(item);
            }

            // Items.Clear also empties SelectedItems, so after a reload this leaves the button
            // disabled. With only one user listed it stays disabled even when that row is
            // selected, so the last user cannot be deleted here.
            if (listViewEx1.SelectedItems.Count > 0 && listViewEx1.Items.Count > 1)
                buttonXRemoveUser.Enabled = true;
            else
                buttonXRemoveUser.Enabled = false;
        }

        #endregion


        private void buttonXAddUser_Click(object sender, EventArgs e)
        {
            // If either field is empty, the localized error is shown and nothing is added.
            // Whitespace-only text passes this check.
            if (string.IsNullOrEmpty(textBoxXUserName.Text) || string.IsNullOrEmpty(textBoxXPrintedOnSlide.Text))
            {
                MessageBoxEx.Show(_myStringHandler.GetString("ErrorAddingUser"), _myStringHandler.GetString("Error"));
                return;
            }
            var tmpUser = new User();
            tmpUser.UserName = textBoxXUserName.Text;
            tmpUser.PrintCode = textBoxXPrintedOnSlide.Text;
            if (checkBoxXAdmin.Checked)
            {
                tmpUser.UserType = UserType.Admin;
            }
            else
            {
                tmpUser.UserType = UserType.Normal;
            }

            // Nothing here checks whether a user with the same name is already listed.
            _users.AddUser(tmpUser);
            ReloadUserList();
            // The inputs are cleared only on this path, so a rejected entry keeps what was typed.
            textBoxXPrintedOnSlide.Text = "";
            textBoxXUserName.Text = "";
            checkBoxXAdmin.Checked = false;
        }

        private void buttonXClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonXSwitchUser_Click(object sender, EventArgs e)
        {
            SwitchUsers = true;
            Close();
        }

        private void labelXPrintedOnSlide_Click(object sender, EventArgs e)
        {

        }

        private void buttonXRemoveUser_Click(object sender, EventArgs e)
        {
            if (listViewEx1.SelectedItems.Count > 0)
            {
                // Only the first selected row is used, and the user is identified by the name text
                // shown in column 0.
                string userName = listViewEx1.SelectedItems[0].SubItems[0].Text;
                _users.RemoveUser(userName);
                ReloadUserList();
            }
        }

        private void listViewEx1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

        }

        private void listViewEx1_MouseClick(object sender, MouseEventArgs e)
        {
            // Along with the check in ReloadUserList, this is where the delete button can become
            // enabled again after a selection.
            if (listViewEx1.SelectedItems.Count > 0 && listViewEx1.Items.Count > 1)
                buttonXRemoveUser.Enabled = true;
            else
                buttonXRemoveUser.Enabled = false;
        }
    }
}
