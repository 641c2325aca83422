using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Samples.ServiceHosting.StorageClient;
using StorageManager.Repositories;
using System.Windows.Forms;
using System.IO;

namespace StorageManager {
    public partial class Form1 : Form {
        private StorageManager.BlobPropertyControl blobPropControl = null;
        private StorageManager.ContainerPropertyControl containerPropControl = null;
        private StorageManager.ActionScope CurrentActionScope = StorageManager.ActionScope.None;

        private TableRepository _repTable = null;
        private QueueRepository _repQueue = null;
        private BlobRepository _repBlob = null;

        public Form1() {
            InitializeComponent();

            // Without an account the repositories stay null. Content is loaded only after the
            // settings window raises SettingsChanged.
            if (AccountManager.CurrentAccount == null) {
                // if no account has been entered yet, force the user to do so
                MessageBox.Show("No settings have been created yet, please enter information for at least one storage account");
                ShowSettingsManager();
            } else {
                this.Log(String.Format("Using Account {0}", AccountManager.CurrentAccount.SettingName));
                this.SetTitle(AccountManager.CurrentAccount.SettingName);
                this.RefreshContent();
            }

            // The saved path is restored, but btnCopy stays disabled until a selection calls
            // ActionScopeChanged.
            lblPath.Text = StorageManager.Properties.Settings.Default.LastSavePath;
        }


