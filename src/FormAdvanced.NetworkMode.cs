/*
 * Keeps the network-mode options of the advanced settings form in step with the saved user
 * settings. Toggling the network-mode box stores the choice, clears both sub-mode boxes when it is
 * turned off, and then enables or greys out the dependent controls. The server-only handler stores
 * its flag only when a license is found under the startup path, and otherwise forces client-only
 * mode. Each handler saves the settings at once, and the flow ends by refreshing the client-name
 * controls so they follow the client-only box.
 */
namespace QuaroTro
{
    public sealed partial class FormAdvanced : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not on the finalizer path
            // where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void checkBoxXServerOnlyMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Without a license, the server-only flag is never written to the settings.
            if (LicenseManager.IsLicenseFound(System.Windows.Forms.Application.StartupPath))
            {
                QuaroTro.Properties.Settings1.Default.ServerOnlyMode = checkBoxXServerOnlyMode.Checked;
                // The two sub-modes are kept as opposites only while network mode is on, so
                // checking server-only unchecks client-only.
                if (checkBoxXNetworkMode.Checked)
                    checkBoxXClientOnlyMode.Checked = !checkBoxXServerOnlyMode.Checked;
                QuaroTro.Properties.Settings1.Default.Save();
                LoadClientOnlyUI();
            }
            else
            {
                if (checkBoxXServerOnlyMode.Checked)
                {
                    // Unchecking here raises this handler again, but with the box now false and no
                    // license the inner branch is skipped, so the message shows once.
                    checkBoxXServerOnlyMode.Checked = false;
                    checkBoxXClientOnlyMode.Checked = true;
                    MessageTextBox messageTextBox = new MessageTextBox("QuaroTro PE dongle required to use Server Only Mode", false, false);
                    messageTextBox.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    messageTextBox.ShowDialog();
                    LoadClientOnlyUI();
                }
            }
        }

        private void checkBoxXNetworkMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Setup Multiple Users - Network Mode
            // ===================================

            QuaroTro.Properties.Settings1.Default.NetworkMode = checkBoxXNetworkMode.Checked;
            // Clearing server-only re-enters its handler, which saves false for it when a license
            // is found.
            if (!checkBoxXNetworkMode.Checked)
            {
                checkBoxXClientOnlyMode.Checked = false;
                checkBoxXServerOnlyMode.Checked = false;
            }
            QuaroTro.Properties.Settings1.Default.Save();

            LoadNetworkModeUI();
        }

        private void LoadNetworkModeUI()
        {
            // Both branches end by calling LoadClientOnlyUI, so the client-name controls follow
            // the client-only box even while the sub-mode boxes are disabled.
            if (checkBoxXNetworkMode.Checked)
            {
                checkBoxXClientOnlyMode.TextColor = System.Drawing.Color.Black;
                checkBoxXServerOnlyMode.TextColor = System.Drawing.Color.Black;
                checkBoxXClientOnlyMode.Enabled = true;
                checkBoxXServerOnlyMode.Enabled = true;
                this.labelXWatchFolderLabel.Enabled = true;
                this.textBoxXNetworkPath.Enabled = true;
                this.buttonXBrowseNetwork.Enabled = true;
                LoadClientOnlyUI();
                this.Invalidate();
            }
            else
            {
                checkBoxXClientOnlyMode.TextColor = System.Drawing.Color.LightGray;
                checkBoxXServerOnlyMode.TextColor = System.Drawing.Color.LightGray;
                checkBoxXClientOnlyMode.Enabled = false;
                checkBoxXServerOnlyMode.Enabled = false;
                this.labelXWatchFolderLabel.Enabled = false;
                this.textBoxXNetworkPath.Enabled = false;
                this.buttonXBrowseNetwork.Enabled = false;
                LoadClientOnlyUI();
                this.Invalidate();
            }
        }

        private void LoadClientOnlyUI()
        {
            // These are enabled only while client-only is checked, whatever the network mode.
            this.labelXClientName.Enabled = checkBoxXClientOnlyMode.Checked;
            this.textBoxXClientName.Enabled = checkBoxXClientOnlyMode.Checked;
            this.buttonXClientNameSet.Enabled = checkBoxXClientOnlyMode.Checked;
        }
    }
}
