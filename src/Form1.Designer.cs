using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace StorageManager {
    partial class Form1 : Form {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageOverview = new System.Windows.Forms.TabPage();
            this.labelQueueCount = new System.Windows.Forms.Label();
            this.labelBlobCount = new System.Windows.Forms.Label();
            this.labelTableCount = new System.Windows.Forms.Label();
            this.tabPageTable = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnDeleteTables = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowPanelTable = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPageBlob = new System.Windows.Forms.TabPage();
            this.grpBoxProperties = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.btnSetLocation = new System.Windows.Forms.Button();
            this.btnDeleteBlob = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.grpBoxBlobs = new System.Windows.Forms.GroupBox();
            this.listBoxBlobs = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listBoxContainers = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listBoxLog = new System.Windows.Forms.ListBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.accountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl.SuspendLayout();
            this.tabPageOverview.SuspendLayout();
            this.tabPageTable.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageBlob.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpBoxBlobs.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageOverview);
            this.tabControl.Controls.Add(this.tabPageTable);
            this.tabControl.Controls.Add(this.tabPageBlob);
            this.tabControl.Location = new System.Drawing.Point(13, 27);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(637, 411);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageOverview
            // 
            this.tabPageOverview.Controls.Add(this.labelQueueCount);
            this.tabPageOverview.Controls.Add(this.labelBlobCount);
            this.tabPageOverview.Controls.Add(this.labelTableCount);
            this.tabPageOverview.Location = new System.Drawing.Point(4, 22);
            this.tabPageOverview.Name = "tabPageOverview";
            this.tabPageOverview.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOverview.Size = new System.Drawing.Size(629, 346);
            this.tabPageOverview.TabIndex = 0;
            this.tabPageOverview.Text = "Overview";
            this.tabPageOverview.UseVisualStyleBackColor = true;
            // 
            // labelQueueCount
            // 
            this.labelQueueCount.AutoSize = true;
            this.labelQueueCount.Location = new System.Drawing.Point(7, 28);
            this.labelQueueCount.Name = "labelQueueCount";
            this.labelQueueCount.Size = new System.Drawing.Size(67, 13);
            this.labelQueueCount.TabIndex = 1;
            this.labelQueueCount.Text = "QueueCount";
            // 
            // labelBlobCount
            // 
            this.labelBlobCount.AutoSize = true;
            this.labelBlobCount.Location = new System.Drawing.Point(6, 55);
            this.labelBlobCount.Name = "labelBlobCount";
            this.labelBlobCount.Size = new System.Drawing.Size(56, 13);
            this.labelBlobCount.TabIndex = 0;
            this.labelBlobCount.Text = "BlobCount";
            // 
            // labelTableCount
            // 
            this.labelTableCount.AutoSize = true;
            this.labelTableCount.Location = new System.Drawing.Point(7, 3);
            this.labelTableCount.Name = "labelTableCount";
            this.labelTableCount.Size = new System.Drawing.Size(62, 13);
            this.labelTableCount.TabIndex = 0;
            this.labelTableCount.Text = "TableCount";
            // 
            // tabPageTable
            // 
            this.tabPageTable.Controls.Add(this.groupBox4);
            this.tabPageTable.Controls.Add(this.groupBox1);
            this.tabPageTable.Location = new System.Drawing.Point(4, 22);
            this.tabPageTable.Name = "tabPageTable";
            this.tabPageTable.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTable.Size = new System.Drawing.Size(629, 385);
            this.tabPageTable.TabIndex = 1;
            this.tabPageTable.Text = "Table";
            this.tabPageTable.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnDeleteTables);
            this.groupBox4.Location = new System.Drawing.Point(250, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(373, 60);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Options";
            // 
            // btnDeleteTables
            // 
            this.btnDeleteTables.AutoSize = true;
            this.btnDeleteTables.Location = new System.Drawing.Point(6, 19);
            this.btnDeleteTables.Name = "btnDeleteTables";
            this.btnDeleteTables.Size = new System.Drawing.Size(93, 23);
            this.btnDeleteTables.TabIndex = 7;
            this.btnDeleteTables.Text = "Delete Selected";
            this.btnDeleteTables.UseVisualStyleBackColor = true;
            this.btnDeleteTables.Click += new System.EventHandler(this.btnDeleteTables_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowPanelTable);
            this.groupBox1.Location = new System.Drawing.Point(6, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 372);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Existing Tables";
            // 
            // flowPanelTable
            // 
            this.flowPanelTable.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanelTable.Location = new System.Drawing.Point(6, 19);
            this.flowPanelTable.Name = "flowPanelTable";
            this.flowPanelTable.Size = new System.Drawing.Size(225, 347);
            this.flowPanelTable.TabIndex = 1;
            // 
            // tabPageBlob
            // 
            this.tabPageBlob.Controls.Add(this.groupBox5);
            this.tabPageBlob.Controls.Add(this.grpBoxProperties);
            this.tabPageBlob.Controls.Add(this.grpBoxBlobs);
            this.tabPageBlob.Controls.Add(this.groupBox3);
            this.tabPageBlob.Location = new System.Drawing.Point(4, 22);
            this.tabPageBlob.Name = "tabPageBlob";
            this.tabPageBlob.Size = new System.Drawing.Size(629, 385);
            this.tabPageBlob.TabIndex = 2;
            this.tabPageBlob.Text = "Blob";
            this.tabPageBlob.UseVisualStyleBackColor = true;
            // 
            // grpBoxProperties
            // 
            this.grpBoxProperties.Location = new System.Drawing.Point(209, 283);
            this.grpBoxProperties.Name = "grpBoxProperties";
            this.grpBoxProperties.Size = new System.Drawing.Size(415, 99);
            this.grpBoxProperties.TabIndex = 4;
            this.grpBoxProperties.TabStop = false;
            this.grpBoxProperties.Text = "Properties";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblPath);
            this.groupBox5.Controls.Add(this.btnSetLocation);
            this.groupBox5.Controls.Add(this.btnDeleteBlob);
            this.groupBox5.Controls.Add(this.btnCopy);
            this.groupBox5.Location = new System.Drawing.Point(209, 205);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(408, 72);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Options";
            // 
            // lblPath
            // 
            this.lblPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPath.Location = new System.Drawing.Point(6, 42);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(292, 22);
            this.lblPath.TabIndex = 2;
            // 
            // btnSetLocation
            // 
            this.btnSetLocation.Location = new System.Drawing.Point(6, 16);
            this.btnSetLocation.Name = "btnSetLocation";
            this.btnSetLocation.Size = new System.Drawing.Size(75, 23);
            this.btnSetLocation.TabIndex = 1;
            this.btnSetLocation.Text = "Set Location";
            this.btnSetLocation.UseVisualStyleBackColor = true;
            this.btnSetLocation.Click += new System.EventHandler(this.btnSetLocation_Click);
            // 
            // btnDeleteBlob
            // 
            this.btnDeleteBlob.Enabled = false;
            this.btnDeleteBlob.Location = new System.Drawing.Point(304, 45);
            this.btnDeleteBlob.Name = "btnDeleteBlob";
            this.btnDeleteBlob.Size = new System.Drawing.Size(98, 23);
            this.btnDeleteBlob.TabIndex = 3;
            this.btnDeleteBlob.Text = "Delete";
            this.btnDeleteBlob.UseVisualStyleBackColor = true;
            this.btnDeleteBlob.Click += new System.EventHandler(this.btnDeleteBlob_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Location = new System.Drawing.Point(304, 16);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(98, 23);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // grpBoxBlobs
            // 
            this.grpBoxBlobs.Controls.Add(this.listBoxBlobs);
            this.grpBoxBlobs.Location = new System.Drawing.Point(208, 4);
            this.grpBoxBlobs.Name = "grpBoxBlobs";
            this.grpBoxBlobs.Size = new System.Drawing.Size(415, 195);
            this.grpBoxBlobs.TabIndex = 0;
            this.grpBoxBlobs.TabStop = false;
            this.grpBoxBlobs.Text = "Blobs";
            // 
            // listBoxBlobs
            // 
            this.listBoxBlobs.FormattingEnabled = true;
            this.listBoxBlobs.Location = new System.Drawing.Point(7, 20);
            this.listBoxBlobs.Name = "listBoxBlobs";
            this.listBoxBlobs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxBlobs.Size = new System.Drawing.Size(402, 160);
            this.listBoxBlobs.TabIndex = 0;
            this.listBoxBlobs.SelectedIndexChanged += new System.EventHandler(this.listBoxBlobs_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listBoxContainers);
            this.groupBox3.Location = new System.Drawing.Point(4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(198, 378);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Containers";
            // 
            // listBoxContainers
            // 
            this.listBoxContainers.FormattingEnabled = true;
            this.listBoxContainers.Location = new System.Drawing.Point(7, 20);
            this.listBoxContainers.Name = "listBoxContainers";
            this.listBoxContainers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxContainers.Size = new System.Drawing.Size(185, 342);
            this.listBoxContainers.TabIndex = 0;
            this.listBoxContainers.SelectedIndexChanged += new System.EventHandler(this.listBoxContainers_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listBoxLog);
            this.groupBox2.Location = new System.Drawing.Point(12, 444);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(638, 94);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Output";
            // 
            // listBoxLog
            // 
            this.listBoxLog.FormattingEnabled = true;
            this.listBoxLog.Location = new System.Drawing.Point(5, 20);
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxLog.Size = new System.Drawing.Size(627, 69);
            this.listBoxLog.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(662, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // accountToolStripMenuItem
            // 
            this.accountToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageAccountsToolStripMenuItem});
            this.accountToolStripMenuItem.Name = "accountToolStripMenuItem";
            this.accountToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.accountToolStripMenuItem.Text = "Account";
            // 
            // manageAccountsToolStripMenuItem
            // 
            this.manageAccountsToolStripMenuItem.Name = "manageAccountsToolStripMenuItem";
            this.manageAccountsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.manageAccountsToolStripMenuItem.Text = "Manage Accounts";
            this.manageAccountsToolStripMenuItem.Click += new System.EventHandler(this.manageAccountsToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 550);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Caltavan Storage Manager";
            this.tabControl.ResumeLayout(false);
            this.tabPageOverview.ResumeLayout(false);
            this.tabPageOverview.PerformLayout();
            this.tabPageTable.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabPageBlob.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.grpBoxBlobs.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageOverview;
        private System.Windows.Forms.TabPage tabPageTable;
        private System.Windows.Forms.FlowLayoutPanel flowPanelTable;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelTableCount;
        private System.Windows.Forms.Label labelQueueCount;
        private System.Windows.Forms.TabPage tabPageBlob;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSetLocation;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label labelBlobCount;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem accountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageAccountsToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpBoxBlobs;
        private System.Windows.Forms.GroupBox grpBoxProperties;
        private System.Windows.Forms.ListBox listBoxContainers;
        private System.Windows.Forms.ListBox listBoxBlobs;
        private System.Windows.Forms.ListBox listBoxLog;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Button btnDeleteTables;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnDeleteBlob;
    }
}