        /// <summary>
        /// updates the UI according to the given action to enable or disable
        /// buttons and other controls with text bindings
        /// </summary>
        /// <param name="action"></param>
        private void ActionScopeChanged(ActionScope action) {
            this.CurrentActionScope = action;
            // The path only has to be non-empty here. Whether the folder exists is checked only in
            // btnSetLocation_Click.
            Boolean pathIsValid = lblPath.Text.Trim().Length > 0;

            switch (action) {
                case ActionScope.None:
                    this.btnCopy.Text = "Copy";
                    this.btnCopy.Enabled = false;
                    this.btnDeleteBlob.Text = "Delete";
                    this.btnDeleteBlob.Enabled = false;
                    break;
                case ActionScope.Container:
                    this.btnCopy.Text = "Copy Container";
                    this.btnCopy.Enabled = pathIsValid;
                    this.btnDeleteBlob.Text = "Delete Container";
                    this.btnDeleteBlob.Enabled = true;
                    break;
                case ActionScope.Blob:
                    this.btnCopy.Text = "Copy Blob";
                    this.btnCopy.Enabled = pathIsValid;
                    this.btnDeleteBlob.Text = "Delete Blob";
                    this.btnDeleteBlob.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// sets the application title including the name of the currently active account 
        /// </summary>
        /// <param name="accountName"></param>
        private void SetTitle(String accountName) {
            this.Text = String.Format("Caltavan Storage Manager [Account: {0}]", accountName);
        }

        /// <summary>
        /// clears and repopulates all UI controls with contents from the tables, queues and blob containers
        /// </summary>
        private void RefreshContent() {
            using (new HourGlass()) {
                // initialize repositories
                _repBlob = new BlobRepository(AccountManager.CurrentAccount.BlobStorageAccountInfo);
                _repQueue = new QueueRepository(AccountManager.CurrentAccount.QueueStorageAccountInfo);
                _repTable = new TableRepository(AccountManager.CurrentAccount.TableStorageAccountInfo);

                // load overview tab
                this.labelTableCount.Text = String.Format("{0} Tables", _repTable.Count());
                this.labelQueueCount.Text = String.Format("{0} Queues", _repQueue.Count());
                // The blob count covers all containers. For example, 2 containers holding 3 and 4
                // blobs show "7 Blobs in 2 containers".
                this.labelBlobCount.Text = String.Format("{0} Blobs in {1} containers", _repBlob.CountAllBlobs(), _repBlob.CountContainers());

                // load table tab
                this.CreateTableList();

                // load blob tab by populating blob containers
                this.CreateContainerList();
                // Reloading the containers leaves none selected, so blobs and properties of the
                // previous selection are cleared.
                this.listBoxBlobs.Items.Clear();
                this.grpBoxProperties.Controls.Clear();
            }
        }

        /// <summary>
        /// works with the TableRepository to create a fresh table list
        /// </summary>
        public void CreateTableList() {
            // The table list is fetched again from storage on every call.
            List<String> tables = _repTable.List();
            FillTableList(tables);
        }

        /// <summary>
        /// works with the BlobRepository to create a fresh Container list
        /// </summary>
        public void CreateContainerList() {
            List<String> containers = _repBlob.GetContainerNames();
            FillContainerList(containers);
        }


        /// <summary>
        /// populates the controls in the table tab with fresh content
        /// </summary>
        /// <param name="tables"></param>
        public void FillTableList(List<String> tables) {
            this.Log("Listing Tables");
            flowPanelTable.Controls.Clear();

            List<CheckBox> checkBoxList = new List<CheckBox>();
            CheckBox tempCheckbox;
            // Each table becomes an unchecked checkbox whose Text is the table name.
            // getSelectedCheckBoxes relies on that Text to find the name.
            foreach (string curTable in tables) {
                tempCheckbox = new CheckBox();
                tempCheckbox.AutoSize = true;
                tempCheckbox.Text = curTable;
                tempCheckbox.Checked = false;
                checkBoxList.Add(tempCheckbox);
            }
            flowPanelTable.Controls.AddRange(checkBoxList.ToArray());
        }
        /// <summary>
        /// determines which tables has been selected in the UI and deletes them using the API
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteTables_Click(object sender, EventArgs e) {
            // Tables are deleted without a confirmation dialog. The list is reloaded afterwards
            // even when nothing was checked.
            List<String> selectedTables = getSelectedCheckBoxes(flowPanelTable);
            if (selectedTables != null && selectedTables.Count > 0) {
                foreach (string curTable in selectedTables) {
                    _repTable.Delete(curTable);
                    Log(String.Format("Deleting Table {0}", curTable));
                }
            }
            this.CreateTableList();
        }

        /// <summary>
        /// determines which checkboxes have been marked true on the flowLayoutPanel-Container
        /// </summary>
        /// <param name="targetPanel"></param>
        /// <returns>strings representing the names of the checked items</returns>
        private List<String> getSelectedCheckBoxes(FlowLayoutPanel targetPanel) {
            List<String> identifier = new List<String>();
            // Only CheckBox controls in the panel count. Any other control is ignored.
            foreach (Object curControlObject in targetPanel.Controls) {
                if (curControlObject is CheckBox) {
                    var curCheckbox = curControlObject as CheckBox;
                    if (curCheckbox.Checked) {
                        identifier.Add(curCheckbox.Text);
                    }
                }
            }
            return identifier;
        }

        /// <summary>
        /// populates the controls in the blob tab with fresh content
        /// </summary>
        /// <param name="containers"></param>
        public void FillContainerList(List<string> containers) {
            this.Log("Listing Blob Containers");
            listBoxContainers.Items.Clear();
            listBoxContainers.Items.AddRange(containers.ToArray());
        }

        /// <summary>
        /// inserts a message in the log area of the user interface
        /// </summary>
        /// <param name="text"></param>
        public void Log(string text) {
            string logEntry = String.Format("[{0}] {1}", DateTime.Now.ToLongTimeString(), text);
            // Entries are inserted at index 0, so the newest message is always at the top.
            this.listBoxLog.Items.Insert(0, logEntry);
            // Refresh forces a repaint so the message appears even while a long operation blocks
            // the UI thread.
            this.listBoxLog.Refresh();
        }

        /// <summary>
        /// shows the folder dialog to choose a new path for copying data and stores the new value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetLocation_Click(object sender, EventArgs e) {
            DialogResult result = folderBrowserDialog1.ShowDialog();

            // The button is disabled first and re-enabled only when the resulting path exists. A
            // cancelled dialog therefore keeps the old path but still re-checks it.
            this.btnCopy.Enabled = false;
            if (result == DialogResult.OK) {
                this.lblPath.Text = folderBrowserDialog1.SelectedPath;
            }

            // enable copy button only if the location is valid
            if (Directory.Exists(lblPath.Text)) {
                this.btnCopy.Enabled = true;
                // The path is persisted only when the folder exists, so the next start restores a
                // folder that existed when it was chosen.
                StorageManager.Properties.Settings.Default.LastSavePath = lblPath.Text;
                StorageManager.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// works with the BlobRepository copy the selection in listBoxContainers to disk using the path in lblPath
        /// (copy container scope)
        /// copies the selected blobs from the selected container (exactly ONE) to disk using the path in lblPath 
        /// (copy blob scope)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e) {
            using (new HourGlass()) {
                if (CurrentActionScope == ActionScope.Container) {
                    // get selected containers
                    List<String> l_seldContainers = listBoxContainers.SelectedItems.Cast<string>().ToList();
                    if (l_seldContainers.Count > 0) {
                        foreach (string container in l_seldContainers) {
                            this.Log(String.Format("Starting to save container {0} to disk path {1}", container, lblPath.Text));
                            // A false return is logged as an empty container that was skipped.
                            bool containerSaved = _repBlob.SaveContainerToDisk(container, lblPath.Text);
                            if (containerSaved)
                                this.Log(String.Format("Finished saving container {0}", container));
                            else
                                this.Log(String.Format("Skipped empty container {0}", container));
                        }
                    } else {
                        MessageBox.Show("No container has been selected.");
                    }
                } else if (CurrentActionScope == ActionScope.Blob) {
                    // first get selected blobs
                    List<String> l_seldBlobs = listBoxBlobs.SelectedItems.Cast<string>().ToList();

                    // get list of selected containers from UI
                    List<String> l_seldContainers = listBoxContainers.SelectedItems.Cast<string>().ToList();
                    if (l_seldBlobs.Count < 1) {
                        MessageBox.Show("No blob has been selected.");
                        return;
                    }
                    // Blob names are resolved within one container, so exactly one container must
                    // be selected.
                    if (l_seldContainers.Count != 1) {
                        MessageBox.Show("Please select exactly one container.");
                        return;
                    }
                    foreach (string blob in l_seldBlobs) {
                        // Blobs are saved one by one. An exception stops the loop, and the blobs
                        // already saved stay on disk.
                        _repBlob.SaveBlobToDisk(l_seldContainers[0], blob, lblPath.Text);
                        this.Log(String.Format("Saved Blob {0} to disk path {1}", blob, lblPath.Text));
                    }
                }
            }
        }

        /// <summary>
        /// opens the AccountManager window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void manageAccountsToolStripMenuItem_Click(object sender, EventArgs e) {
            this.ShowSettingsManager();
        }

        /// <summary>
        /// opens a new instance of the AccountManager form
        ///</summary>
        private void ShowSettingsManager() {
            AccountManager settingsManager = new AccountManager();
            // Each settings window is a new instance, so the handler is attached to each one. Any
            // of them can trigger a refresh.
            settingsManager.SettingsChanged += new SettingsChanged(settingsManager_SettingsChanged);
            settingsManager.Show();
        }

        /// <summary>
        /// updates the application title and the repository objects when settings change 
        /// </summary>
        /// <param name="setting"></param>
        void settingsManager_SettingsChanged(AzureStorageAccount setting) {
            // The chosen account name is stored so it can be used as the last account on the next
            // start.
            StorageManager.Properties.Settings.Default.LastAccount = setting.SettingName;
            StorageManager.Properties.Settings.Default.Save();

            this.SetTitle(setting.SettingName);

            // RefreshContent rebuilds all three repositories from AccountManager.CurrentAccount
            // and reloads every tab.
            this.RefreshContent();
        }

        /// <summary>
        /// Shows properties of the selected blobcontainer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxContainers_SelectedIndexChanged(object sender, EventArgs e) {
            ListBox.SelectedObjectCollection listitems = this.listBoxContainers.SelectedItems;
            // Any change in the container selection, including deselecting everything, puts the
            // form in Container scope. Copy and Delete then act on the selected containers.
            this.ActionScopeChanged(ActionScope.Container);

            // Blobs and container properties are shown only for exactly one selected container.
            // With zero or several selected, the blob list is emptied instead, and the Container
            // scope is set again as below, since clearing a selected blob switches it to Blob.
            if (listitems.Count != 1) {
                this.listBoxBlobs.Items.Clear();
                this.ActionScopeChanged(ActionScope.Container);
                if (this.containerPropControl != null)
                    this.containerPropControl.ClearProperties();
            } else {
                using (new HourGlass()) {
                    IEnumerable<BlobProperties> bprList = _repBlob.GetBlobPropertiesInContainer(listitems[0] as String);

                    List<String> blobNames = bprList.Select(prop => prop.Name).ToList();
                    FillBlobList(blobNames);

                    // Sums ContentLength over every blob in the container. For example, blobs of
                    // 100 and 250 bytes give a displayed size of 350.
                    var msize = bprList.Sum(prop => prop.ContentLength);

                    if (this.blobPropControl != null)
                        this.blobPropControl.ClearProperties();
                    // FillBlobList clears listBoxBlobs, and clearing a list box that had a
                    // selection raises its SelectedIndexChanged. That handler switches the scope
                    // to Blob, so the Container scope is set again here after the blob list has
                    // been rebuilt.
                    this.ActionScopeChanged(ActionScope.Container);

                    ShowProperties(msize, blobNames.Count);
                }
            }
        }

