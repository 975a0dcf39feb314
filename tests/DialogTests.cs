/*
 * Drives the program's dialogs through their private controls while they are shown modally, then
 * checks what they return, what they change in the user list, and what they save to the settings.
 * Each action runs inside ShowModal on the form's own message loop, and message boxes it opens are
 * caught by CloseNewForms. Tests that change saved settings set them back at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using QuaroTro.Properties;
using Xunit;
using static QuaroTro.Tests.FormTester;

namespace QuaroTro.Tests
{
    /// <summary>
    /// Shares the collection with the other test classes, so these dialogs never run alongside
    /// tests that use the same settings and data files.
    /// </summary>
    [Collection(ProgramDataCollection.Name)]
    public class DialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the program strings are loaded before
        /// every dialog is created.
        /// </summary>
        public DialogTests()
        {
            TestPaths.UseProgramStrings();
        }

        [Fact]
        public void ManageUsersAddsRefusesDeletesAndSwitches()
        {
            // Starting from a fresh Users.xml leaves Admin as the only user, which is why two list
            // items are expected after Ann is added.
            string file = TestPaths.DataFolder() + "\\Users.xml";
            File.Delete(file);
            UserListST.Instance.UserList.Clear();
            UserListST.Instance.SetupUserList();
            var form = new FormManageUsers();
            var list = Get<ListViewEx>(form, "listViewEx1");
            var name = Get<TextBoxX>(form, "textBoxXUserName");
            var code = Get<TextBoxX>(form, "textBoxXPrintedOnSlide");
            var add = Get<ButtonX>(form, "buttonXAddUser");
            var remove = Get<ButtonX>(form, "buttonXRemoveUser");

            ShowModal(form, () =>
            {
                name.Text = "Ann";
                code.Text = "AN";
                // The ticked admin box is expected to make Ann an Admin in the user list.
                Get<CheckBoxX>(form, "checkBoxXAdmin").Checked = true;
                add.PerformClick();
                Assert.Equal(2, list.Items.Count);
                Assert.Contains("<UserName>Ann</UserName>", File.ReadAllText(file));
                Assert.Equal(UserType.Admin, UserListST.Instance.GetUser("Ann").UserType);

                // The add of Bob is expected to fail: exactly one other form, a message box,
                // opens, and Bob never reaches the user list. The manage form itself is passed as
                // an exception so that it is not closed.
                name.Text = "Bob";
                var boxes = CloseNewForms(() => add.PerformClick(), form);
                Assert.Single(boxes);
                Assert.Null(UserListST.Instance.GetUser("Bob"));

                // Selecting an item does not raise a mouse click, so OnMouseClick is called
                // directly to let the form update its remove button.
                list.Items[1].Selected = true;
                Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(remove.Enabled);
                remove.PerformClick();
                Assert.Single(list.Items.Cast<ListViewItem>());
                Assert.DoesNotContain("Ann", File.ReadAllText(file));

                // Item 0 is Admin; with it selected the remove button must be disabled.
                list.Items[0].Selected = true;
                Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.False(remove.Enabled);

                Get<ButtonX>(form, "buttonXSwitchUser").PerformClick();
            });
            // SwitchUsers is read after the dialog has closed, once the switch button has been
            // pressed.
            Assert.True(form.SwitchUsers);
        }

        [Fact]
        public void ReprintClampsTheRangeAndReturnsIt()
        {
            // With EndNumber 5 the ending-slides field starts at 5, and the other fields are held
            // within that range.
            var form = new FormReprint { CopiesDefined = true, CopyDefined = true, EndNumber = 5 };
            var start = Get<IntegerInput>(form, "integerInputStartingSlide");
            var count = Get<IntegerInput>(form, "integerInputSlidesToPrint");
            var total = Get<IntegerInput>(form, "integerInputEndingSlides");

            DialogResult result = ShowModal(form, () =>
            {
                Assert.Equal(5, total.Value);
                // A count of 9 is cut back to 5, the ending number.
                count.Value = 9;
                Assert.Equal(5, count.Value);
                count.Value = 2;
                // With 2 copies, a start of 10 is cut back to 4, because 4 + 2 − 1 = 5, the ending
                // number.
                start.Value = 10;
                Assert.Equal(4, start.Value);
                // The ending number is expected to stay 5 when set lower.
                total.Value = 3;
                Assert.Equal(5, total.Value);
                Assert.Contains("Slide 5 of 5", Get<PanelEx>(form, "panelExInfo").Text);
                Get<ButtonX>(form, "buttonXPrint").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(4, form.StartNumber);
            Assert.Equal(2, form.Copies);
            Assert.Equal(5, form.EndNumber);
        }

        [Fact]
        public void ErrorDialogShowsItsButtonsAndSilencesOutputFull()
        {
            // The flag is saved as true first, so the later false can only come from the dialog.
            Settings1.Default.ShowCassetteOutputFull = true;
            Settings1.Default.Save();
            var form = new FormError
            {
                Title = "Printer Error",
                Message = "Empty the output.",
                Button1Title = "Ok",
                Button2Title = "",
                Button3Title = "Retry",
                Error = SPSystemErrors.OutputFull,
                ErrorImageResource = "QuaroTro.Resources.Errors.Cassette.RemoveCassette.png"
            };
            int pressed = 0;
            // Counts how often the third button's event fires; the test expects once.
            form.Button3Pressed += (s, e) => pressed++;

            DialogResult result = ShowModal(form, () =>
            {
                Assert.Equal("Empty the output.", Get<LabelX>(form, "labelXMessage").Text);
                Assert.NotNull(Get<PanelEx>(form, "panelExImage").Style.BackgroundImage);
                Assert.True(Get<ButtonX>(form, "buttonXButton1").Visible);
                Assert.False(Get<ButtonX>(form, "buttonXButton2").Visible);
                var doNotShow = Get<CheckBox>(form, "checkBoxDoNotShowAgain");
                Assert.True(doNotShow.Visible);
                doNotShow.Checked = true;
                Get<ButtonX>(form, "buttonXButton3").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(3, form.ButtonPressed);
            Assert.Equal(1, pressed);
            // Reload reads the saved value, so the check sees what the dialog wrote to the
            // settings, not what it holds in memory.
            Settings1.Default.Reload();
            Assert.False(Settings1.Default.ShowCassetteOutputFull);
            // Puts the flag back so that later tests see the error dialog again.
            Settings1.Default.ShowCassetteOutputFull = true;
            Settings1.Default.Save();
        }

        [Fact]
        public void TextPromptReturnsTheTextOnOkAndEmptyOnCancel()
        {
            var ok = new MessageTextBox("Enter the new name of the printer", true, true);
            ShowModal(ok, () =>
            {
                Get<TextBox>(ok, "_textBox1").Text = "Lab printer";
                Get<ButtonX>(ok, "_buttonXOk").PerformClick();
            });
            Assert.Equal("Lab printer", ok.SText);

            var cancel = new MessageTextBox("Enter the new name of the printer", true, true);
            DialogResult result = ShowModal(cancel, () =>
            {
                Get<TextBox>(cancel, "_textBox1").Text = "Lab printer";
                Get<ButtonX>(cancel, "_buttonXCancel").PerformClick();
            });
            Assert.Equal(DialogResult.Cancel, result);
            // On cancel the typed text is dropped and SText is empty.
            Assert.Equal("", cancel.SText);
        }

        [Fact]
        public void RegistrationReminderWithoutInternetAndItsChoices()
        {
            var form = new FormRegister();
            ShowModal(form, () =>
            {
                // The test run has no internet access, so the no-internet message is expected.
                Assert.Equal(StringHandlerST.Instance.GetString("RegistrationNoInternetMsg"), Get<LabelX>(form, "labelXMessage").Text);
                var doNotShow = Get<CheckBoxX>(form, "checkBoxXDoNotShowAgain");
                // Each change of the box is expected to be saved at once: ticking it turns all
                // three registration flags off and unticking turns them back on, as the reloads
                // show.
                doNotShow.Checked = true;
                Settings1.Default.Reload();
                Assert.False(Settings1.Default.ShowRegistration || Settings1.Default.ShowCassetteRegistration || Settings1.Default.ShowCassetteAutoloaderRegistration);
                doNotShow.Checked = false;
                Settings1.Default.Reload();
                Assert.True(Settings1.Default.ShowRegistration && Settings1.Default.ShowCassetteRegistration && Settings1.Default.ShowCassetteAutoloaderRegistration);

                // Pressing Register is expected to hide the form and leave all three flags off
                // after it closes.
                Get<ButtonX>(form, "buttonXRegister").PerformClick();
                Assert.False(form.Visible);
            });
            Settings1.Default.Reload();
            Assert.False(Settings1.Default.ShowRegistration || Settings1.Default.ShowCassetteRegistration || Settings1.Default.ShowCassetteAutoloaderRegistration);
        }
    }
}
