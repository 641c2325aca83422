// Test helpers: the Azurite accounts named in AZURITE_ACCOUNTS ("name:key;name:key"), reached
// through the same STORAGE_*_ENDPOINT settings as the program, the data a test puts there, and
// the windows a test drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Azure.Data.Tables;
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Queues;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StorageManager.Tests
{
    /// <summary>
    /// Base class for storage tests; each test instance gets emptied accounts and its own temporary
    /// folder, and Dispose removes both its windows and the folder.
    /// </summary>
    public abstract class StorageTest : IDisposable
    {
        protected readonly AzureStorageAccount Account;
        protected readonly AzureStorageAccount Second;
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected StorageTest()
        {
            // A value such as "a:k1;b:k2" splits into [a, k1] and [b, k2]; at least two entries
            // are needed, because the second becomes Second.
            var accounts = Environment.GetEnvironmentVariable("AZURITE_ACCOUNTS").Split(';')
                .Select(account => account.Split(':')).Select(parts => AzureStorageAccount.Create(parts[0], parts[1])).ToList();
            Account = accounts[0];
            Second = accounts[1];
            // Every listed account is cleared, not only the two kept in fields.
            foreach (var account in accounts)
                Clear(account);
            Directory.CreateDirectory(Folder);
            AccountManager.CurrentAccount = Account;
        }

        public void Dispose()
        {
            // The open forms are copied first, since disposing a form changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(Folder, true);
        }

        static Uri Endpoint(string service, AzureStorageAccount account)
        {
            // The account name becomes the first path segment after the configured endpoint, as
            // the emulator's path-style addressing needs.
            return new Uri(Environment.GetEnvironmentVariable("STORAGE_" + service + "_ENDPOINT") + "/" + account.AccountName);
        }

        protected static BlobServiceClient Blobs(AzureStorageAccount account)
        {
            return new BlobServiceClient(Endpoint("BLOB", account), new StorageSharedKeyCredential(account.AccountName, account.SharedKey));
        }

        protected static QueueServiceClient Queues(AzureStorageAccount account)
        {
            return new QueueServiceClient(Endpoint("QUEUE", account), new StorageSharedKeyCredential(account.AccountName, account.SharedKey));
        }

        protected static TableServiceClient Tables(AzureStorageAccount account)
        {
            return new TableServiceClient(Endpoint("TABLE", account), new TableSharedKeyCredential(account.AccountName, account.SharedKey));
        }

        static void Clear(AzureStorageAccount account)
        {
            var tables = Tables(account);
            // Each listing is collected into a list before deletion starts, so the deletions run
            // only after that enumeration has finished.
            foreach (var table in tables.Query().ToList())
                tables.DeleteTable(table.Name);
            var queues = Queues(account);
            foreach (var queue in queues.GetQueues().ToList())
                queues.DeleteQueue(queue.Name);
            var blobs = Blobs(account);
            foreach (var container in blobs.GetBlobContainers().ToList())
                blobs.DeleteBlobContainer(container.Name);
        }

        protected void PutBlob(string container, string name, string content)
        {
            var containerClient = Blobs(Account).GetBlobContainerClient(container);
            containerClient.CreateIfNotExists();
            // The true argument overwrites an existing blob, so calling PutBlob again with the
            // same name replaces its content.
            containerClient.GetBlobClient(name).Upload(BinaryData.FromString(content), true);
        }

        protected List<string> BlobNames(string container)
        {
            return Blobs(Account).GetBlobContainerClient(container).GetBlobs().Select(blob => blob.Name).ToList();
        }

        protected static T Find<T>(Control root, string name) where T : Control
        {
            // Single makes the test fail when the name matches no control or more than one.
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Raises the control's Click as a user's click does, whether or not its tab is showing.
        /// </summary>
        protected static void Click(Control control)
        {
            // OnClick is protected, so it is reached through reflection; this bypasses any check
            // on whether the control is visible.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs action and closes the first modal window it opens with answer; true when one opened.
        /// </summary>
        protected static bool Answer(DialogResult answer, Action action)
        {
            bool answered = false;
            // The Windows Forms timer ticks on the UI thread only while messages are pumped, which
            // a modal window's loop does; if the action opens no modal window, no tick finds one
            // and the result stays false.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (box == null) return;
                    timer.Stop();
                    answered = true;
                    // Setting DialogResult on a modal form closes it and makes ShowDialog return
                    // this answer.
                    box.DialogResult = answer;
                };
                timer.Start();
                action();
            }
            return answered;
        }
    }
}