        /// <summary>
        /// fills the list of blobs inside the blob container given as a parameter
        /// </summary>
        /// <param name="containerName"></param>
        private void CreateBlobList(string containerName) {
            IEnumerable<BlobProperties> bprList = _repBlob.GetBlobPropertiesInContainer(containerName);

            List<String> blobNames = bprList.Select(prop => prop.Name).ToList();
            FillBlobList(blobNames);
        }

        /// <summary>
        /// fills the blob list binding with new content
        /// </summary>
        /// <param name="items"></param>
        private void FillBlobList(List<string> items) {
            Log("Listing Blobs for selected container");
            listBoxBlobs.Items.Clear();
            listBoxBlobs.Items.AddRange(items.ToArray());
        }

        private void listBoxBlobs_SelectedIndexChanged(object sender, EventArgs e) {
            ListBox.SelectedObjectCollection listitems = this.listBoxBlobs.SelectedItems;
            // Selecting blobs switches Copy and Delete to Blob scope. These buttons still require
            // exactly one selected container when they run.
            this.ActionScopeChanged(ActionScope.Blob);

            // Properties are shown for a single blob only. With several blobs selected, the
            // previous values are cleared.
            if (listitems.Count != 1) {
                if (this.blobPropControl != null)
                    this.blobPropControl.ClearProperties();
            } else {
                using (new HourGlass()) {
                    // SelectedItem returns the first selected container. This handler only runs
                    // after the container handler has filled the blob list, which happens only
                    // with exactly one container selected.
                    var bProp = _repBlob.GetBlobProperties(this.listBoxContainers.SelectedItem as string, listitems[0] as string);
                    ShowProperties(bProp.ContentLength);
                }
            }
        }

