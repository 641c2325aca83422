/*
 * Drives the account window through Form1's menu and also on its own. The tests check that saving
 * a setting makes it current, writes its file and records it as the last account, and that
 * choosing a listed setting loads it. They also check that a missing shared key is refused with no
 * side effects. AzureStorageAccountTests checks how a setting's file name follows its names, and
 * how LoadSetting finds a file or gives null. Tests that write setting files delete them in
 * finally blocks.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StorageManager.Tests
{
    public class AccountManagerTests : StorageTest
    {
        static AccountManager OpenFromMenu(Form1 form)
        {
            var menu = (MenuStrip)Find<Control>(form, "menuStrip1");
            ((ToolStripMenuItem)menu.Items["accountToolStripMenuItem"]).DropDownItems["manageAccountsToolStripMenuItem"].PerformClick();
            // Single fails the test unless exactly one AccountManager is open after the click.
            return Application.OpenForms.OfType<AccountManager>().Single();
        }

        [Fact]
        public void SavingASettingMakesItCurrentAndForm1ReloadsFromIt()
        {
            // Gives the second account a table, so the count shown after the switch reflects that
            // account.
            Tables(Second).CreateTable("other");
            var form = new Form1();
            var window = OpenFromMenu(form);
            Find<TextBox>(window, "txtSettingName").Text = "switched";
            Find<TextBox>(window, "txtAccountName").Text = Second.AccountName;
            Find<TextBox>(window, "txtSharedKey").Text = Second.SharedKey;

            try
            {
                Click(Find<Button>(window, "btnSave"));

                Assert.Equal(Second.AccountName, AccountManager.CurrentAccount.AccountName);
                Assert.EndsWith("[Account: switched]", form.Text);
                Assert.Equal("1 Tables", Find<Label>(form, "labelTableCount").Text);
                Assert.True(window.IsDisposed);
                // The next start reads the last account back and loads it from its file.
                Properties.Settings.Default.Reload();
                Assert.Equal("switched", Properties.Settings.Default.LastAccount);
                Assert.Equal(Second.SharedKey, AzureStorageAccount.LoadSetting(Properties.Settings.Default.LastAccount).SharedKey);
            }
            finally
            {
                // The file name is the upper-cased setting name inside the fixed prefix, so
                // "switched" becomes SWITCHED.
                File.Delete(Path.Combine(Application.StartupPath, "[AccountSetting]SWITCHED.xml"));
            }
        }

        [Fact]
        public void ChoosingAListedSettingLoadsItIntoTheWindow()
        {
            // The program may be started from another folder than its own.
            string testFolder = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Folder);
            // Saves a file for the list to show, since the window's constructor reads the setting
            // names when it opens.
            Second.SettingName = "listed";
            AzureStorageAccount.Save(Second);
            try
            {
                var window = OpenFromMenu(new Form1());
                var list = Find<ListBox>(window, "listBoxSettings");

                // Selecting raises SelectedIndexChanged, which loads the file into the text boxes.
                // IndexOf gives -1 when the name is not listed, and SetSelected then throws.
                list.SetSelected(list.Items.IndexOf("listed"), true);
                Assert.Equal(Second.SharedKey, Find<TextBox>(window, "txtSharedKey").Text);
                // The setting name box still holds "listed", so saving keeps that name.
                Click(Find<Button>(window, "btnSave"));

                Assert.Equal(Second.AccountName, AccountManager.CurrentAccount.AccountName);
                Assert.Equal("listed", AccountManager.CurrentAccount.SettingName);
            }
            finally
            {
                Directory.SetCurrentDirectory(testFolder);
                File.Delete(Path.Combine(Application.StartupPath, Second.FileName));
            }
        }

        [Fact]
        public void AnEmptySharedKeyIsRefused()
        {
            var window = new AccountManager();
            bool changed = false;
            window.SettingsChanged += setting => changed = true;
            Find<TextBox>(window, "txtAccountName").Text = "refused";

            // Answer runs the click with OK as the reply to the message box, and the assertion
            // needs it to return true.
            Assert.True(Answer(DialogResult.OK, () => Click(Find<Button>(window, "btnSave"))));

            Assert.False(changed);
            Assert.Same(Account, AccountManager.CurrentAccount);
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "[AccountSetting]REFUSED.xml")));
        }
    }

    public class AzureStorageAccountTests
    {
        [Fact]
        public void SettingsAreFoundByNameOrFileNameAndABadFileGivesNull()
        {
            var setting = AzureStorageAccount.Create("account", "a2V5");
            Assert.Equal("[AccountSetting]ACCOUNT.xml", setting.FileName);
            setting.SettingName = "Dev";
            AzureStorageAccount.Save(setting);
            string broken = Path.Combine(Application.StartupPath, "[AccountSetting]BROKEN.xml");
            File.WriteAllText(broken, "<AzureStorageAccount>");
            try
            {
                // FileName follows the current name: it comes from the upper-cased account name at
                // first, and from the setting name once one is set.
                Assert.Equal("[AccountSetting]DEV.xml", setting.FileName);
                Assert.Equal("a2V5", AzureStorageAccount.LoadSetting("dev").SharedKey);
                Assert.Equal("Dev", AzureStorageAccount.LoadSetting("[AccountSetting]DEV.xml").SettingName);
                // An unparsable file and an absent one both make LoadSetting return null rather
                // than throw.
                Assert.Null(AzureStorageAccount.LoadSetting("broken"));
                Assert.Null(AzureStorageAccount.LoadSetting("missing"));
            }
            finally
            {
                File.Delete(Path.Combine(Application.StartupPath, setting.FileName));
                File.Delete(broken);
            }
        }
    }
}
