using System;
using System.Windows.Forms;

namespace StorageManager {
    partial class ContainerPropertyControl : UserControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.labelSize = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.labelBlobCount = new System.Windows.Forms.Label();
            this.lblBlobCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(3, 3);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(57, 13);
            this.labelSize.TabIndex = 0;
            this.labelSize.Text = "Total Size:";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(100, 3);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(0, 13);
            this.lblSize.TabIndex = 1;
            // 
            // labelBlobCount
            // 
            this.labelBlobCount.AutoSize = true;
            this.labelBlobCount.Location = new System.Drawing.Point(3, 25);
            this.labelBlobCount.Name = "labelBlobCount";
            this.labelBlobCount.Size = new System.Drawing.Size(36, 13);
            this.labelBlobCount.TabIndex = 2;
            this.labelBlobCount.Text = "Blobs:";
            // 
            // lblBlobCount
            // 
            this.lblBlobCount.AutoSize = true;
            this.lblBlobCount.Location = new System.Drawing.Point(100, 25);
            this.lblBlobCount.Name = "lblBlobCount";
            this.lblBlobCount.Size = new System.Drawing.Size(0, 13);
            this.lblBlobCount.TabIndex = 3;
            // 
            // ContainerPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.labelBlobCount);
            this.Controls.Add(this.lblBlobCount);
            this.Location = new System.Drawing.Point(6, 19);
            this.Name = "ContainerPropertyControl";
            this.Size = new System.Drawing.Size(400, 70);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label labelBlobCount;
        private System.Windows.Forms.Label lblBlobCount;
    }
}
