namespace alrera.userui
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbLabelWarn = new System.Windows.Forms.ToolStripLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsbLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbLabelPro = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tablePanelLeft = new System.Windows.Forms.Panel();
            this.tablePanelRight = new System.Windows.Forms.Panel();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(904, 25);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLabelWarn});
            this.toolStrip.Location = new System.Drawing.Point(0, 25);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(904, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tsbLabelWarn
            // 
            this.tsbLabelWarn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbLabelWarn.ForeColor = System.Drawing.Color.Red;
            this.tsbLabelWarn.Name = "tsbLabelWarn";
            this.tsbLabelWarn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsbLabelWarn.Size = new System.Drawing.Size(68, 22);
            this.tsbLabelWarn.Text = "指令未下发";
            this.tsbLabelWarn.Visible = false;
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.White;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLabelInfo,
            this.tsbLabelPro});
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip.Location = new System.Drawing.Point(0, 524);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(904, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip1";
            // 
            // tsbLabelInfo
            // 
            this.tsbLabelInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbLabelInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbLabelInfo.Name = "tsbLabelInfo";
            this.tsbLabelInfo.Size = new System.Drawing.Size(0, 17);
            this.tsbLabelInfo.ToolTipText = "123";
            // 
            // tsbLabelPro
            // 
            this.tsbLabelPro.Name = "tsbLabelPro";
            this.tsbLabelPro.Size = new System.Drawing.Size(0, 17);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.tableLayoutPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 50);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(904, 474);
            this.mainPanel.TabIndex = 3;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.tablePanelLeft, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tablePanelRight, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(904, 474);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // tablePanelLeft
            // 
            this.tablePanelLeft.BackColor = System.Drawing.Color.White;
            this.tablePanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelLeft.Location = new System.Drawing.Point(2, 2);
            this.tablePanelLeft.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanelLeft.Name = "tablePanelLeft";
            this.tablePanelLeft.Size = new System.Drawing.Size(156, 470);
            this.tablePanelLeft.TabIndex = 0;
            // 
            // tablePanelRight
            // 
            this.tablePanelRight.BackColor = System.Drawing.Color.White;
            this.tablePanelRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tablePanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelRight.Location = new System.Drawing.Point(160, 0);
            this.tablePanelRight.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanelRight.Name = "tablePanelRight";
            this.tablePanelRight.Size = new System.Drawing.Size(744, 474);
            this.tablePanelRight.TabIndex = 1;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(96, 21);
            this.toolStripMenuItem1.Text = "易星标技术";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 546);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "ELF-BOX2客户端";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel tablePanelLeft;
        private System.Windows.Forms.Panel tablePanelRight;
        private System.Windows.Forms.ToolStripLabel tsbLabelWarn;
        private System.Windows.Forms.ToolStripStatusLabel tsbLabelInfo;
        private System.Windows.Forms.ToolStripStatusLabel tsbLabelPro;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    }
}
