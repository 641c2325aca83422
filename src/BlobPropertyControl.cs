using System;
using System.Windows.Forms;

namespace StorageManager {
    /// <summary>
    /// shows the properties of a single blob in the Properties group box
    /// </summary>
    public partial class BlobPropertyControl : UserControl {
        public BlobPropertyControl() {
            InitializeComponent();
        }

        public void ShowProperties(long size) {
            this.lblSize.Text = String.Format("{0} Bytes", size);
        }

        public void ClearProperties() {
            this.lblSize.Text = String.Empty;
        }
    }
}
