using System;
using System.Windows.Forms;

namespace StorageManager {
    /// <summary>
    /// shows the total size and the number of blobs of a blob container in the Properties group box
    /// </summary>
    public partial class ContainerPropertyControl : UserControl {
        public ContainerPropertyControl() {
            InitializeComponent();
        }

        public void ShowProperties(long size, int blobCount) {
            this.lblSize.Text = String.Format("{0} Bytes", size);
            this.lblBlobCount.Text = blobCount.ToString();
        }

        public void ClearProperties() {
            this.lblSize.Text = String.Empty;
            this.lblBlobCount.Text = String.Empty;
        }
    }
}
