using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace HybridEncoder
{
    public partial class SlideShowEncoder : System.Windows.Forms.Form
    {
        private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HybridEncoder.SlideShowEncoder));
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.closeToolStripMenuItem.Text = "&Close";
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
			// 
			// projectToolStripMenuItem
			// 
			this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectPathToolStripMenuItem,
            this.selectFileToolStripMenuItem,
            this.newToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.saveToolStripMenuItem});
			this.projectToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
			this.projectToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.projectToolStripMenuItem.Text = "&Project";
			// 
			// selectPathToolStripMenuItem
			// 
			this.selectPathToolStripMenuItem.Name = "selectPathToolStripMenuItem";
			this.selectPathToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.selectPathToolStripMenuItem.Text = "Select &Path";
			this.selectPathToolStripMenuItem.Click += new System.EventHandler(this.selectPathToolStripMenuItem_Click);
			// 
			// selectFileToolStripMenuItem
			// 
			this.selectFileToolStripMenuItem.Name = "selectFileToolStripMenuItem";
			this.selectFileToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.selectFileToolStripMenuItem.Text = "Select &File";
			this.selectFileToolStripMenuItem.Click += new System.EventHandler(this.selectFileToolStripMenuItem_Click);
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.newToolStripMenuItem.Text = "&New";
			this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.deleteToolStripMenuItem.Text = "&Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.saveToolStripMenuItem.Text = "&Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
			this.viewToolStripMenuItem.Text = "&View";
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.refreshToolStripMenuItem.Text = "&Refresh";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
			// 
			// encodeToolStripMenuItem
			// 
			this.encodeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.entryToolStripMenuItem});
			this.encodeToolStripMenuItem.Name = "encodeToolStripMenuItem";
			this.encodeToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
			this.encodeToolStripMenuItem.Text = "En&code";
			// 
			// entryToolStripMenuItem
			// 
			this.entryToolStripMenuItem.Name = "entryToolStripMenuItem";
			this.entryToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
			this.entryToolStripMenuItem.Text = "&Entry";
			this.entryToolStripMenuItem.Click += new System.EventHandler(this.entryToolStripMenuItem_Click);
			// 
			// finalizeToolStripMenuItem
			// 
			this.finalizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browsingUnitSingleBSToolStripMenuItem});
			this.finalizeToolStripMenuItem.Name = "finalizeToolStripMenuItem";
			this.finalizeToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
			this.finalizeToolStripMenuItem.Text = "Finali&ze";
			// 
			// browsingUnitSingleBSToolStripMenuItem
			// 
			this.browsingUnitSingleBSToolStripMenuItem.Name = "browsingUnitSingleBSToolStripMenuItem";
			this.browsingUnitSingleBSToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.browsingUnitSingleBSToolStripMenuItem.Text = "Browsing Unit &Single BS";
			this.browsingUnitSingleBSToolStripMenuItem.Click += new System.EventHandler(this.browsingUnitSingleBSToolStripMenuItem_Click);
			// 
			// reviewToolStripMenuItem
			// 
			this.reviewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingRendererToolStripMenuItem,
            this.ForceSDiToolStripMenuItem1});
			this.reviewToolStripMenuItem.Name = "reviewToolStripMenuItem";
			this.reviewToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
			this.reviewToolStripMenuItem.Text = "&Review";
			// 
			// settingRendererToolStripMenuItem
			// 
			this.settingRendererToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem,
            this.resetToolStripMenuItem});
			this.settingRendererToolStripMenuItem.Name = "settingRendererToolStripMenuItem";
			this.settingRendererToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.settingRendererToolStripMenuItem.Text = "Renderer";
			// 
			// setupToolStripMenuItem
			// 
			this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
			this.setupToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.setupToolStripMenuItem.Text = "Setup";
			this.setupToolStripMenuItem.Click += new System.EventHandler(this.setupToolStripMenuItem_Click);
			// 
			// resetToolStripMenuItem
			// 
			this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
			this.resetToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.resetToolStripMenuItem.Text = "Reset";
			this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
			// 
			// ForceSDiToolStripMenuItem1
			// 
			this.ForceSDiToolStripMenuItem1.Name = "ForceSDiToolStripMenuItem1";
			this.ForceSDiToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.ForceSDiToolStripMenuItem1.Text = "&Force SDI &Field Mode";
			this.ForceSDiToolStripMenuItem1.Click += new System.EventHandler(this.ForceSDiToolStripMenuItem1_Click);
			// 
			// windowToolStripMenuItem
			// 
			this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.window_projectToolStripMenuItem,
            this.monitorToolStripMenuItem});
			this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
			this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
			this.windowToolStripMenuItem.Text = "&Window";
			// 
			// window_projectToolStripMenuItem
			// 
			this.window_projectToolStripMenuItem.Name = "window_projectToolStripMenuItem";
			this.window_projectToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.window_projectToolStripMenuItem.Text = "&Project";
			this.window_projectToolStripMenuItem.Click += new System.EventHandler(this.window_projectToolStripMenuItem_Click);
			// 
			// monitorToolStripMenuItem
			// 
			this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
			this.monitorToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.monitorToolStripMenuItem.Text = "&Monitor";
			this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// versionToolStripMenuItem
			// 
			this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
			this.versionToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.versionToolStripMenuItem.Text = "&Version";
			this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
			// 
			// reviewControl1
			// 
			this.reviewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.reviewControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("reviewControl1.BackgroundImage")));
			this.reviewControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.reviewControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.reviewControl1.Location = new System.Drawing.Point(9, 2);
			this.reviewControl1.m_iCurrentFrame = 0;
			this.reviewControl1.m_iSelectedBoard = 0;
			this.reviewControl1.m_SaveGraphXmlFile = "";
			this.reviewControl1.m_SaveXmlFile = "";
			this.reviewControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.reviewControl1.Name = "reviewControl1";
			this.reviewControl1.Size = new System.Drawing.Size(591, 417);
			this.reviewControl1.TabIndex = 0;
			// 
			// SlideShowEncoder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1144, 923);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.statusStrip2);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MinimumSize = new System.Drawing.Size(1152, 950);
			this.Name = "SlideShowEncoder";
			this.Text = "Slide Show Encoder";
			this.Load += new System.EventHandler(this.SlideShowEncoder_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SlideShowEncoder_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SlideShowEncoder_KeyDown);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.contextMenuStrip_Treeview.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.tabControl_StillImage.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabControl_StillImageJob.ResumeLayout(false);
			this.tabPage_Project.ResumeLayout(false);
			this.groupBox_CommonSetting.ResumeLayout(false);
			this.groupBox_CommonSetting.PerformLayout();
			this.groupBox_SlideShow_Mode.ResumeLayout(false);
			this.groupBox_Index.ResumeLayout(false);
			this.groupBox_Index.PerformLayout();
			this.tabPage_StillParam.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chckNumericUpDown_StillMaxBitRate)).EndInit();
			this.panel_Still.ResumeLayout(false);
			this.panel_AVC_Still.ResumeLayout(false);
			this.groupBox_AVC_Still.ResumeLayout(false);
			this.groupBox_Deblocking_Still.ResumeLayout(false);
			this.groupBox_VideoSignal_Still.ResumeLayout(false);
			this.groupBox_HighProfile_Still.ResumeLayout(false);
			this.panel_MPEG2_Still.ResumeLayout(false);
			this.groupBox_MPEG2_Still.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chckNumericUpDown_StillAveBitRate)).EndInit();
			this.tabPage_MovieParam.ResumeLayout(false);
			this.panel_Movie.ResumeLayout(false);
			this.panel_Movie_AVC.ResumeLayout(false);
			this.groupBox_AVC.ResumeLayout(false);
			this.groupBox_Gop_Movie.ResumeLayout(false);
			this.groupBox_Gop_Movie.PerformLayout();
			this.groupBox_GOPStruct_Movie.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AppInterval_Movie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IDRInterval_Movie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxInterval_Movie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DefaultInterval_Movie)).EndInit();
			this.groupBox_HighProfile.ResumeLayout(false);
			this.groupBox_Custom.ResumeLayout(false);
			this.panel_Movie_MPEG2.ResumeLayout(false);
			this.groupBox_MPEG2.ResumeLayout(false);
			this.groupBox_Custom_MPEG2.ResumeLayout(false);
			this.groupBox_GOP_MPEG2.ResumeLayout(false);
			this.groupBox_GOP_MPEG2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chckNumericUpDown_baseN_Movie)).EndInit();
			this.groupBox_Delocking_Movie.ResumeLayout(false);
			this.groupBox_Delocking_Movie.PerformLayout();
			this.groupBox_VUI_Movie.ResumeLayout(false);
			this.tabPage_Information.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.groupBox_Source.ResumeLayout(false);
			this.groupBox_Source.PerformLayout();
			this.contextMenuStrip_SourceList.ResumeLayout(false);
			this.groupBox_Still_Picture.ResumeLayout(false);
			this.groupBox_Movie.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.tabControl_Monitor.ResumeLayout(false);
			this.tabPage_Still.ResumeLayout(false);
			this.tabPage_Movie.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.statusStrip2.ResumeLayout(false);
			this.statusStrip2.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}		
    }
}
