namespace SerialsShuffler
{
    partial class SerialsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialsForm));
            this.pickFolderBtn = new System.Windows.Forms.Button();
            this.shuffleBtn = new System.Windows.Forms.Button();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.allSerialsLB = new SerialsShuffler.ListBoxTransparent();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pickFolderBtn
            // 
            this.pickFolderBtn.BackColor = System.Drawing.SystemColors.Control;
            this.pickFolderBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pickFolderBtn.BackgroundImage")));
            this.pickFolderBtn.Location = new System.Drawing.Point(16, 14);
            this.pickFolderBtn.Name = "pickFolderBtn";
            this.pickFolderBtn.Size = new System.Drawing.Size(80, 80);
            this.pickFolderBtn.TabIndex = 0;
            this.toolTip.SetToolTip(this.pickFolderBtn, "Pick folder");
            this.pickFolderBtn.UseVisualStyleBackColor = false;
            this.pickFolderBtn.Click += new System.EventHandler(this.pickFolderBtn_Click);
            // 
            // shuffleBtn
            // 
            this.shuffleBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("shuffleBtn.BackgroundImage")));
            this.shuffleBtn.Location = new System.Drawing.Point(158, 14);
            this.shuffleBtn.Name = "shuffleBtn";
            this.shuffleBtn.Size = new System.Drawing.Size(80, 80);
            this.shuffleBtn.TabIndex = 1;
            this.toolTip.SetToolTip(this.shuffleBtn, "Shuffle");
            this.shuffleBtn.UseVisualStyleBackColor = true;
            this.shuffleBtn.Click += new System.EventHandler(this.shuffleBtn_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameMenuItem,
            this.editMenuItem,
            this.removeMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(118, 70);
            // 
            // renameMenuItem
            // 
            this.renameMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("renameMenuItem.Image")));
            this.renameMenuItem.Name = "renameMenuItem";
            this.renameMenuItem.Size = new System.Drawing.Size(117, 22);
            this.renameMenuItem.Text = "Rename";
            this.renameMenuItem.Click += new System.EventHandler(this.renameMenuItem_Click);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editMenuItem.Image")));
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.Size = new System.Drawing.Size(117, 22);
            this.editMenuItem.Text = "Edit";
            this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeMenuItem.Image")));
            this.removeMenuItem.Name = "removeMenuItem";
            this.removeMenuItem.Size = new System.Drawing.Size(117, 22);
            this.removeMenuItem.Text = "Remove";
            this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            // 
            // allSerialsLB
            // 
            this.allSerialsLB.BackColor = System.Drawing.Color.Transparent;
            this.allSerialsLB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.allSerialsLB.FormattingEnabled = true;
            this.allSerialsLB.ItemHeight = 16;
            this.allSerialsLB.Location = new System.Drawing.Point(16, 109);
            this.allSerialsLB.Name = "allSerialsLB";
            this.allSerialsLB.Size = new System.Drawing.Size(222, 142);
            this.allSerialsLB.TabIndex = 2;
            this.allSerialsLB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.allSerialsLB_MouseDown);
            // 
            // SerialsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(250, 250);
            this.Controls.Add(this.allSerialsLB);
            this.Controls.Add(this.shuffleBtn);
            this.Controls.Add(this.pickFolderBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SerialsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serials Shuffler";
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button pickFolderBtn;
        private System.Windows.Forms.Button shuffleBtn;
        private ListBoxTransparent allSerialsLB;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
