/*
 * Drives the main window against emulated storage and checks what it shows and does. Each test
 * seeds tables, queues or blobs through the StorageTest helpers, builds a fresh Form1, works its
 * controls by name, then compares labels, list items, files on disk or the storage itself with the
 * expected result. Seeding comes before new Form1() because the form is expected to read storage
 * while it is built. The refresh test is the exception: it seeds afterwards, so only the menu
 * command can pick the new data up. Modal windows are closed through Answer, whose result also
 * proves that a window opened.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StorageManager.Repositories;
using Xunit;

namespace StorageManager.Tests
{
    /// <summary>
    /// Each test starts with both accounts emptied, a fresh temporary Folder, and Account set as
    /// the current account.
    /// </summary>
    public class Form1Tests : StorageTest
    {
        [Fact]
        public void StartShowsTheAccountAndItsCounts()
        {
            // Two tables, one queue and three blobs in two containers give distinct numbers, so
            // each count label is matched against its own value.
            Tables(Account).CreateTable("first");
            Tables(Account).CreateTable("second");
            Queues(Account).CreateQueue("orders");
            PutBlob("docs", "a.txt", "a");
            PutBlob("docs", "b.txt", "b");
            PutBlob("images", "c.png", "c");
            // Set before the form is built, because the title and the log are expected to carry
            // this name.
            Account.SettingName = "dev";
            // The saved path is expected to show in lblPath at startup.
            Properties.Settings.Default.LastSavePath = Folder;

            var form = new Form1();

            Assert.EndsWith("[Account: dev]", form.Text);
            Assert.Equal("2 Tables", Find<Label>(form, "labelTableCount").Text);
            Assert.Equal("1 Queues", Find<Label>(form, "labelQueueCount").Text);
            // The 3 sums blobs over both containers, while the 2 counts docs and images.
            Assert.Equal("3 Blobs in 2 containers", Find<Label>(form, "labelBlobCount").Text);
            var log = Find<ListBox>(form, "listBoxLog").Items.Cast<string>().ToList();
            // Checking the first and last entries tests the order of the startup log as well as
            // its content.
            Assert.EndsWith("] Listing Blob Containers", log.First());
            Assert.EndsWith("] Using Account dev", log.Last());
            Assert.Equal(Folder, Find<Label>(form, "lblPath").Text);
        }

        [Fact]
        public void StartWithoutAnAccountSaysSoAndOpensTheAccountWindow()
        {
            // With no current account, building the form is expected to open a modal window;
            // Answer closes it with OK and returns true only if one appeared.
            AccountManager.CurrentAccount = null;

            Assert.True(Answer(DialogResult.OK, () => new Form1()));

            // Exactly one AccountManager is expected to remain among the open forms afterwards.
            Assert.Single(Application.OpenForms.OfType<AccountManager>());
        }

        [Fact]
        public void DeleteSelectedDeletesTheCheckedTables()
        {
            foreach (var table in new[] { "alpha", "beta", "gamma" })
                Tables(Account).CreateTable(table);
            var form = new Form1();
            var panel = Find<FlowLayoutPanel>(form, "flowPanelTable");
            // Every table except beta is checked, so the test also shows that unchecked tables
            // survive.
            foreach (CheckBox box in panel.Controls)
                box.Checked = box.Text != "beta";

            Click(Find<Button>(form, "btnDeleteTables"));

            // Both storage and the panel must hold only beta, so the deletion has to reach the
            // account and the panel has to be rebuilt.
            Assert.Equal(new[] { "beta" }, Tables(Account).Query().Select(table => table.Name));
            Assert.Equal(new[] { "beta" }, panel.Controls.Cast<CheckBox>().Select(box => box.Text));
        }

        [Fact]
        public void SelectionShowsContainerAndBlobProperties()
        {
            // BinaryData.FromString stores these ASCII strings as UTF-8 at one byte per character,
            // so 100 plus 250 gives the 350 Bytes expected for the container.
            PutBlob("docs", "small.txt", new string('s', 100));
            PutBlob("docs", "large.txt", new string('l', 250));
            PutBlob("images", "c.png", "c");
            var form = new Form1();
            var containers = Find<ListBox>(form, "listBoxContainers");
            var blobs = Find<ListBox>(form, "listBoxBlobs");
            var properties = Find<GroupBox>(form, "grpBoxProperties");

            containers.SetSelected(containers.Items.IndexOf("docs"), true);
            // The blob list is expected in name order, large before small, not in upload order.
            Assert.Equal(new[] { "large.txt", "small.txt" }, blobs.Items.Cast<string>());
            // After a container is picked, the properties box must hold exactly one control, and
            // it must be a ContainerPropertyControl.
            var container = Assert.IsType<ContainerPropertyControl>(properties.Controls.Cast<Control>().Single());
            Assert.Equal("350 Bytes", Find<Label>(container, "lblSize").Text);
            Assert.Equal("2", Find<Label>(container, "lblBlobCount").Text);

            blobs.SetSelected(blobs.Items.IndexOf("large.txt"), true);
            var blob = Assert.IsType<BlobPropertyControl>(properties.Controls.Cast<Control>().Single());
            Assert.Equal("250 Bytes", Find<Label>(blob, "lblSize").Text);
            blobs.SetSelected(blobs.Items.IndexOf("small.txt"), true);
            // The same BlobPropertyControl found above is expected to show an empty size once
            // small.txt is also selected, not 100 Bytes.
            Assert.Equal("", Find<Label>(blob, "lblSize").Text);

            containers.SetSelected(containers.Items.IndexOf("images"), true);
            // Although images holds c.png, after this second container selection the blob list is
            // expected to be empty and the container's blob count blank.
            Assert.Empty(blobs.Items);
            Assert.Equal("", Find<Label>(container, "lblBlobCount").Text);
        }

        [Fact]
        public void SetLocationTakesAnExistingFolderAndKeepsIt()
        {
            var form = new Form1();
            // The dialog sits in a private field, so reflection reads it in order to preset
            // SelectedPath before the button shows it.
            var dialog = (FolderBrowserDialog)typeof(Form1).GetField("folderBrowserDialog1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            dialog.SelectedPath = Folder;

            Assert.True(Answer(DialogResult.OK, () => Click(Find<Button>(form, "btnSetLocation"))));

            Assert.Equal(Folder, Find<Label>(form, "lblPath").Text);
            Assert.True(Find<Button>(form, "btnCopy").Enabled);
            // Reload rereads the stored settings, so this check proves the path was saved and not
            // only assigned in memory.
            Properties.Settings.Default.Reload();
            Assert.Equal(Folder, Properties.Settings.Default.LastSavePath);
        }

        [Fact]
        public void CopyContainerWritesBlobsIntoFoldersAndSkipsEmptyContainers()
        {
            PutBlob("docs", "a.txt", "first");
            // The slash in sub/b.txt is expected to become a subfolder on disk, as the second file
            // check below shows.
            PutBlob("docs", "sub/b.txt", "second");
            Blobs(Account).CreateBlobContainer("empty");
            var form = new Form1();
            // Writing the target path straight into lblPath skips the folder dialog; the copy is
            // expected to write under whatever that label holds.
            Find<Label>(form, "lblPath").Text = Folder;
            var containers = Find<ListBox>(form, "listBoxContainers");
            containers.SetSelected(containers.Items.IndexOf("docs"), true);
            // Both containers stay selected, so one click copies several containers; the empty one
            // must yield no folder, only a log entry.
            containers.SetSelected(containers.Items.IndexOf("empty"), true);

            Click(Find<Button>(form, "btnCopy"));

            Assert.Equal("first", File.ReadAllText(Path.Combine(Folder, "docs", "a.txt")));
            Assert.Equal("second", File.ReadAllText(Path.Combine(Folder, "docs", "sub", "b.txt")));
            Assert.False(Directory.Exists(Path.Combine(Folder, "empty")));
            Assert.Contains(Find<ListBox>(form, "listBoxLog").Items.Cast<string>(), entry => entry.EndsWith("Skipped empty container empty"));
        }

        [Fact]
        public void CopyRefusesABlobNameThatLeavesTheFolder()
        {
            // Azurite stores the backslashes as "/", giving "a/../../outside.txt".
            PutBlob("docs", "a\\..\\..\\outside.txt", "escape");
            // The repository is called directly rather than through the form, so its exception
            // reaches the test.
            var repository = new BlobRepository(Account.BlobStorageAccountInfo);

            Assert.Throws<System.ArgumentException>(() => repository.SaveContainerToDisk("docs", Folder));
            // Besides the exception, no file may appear directly in Folder.
            Assert.False(File.Exists(Path.Combine(Folder, "outside.txt")));
        }

        [Fact]
        public void CopyBlobWritesTheSelectedBlobsOfOneContainer()
        {
            PutBlob("docs", "a.txt", "first");
            PutBlob("docs", "sub/b.txt", "second");
            var form = new Form1();
            Find<Label>(form, "lblPath").Text = Folder;
            var containers = Find<ListBox>(form, "listBoxContainers");
            var blobs = Find<ListBox>(form, "listBoxBlobs");
            containers.SetSelected(containers.Items.IndexOf("docs"), true);
            // Only sub/b.txt is selected, so a.txt must not be written.
            blobs.SetSelected(blobs.Items.IndexOf("sub/b.txt"), true);

            Click(Find<Button>(form, "btnCopy"));

            // A blob copy lands straight under Folder, with no container folder, unlike the
            // container copy above.
            Assert.Equal("second", File.ReadAllText(Path.Combine(Folder, "sub", "b.txt")));
            Assert.False(File.Exists(Path.Combine(Folder, "a.txt")));

            blobs.ClearSelected();
            // With the container still selected but no blob, the click is expected to open a modal
            // window, which is answered with OK.
            Assert.True(Answer(DialogResult.OK, () => Click(Find<Button>(form, "btnCopy"))));
        }

        [Fact]
        public void DeleteBlobDeletesAfterYes()
        {
            PutBlob("docs", "a.txt", "first");
            PutBlob("docs", "b.txt", "second");
            var form = new Form1();
            var containers = Find<ListBox>(form, "listBoxContainers");
            var blobs = Find<ListBox>(form, "listBoxBlobs");
            containers.SetSelected(containers.Items.IndexOf("docs"), true);
            blobs.SetSelected(blobs.Items.IndexOf("a.txt"), true);

            // Answering No must leave both blobs in place.
            Assert.True(Answer(DialogResult.No, () => Click(Find<Button>(form, "btnDeleteBlob"))));
            Assert.Equal(2, BlobNames("docs").Count);

            Assert.True(Answer(DialogResult.Yes, () => Click(Find<Button>(form, "btnDeleteBlob"))));
            Assert.Equal(new[] { "b.txt" }, BlobNames("docs"));
            // After Yes, the list is expected to drop a.txt without a manual refresh.
            Assert.Equal(new[] { "b.txt" }, blobs.Items.Cast<string>());
        }

        [Fact]
        public void DeleteContainerDeletesAfterYes()
        {
            PutBlob("docs", "a.txt", "first");
            PutBlob("images", "c.png", "c");
            var form = new Form1();
            var containers = Find<ListBox>(form, "listBoxContainers");
            containers.SetSelected(containers.Items.IndexOf("docs"), true);

            // With a container selected and no blob, the same button is expected to delete the
            // whole container after Yes.
            Assert.True(Answer(DialogResult.Yes, () => Click(Find<Button>(form, "btnDeleteBlob"))));

            Assert.Equal(new[] { "images" }, Blobs(Account).GetBlobContainers().Select(container => container.Name));
            Assert.Equal(new[] { "images" }, containers.Items.Cast<string>());
            Assert.Empty(Find<ListBox>(form, "listBoxBlobs").Items);
        }

        [Fact]
        public void RefreshReloadsFromStorage()
        {
            // The form is built before any data exists, so its first load sees empty accounts.
            var form = new Form1();
            Tables(Account).CreateTable("added");
            PutBlob("docs", "a.txt", "first");

            // Menu items are not controls, so only the MenuStrip is found by name; its items are
            // then reached by key, and PerformClick raises their Click.
            var menu = (MenuStrip)Find<Control>(form, "menuStrip1");
            ((ToolStripMenuItem)menu.Items["viewToolStripMenuItem"]).DropDownItems["refreshToolStripMenuItem"].PerformClick();

            Assert.Equal("1 Tables", Find<Label>(form, "labelTableCount").Text);
            Assert.Equal(new[] { "added" }, Find<FlowLayoutPanel>(form, "flowPanelTable").Controls.Cast<CheckBox>().Select(box => box.Text));
            Assert.Equal(new[] { "docs" }, Find<ListBox>(form, "listBoxContainers").Items.Cast<string>());
        }
    }
}