        /// <summary>
        /// displays properties in the UI
        /// </summary>
        /// <param name="size"></param>
        /// <param name="blobCount"></param>
        private void ShowProperties(long size, int? blobCount = null) {
            // Both property controls are placed in the same group box, so it is emptied first to
            // keep only one visible.
            this.grpBoxProperties.Controls.Clear();
            
            // A null blobCount means a single blob. A value, including zero, means a whole
            // container.
            if (!blobCount.HasValue) { // single blob
                this.blobPropControl = new BlobPropertyControl();
                this.blobPropControl.ShowProperties(size);

                // add it to the group box
                grpBoxProperties.Controls.Add(this.blobPropControl);
                this.blobPropControl.Show();

            } else {
                // blob container Properties
                this.containerPropControl = new ContainerPropertyControl();
                this.containerPropControl.ShowProperties(size, blobCount.Value);

                // add it to the group box
                grpBoxProperties.Controls.Add(this.containerPropControl);
                this.containerPropControl.Show();
            }
        }

        /// <summary>
        /// triggers a refresh of all important controls in the UI, i.e. containers and tables
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e) {
            this.RefreshContent();
        }

        /// <summary>
        /// decides whether blobs or containers should be deleted depending on the current action scope
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteBlob_Click(object sender, EventArgs e) {
            if (this.CurrentActionScope == ActionScope.Blob) {
                // first get selected blobs
                List<String> seldBlobs = listBoxBlobs.SelectedItems.Cast<string>().ToList();

                // get list of selected containers from UI
                List<String> seldContainers = listBoxContainers.SelectedItems.Cast<string>().ToList();
                if (seldBlobs.Count < 1) {
                    MessageBox.Show("No blob has been selected.");
                    return;
                }
                if (seldContainers.Count != 1) {
                    MessageBox.Show("Please select exactly one container.");
                    return;
                }
                String submessage;
                // Chooses singular or plural for the prompt. For example, 3 blobs give "the
                // selected 3 blobs", and 1 gives "1 blob".
                if (seldBlobs.Count > 1) {
                    submessage = "blobs";
                } else {
                    submessage = "blob";
                }
                DialogResult result = MessageBox.Show(
                            this,
                            String.Format("Do you really want to delete the selected {0} {1}?",
                            seldBlobs.Count, submessage),
                            "Confirmation",
                            MessageBoxButtons.YesNo);

                // Nothing is deleted unless the user answers Yes.
                if (result == DialogResult.Yes) {
                    // delete all selected blobs
                    foreach (string blob in seldBlobs) {
                        _repBlob.DeleteBlob(seldContainers[0], blob);
                    }
                    // The blob list is reloaded from storage after deletion.
                    this.CreateBlobList(seldContainers[0]);
                }
            } else if (this.CurrentActionScope == ActionScope.Container) {
                // get selected containers
                List<String> seldContainers = listBoxContainers.SelectedItems.Cast<string>().ToList();
                // Unlike Blob scope, this branch shows a message and does nothing more when no
                // container is selected.
                if (seldContainers.Count < 1) {
                    MessageBox.Show("No container has been selected.");
                } else {
                    String submessage;
                    if (seldContainers.Count > 1) {
                        submessage = "containers";
                    } else {
                        submessage = "container";
                    }
                    DialogResult result = MessageBox.Show(
                            this,
                            String.Format("Do you really want to delete the selected {0} {1}?",
                            seldContainers.Count, submessage),
                            "Confirmation",
                            MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes) {
                        foreach (string container in seldContainers) {
                            _repBlob.DeleteContainer(container);
                        }
                        // The deleted containers' blobs must not stay listed, so the blob list is
                        // cleared along with the reload.
                        this.CreateContainerList();
                        this.listBoxBlobs.Items.Clear();
                    }
                }
            }
        }
    }
}
