/*
 * Tests that drive the Key licence dialog through its named controls, the way a user would. Each
 * test shows a dialog with ShowKey, which shares one Registration, and finds controls anywhere in
 * the form tree by name. It then checks the results against Registration's own codes and against
 * the key list that LicenceKeyExtractor stores. xUnit builds a new instance for every test, so the
 * stored keys are captured before each test and written back in Dispose.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Utilities.Forms;
using Xunit;

namespace Utilities.Tests
{
    // Each job as the add-in runs it: a Key with a Registration, shown under Xvfb. The keys stored
    // before a test are put back after it.
    public class KeyDialogTests : IDisposable
    {
        /// <summary>
        /// Read when xUnit constructs the instance, before the test body rewrites the stored keys.
        /// </summary>
        private readonly string[] m_storedKeys = LicenceKeyExtractor.GetKeysValueAsListOfString().ToArray();
        private readonly Registration m_reg = new Registration();

        public void Dispose()
        {
            // Copied with ToArray because disposing a form removes it from OpenForms, which would
            // change the collection while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            // Runs even when a test changed or deleted the stored keys; the snapshot is written
            // back as it was.
            LicenceKeyExtractor.SetKeyValue(m_storedKeys);
        }

        private Key ShowKey()
        {
            Key key = new Key();
            key.Registration = m_reg;
            key.Show();
            return key;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too, and the first match wins. If no control has the
            // name, the index throws and the test fails there.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static string[] GridKeys(Key key)
        {
            // Only the first column is read, so each row gives one stored key string in grid
            // order.
            return Find<DataGridView>(key, "keysDataGrid").Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells[0].Value.ToString()).ToArray();
        }

        // Clicks, and closes the message box that the click shows; returns that box's title.
        private static string CloseMessageBox(Button button)
        {
            string title = null;
            // The click blocks while the message box is modal. The box's own message loop still
            // dispatches this timer's Tick, which is what lets the box be found and closed.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    // Stopped before closing so that later ticks cannot act on another form.
                    timer.Stop();
                    title = box.Text;
                    box.Close();
                }
            };
            timer.Start();
            button.PerformClick();
            timer.Dispose();
            // Stays null when no message box appeared before the click returned.
            return title;
        }

        [Fact]
        public void ShowsTheKeyOfThePickedCard()
        {
            Key key = ShowKey();
            ComboBox cards = Find<ComboBox>(key, "cbNetwork");
            TextBox code = Find<TextBox>(key, "tbCode");

            // Cards whose entry is null are expected to be left out of the combo box, with the
            // order kept. At least two cards are needed so the code can be seen to change.
            string[] withMac = m_reg.GetMacList().Where(card => card != null).ToArray();
            Assert.True(withMac.Length > 1);
            Assert.Equal(withMac, cards.Items.Cast<string>().ToArray());
            Assert.Equal(0, cards.SelectedIndex);
            Assert.Matches("^[0-9A-F]{12}$", m_reg.GetMAC(withMac[0]));
            string firstCode = m_reg.Encrypt(m_reg.GetMAC(withMac[0]));
            Assert.Equal(firstCode, code.Text);

            // Changing the selection alone must recompute the code from the second card's MAC.
            cards.SelectedIndex = 1;
            Assert.Equal(m_reg.Encrypt(m_reg.GetMAC(withMac[1])), code.Text);
            Assert.NotEqual(firstCode, code.Text);
        }

        [Fact]
        public void CopyButtonPutsTheKeyOnTheClipboard()
        {
            Key key = ShowKey();
            // Seeded with other text so that a matching clipboard proves the button copied the
            // code.
            Clipboard.SetText("something else");
            Find<Button>(key, "btnClip").PerformClick();
            Assert.Equal(key.UserCode, Clipboard.GetText());
        }

        [Fact]
        public void GridListsTheStoredKeys()
        {
            // The false argument avoids an exception when the tree is already absent, so the grid
            // starts empty.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Utilities", false);
            Assert.Empty(GridKeys(ShowKey()));

            LicenceKeyExtractor.SetKeyValue(new[] { "KEY-ONE", "KEY-TWO" });
            Assert.Equal(new[] { "KEY-ONE", "KEY-TWO" }, GridKeys(ShowKey()));
        }

        [Fact]
        public void AddsAKeyStoresItAndSaysItIsNotValid()
        {
            LicenceKeyExtractor.SetKeyValue(new[] { "KEY-OLD" });
            Key key = ShowKey();

            Find<Button>(key, "addKey").PerformClick();
            // Single fails unless exactly one newKey dialog is open.
            newKey cancelled = Application.OpenForms.OfType<newKey>().Single();
            Find<TextBox>(cancelled, "newKeyInput").Text = "KEY-CANCELLED";
            Find<Button>(cancelled, "cancelBtn").PerformClick();
            // The cancelled text must not be stored; the assertion on the stored list further down
            // confirms this.
            Assert.Empty(Application.OpenForms.OfType<newKey>());

            Find<Button>(key, "addKey").PerformClick();
            newKey added = Application.OpenForms.OfType<newKey>().Single();
            Clipboard.SetText("KEY-NEW");
            Find<Button>(added, "pasteBtn").PerformClick();
            Assert.Equal("KEY-NEW", Find<TextBox>(added, "newKeyInput").Text);

            // The key is stored and shown even though the box under this title reports it as not
            // valid.
            Assert.Equal("Registration Code", CloseMessageBox(Find<Button>(added, "addKeyBtn")));
            Assert.True(added.IsDisposed);
            Assert.Equal(new[] { "KEY-OLD", "KEY-NEW" }, LicenceKeyExtractor.GetKeysValueAsListOfString());
            Assert.Equal(new[] { "KEY-OLD", "KEY-NEW" }, GridKeys(key));
        }

        [Fact]
        public void RemovesTheSelectedKeyAndKeepsTheOther()
        {
            LicenceKeyExtractor.SetKeyValue(new[] { "KEY-ONE", "KEY-TWO" });
            Key key = ShowKey();
            DataGridView grid = Find<DataGridView>(key, "keysDataGrid");
            // Making row 0 current picks KEY-ONE as the key to remove.
            grid.CurrentCell = grid.Rows[0].Cells[0];

            Find<Button>(key, "removeKey").PerformClick();
            Assert.Equal(new[] { "KEY-TWO" }, LicenceKeyExtractor.GetKeysValueAsListOfString());
            Assert.Equal(new[] { "KEY-TWO" }, GridKeys(key));
        }

        [Fact]
        public void CloseShowsTheRestartNoticeAndCancels()
        {
            Key key = ShowKey();
            Assert.Equal("Restart Excel", CloseMessageBox(Find<Button>(key, "btnClose")));
            Assert.Equal(DialogResult.Cancel, key.DialogResult);
            Assert.False(key.Visible);
        }

        [Fact]
        public void LicenceCheckRefusesTheUserCodeAndMadeUpCodes()
        {
            Key key = ShowKey();
            Assert.False(m_reg.ValidateUserCode(key.UserCode));
            Assert.False(m_reg.ValidateUserCode(""));
            Assert.False(m_reg.ValidateUserCode(m_reg.Encrypt("made-up")));
        }
    }
}
