using System;
using System.Windows.Forms;

namespace StorageManager {
    /// <summary>
    /// lists the saved account settings, lets the user enter a new one and makes the chosen one current
    /// </summary>
    public partial class AccountManager : Form {
        /// <summary>
        /// the account every repository works with; at start the last account used, or null when
        /// none is saved or its file does not load
        /// </summary>
        public static AzureStorageAccount CurrentAccount = AzureStorageAccount.LoadSetting(StorageManager.Properties.Settings.Default.LastAccount);

        public event SettingsChanged SettingsChanged;

        public AccountManager() {
            InitializeComponent();
            listBoxSettings.Items.AddRange(AzureStorageAccount.GetAllSettingNames().ToArray());
        }

        /// <summary>
        /// loads the chosen setting into the text boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxSettings_SelectedIndexChanged(object sender, EventArgs e) {
            AzureStorageAccount setting = AzureStorageAccount.LoadSetting(listBoxSettings.SelectedItem as string);
            txtSettingName.Text = setting.SettingName;
            txtAccountName.Text = setting.AccountName;
            txtSharedKey.Text = setting.SharedKey;
        }

        /// <summary>
        /// saves what the text boxes hold, makes it the current account and tells the listeners
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e) {
            if (txtAccountName.Text.Trim().Length == 0 || txtSharedKey.Text.Trim().Length == 0) {
                MessageBox.Show("Please enter an account name and a shared key.");
                return;
            }

            AzureStorageAccount setting = AzureStorageAccount.Create(txtAccountName.Text.Trim(), txtSharedKey.Text.Trim());
            // An empty setting name falls back to the account name.
            setting.SettingName = txtSettingName.Text.Trim();
            AzureStorageAccount.Save(setting);

            CurrentAccount = setting;
            if (SettingsChanged != null)
                SettingsChanged(setting);
            this.Close();
        }
    }
}
