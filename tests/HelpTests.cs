/*
 * Drives the Help window and the small dialogs it opens, checking what its labels show for a
 * fresh, an ended and a refused licence. Licence state is reset before and after each test. Modal
 * dialogs are answered by a ModalCloser whose Seen list records each one as its type name, a colon
 * and its text. The first test starts the product through its assembly entry point; the rest build
 * Help directly with false.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Storage;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which matters because they share the
    /// same registry key and settings store.
    /// </summary>
    [Collection("Product")]
    public class HelpTests
    {
        [Fact]
        public void StartShowsTheTrialInHelp()
        {
            Licence.Reset();
            // Filled by the timer handler; if the window never became visible they keep these
            // values and the asserts below fail.
            string message = null, days = null;
            bool activation = false;
            // Main runs Help with Application.Run; a timer reads the window, then closes it.
            using (Timer reader = new Timer { Interval = 200 })
            {
                // A Windows Forms timer ticks on the thread running the message loop, so the
                // handler can read and close the form while Application.Run inside the entry point
                // blocks this test.
                reader.Tick += (s, e) =>
                {
                    UserInterface.Help help = Application.OpenForms.OfType<UserInterface.Help>().FirstOrDefault();
                    if (help != null && help.Visible)
                    {
                        message = Ui.Get<Label>(help, "label_messages").Text;
                        days = Ui.Get<Label>(help, "label_remainingDays").Text;
                        activation = Ui.Get<GroupBox>(help, "gb_Activation").Visible;
                        // Closing the window that Main runs ends its message loop, which lets
                        // Invoke below return.
                        help.Close();
                    }
                };
                reader.Start();
                // Passing null as the arguments works only because the entry point takes no
                // parameters.
                typeof(UserInterface.Help).Assembly.EntryPoint.Invoke(null, null);
            }
            Assert.Equal("<670>", message);
            // The remaining-days label is the looked-up text for id 260 followed by the count, 15
            // for a trial that has just begun.
            Assert.Equal("<260>15", days);
            Assert.True(activation);
            Licence.Reset();
        }

        [Fact]
        public void EndedTrialShowsTheExpiredMessage()
        {
            // A 15-day trial started 20 days ago has 15 - 20 = -5 days left, so the constructor
            // shows the expired message and hides the day count.
            Licence.TrialStarted(20);
            using (new ModalCloser(f => DialogResult.No))
            using (UserInterface.Help help = new UserInterface.Help(false))
            {
                Assert.Equal("<852>", Ui.Get<Label>(help, "label_messages").Text);
                Assert.False(Ui.Get<Label>(help, "label_remainingDays").Visible);
            }
            Licence.Reset();
        }

        [Fact]
        public void ActivateRefusesAShortSerialAndTheServerRefusesAFullOne()
        {
            Licence.Reset();
            Licence.UseStandInServer();
            using (UserInterface.Help help = new UserInterface.Help(false))
            {
                help.Show();
                TextBox serial = Ui.Get<TextBox>(help, "tb_serial");
                Button activate = Ui.Get<Button>(help, "pb_activate");
                using (ModalCloser closer = new ModalCloser())
                {
                    serial.Text = "ABCDE-1234";
                    activate.PerformClick();
                    // The first 24 characters are "MessageBoxForm: " (16), "<632>" (5) and " | "
                    // (3); a 10-character serial gets exactly one box.
                    Assert.Equal("MessageBoxForm: <632> | ", closer.Seen.Single().Substring(0, 24));
                }
                using (ModalCloser closer = new ModalCloser())
                {
                    // With 11 characters the serial passes that check; the server then refuses it
                    // and two boxes follow, the refusal and message 540.
                    serial.Text = "ABCDE-12345";
                    activate.PerformClick();
                    Assert.Equal(2, closer.Seen.Count);
                    Assert.Contains("Invalid License Key", closer.Seen[0]);
                    Assert.Contains("<540>", closer.Seen[1]);
                }
                Assert.True(help.Visible);
                // A refused activation must leave nothing stored under the licence name, so the
                // trial stays in force.
                Assert.Null(new LicenseStore().ReadValue(Licence.Name));
            }
            Licence.Reset();
        }

        [Fact]
        public void LinksSwallowTheirFailures()
        {
            Licence.Reset();
            using (UserInterface.Help help = new UserInterface.Help(false))
            {
                help.Show();
                // The handlers get a click with no link; whatever opening their target does, no
                // exception may escape and the window must stay shown.
                LinkLabelLinkClickedEventArgs click = new LinkLabelLinkClickedEventArgs(null);
                Ui.Call(help, "link_VersionManual_LinkClicked", help, click);
                Ui.Call(help, "link_BuyOnline_LinkClicked", help, click);
                Ui.Call(help, "gotoSupport", help, click);
                Assert.True(help.Visible);
            }
            Licence.Reset();
        }

        [Fact]
        public void EulaAndExtendOpenTheirDialogs()
        {
            Licence.Reset();
            using (UserInterface.Help help = new UserInterface.Help(false))
            using (ModalCloser closer = new ModalCloser())
            {
                help.Show();
                Ui.Get<Button>(help, "btn_Eula").PerformClick();
                Ui.Get<Button>(help, "btn_ExtendLic").PerformClick();
                Assert.Equal(2, closer.Seen.Count);
                Assert.StartsWith("Eula: ", closer.Seen[0]);
                // The Eula box shows the EulaText resource, so this phrase must be in that text.
                Assert.Contains("licensed, not sold", closer.Seen[0]);
                Assert.StartsWith("ProductSettingsDialog: ", closer.Seen[1]);
            }
            Licence.Reset();
        }

        [Fact]
        public void PartialFileSavedShowsItsImageAndOkCloses()
        {
            using (UserInterface.PartialFileSaved saved = new UserInterface.PartialFileSaved())
            {
                saved.Show();
                Image thumb = Ui.Get<PictureBox>(saved, "CGRThumb").Image;
                Assert.NotNull(thumb);
                Assert.NotNull(saved.Icon);
                Ui.Get<Button>(saved, "ButtonOk").PerformClick();
                Assert.False(saved.Visible);
            }
        }
    }
}
