using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Schema;

using CustomizeClassLib;


using CommonCtrlLib;

namespace HybridEncoder
{
    public partial class SlideShowEncoder 
    {
        //----------------------------------------------------------------------
        private void InitializeComponentPart2()
        {
            // 
            // textBox_Prefix
            // 
            this.textBox_Prefix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Prefix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_Prefix.Location = new System.Drawing.Point(167, 89);
            this.textBox_Prefix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Prefix.Name = "textBox_Prefix";
            this.textBox_Prefix.Size = new System.Drawing.Size(284, 21);
            this.textBox_Prefix.TabIndex = 4;
             
            // 
            // label_Prefix
            // 
            this.label_Prefix.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_Prefix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Prefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Prefix.Location = new System.Drawing.Point(15, 92);
            this.label_Prefix.Name = "label_Prefix";
            this.label_Prefix.Size = new System.Drawing.Size(131, 15);
            this.label_Prefix.TabIndex = 0;
            this.label_Prefix.Text = "Filename Prefix";

            // 
            // textBox_Content
            // 
            this.textBox_Content.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Content.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Content.Location = new System.Drawing.Point(167, 68);
            this.textBox_Content.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Content.MaxLength = 256;
            this.textBox_Content.Name = "textBox_Content";
            this.textBox_Content.Size = new System.Drawing.Size(411, 21);
            this.textBox_Content.TabIndex = 3;
            this.textBox_Content.TextChanged += new System.EventHandler(this.textBox_Content_TextChanged);
            // 
            // button_XML
            // 
            this.button_XML.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.button_XML.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_XML.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_XML.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_XML.Location = new System.Drawing.Point(578, 26);
            this.button_XML.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_XML.Name = "button_XML";
            this.button_XML.Size = new System.Drawing.Size(34, 21);
            this.button_XML.TabIndex = 1;
            this.button_XML.Text = "...";
            this.button_XML.Click += new System.EventHandler(this.button_XML_Click);
            // 
            // textBox_XML
            // 
            this.textBox_XML.AllowDrop = true;
            this.textBox_XML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_XML.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_XML.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_XML.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_XML.Location = new System.Drawing.Point(167, 26);
            this.textBox_XML.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_XML.Name = "textBox_XML";
            this.textBox_XML.Size = new System.Drawing.Size(410, 21);
            this.textBox_XML.TabIndex = 0;
            this.textBox_XML.DragDrop += new System.Windows.Forms.DragEventHandler(this.VENC_FOLDER_DragDrop);
            this.textBox_XML.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            
            // 
            // label_ProjectFilePathname
            // 
            this.label_ProjectFilePathname.AutoSize = true;
            this.label_ProjectFilePathname.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_ProjectFilePathname.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ProjectFilePathname.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ProjectFilePathname.Location = new System.Drawing.Point(15, 29);
            this.label_ProjectFilePathname.Name = "label_ProjectFilePathname";
            this.label_ProjectFilePathname.Size = new System.Drawing.Size(150, 15);
            this.label_ProjectFilePathname.TabIndex = 0;
            this.label_ProjectFilePathname.Text = "SENC XML File Pathname";


            // 
            // Still tabPage 
            // 
            this.tabPage_StillParam.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_StillParam.Controls.Add(this.checkBox_Bitmap_Display_Picture);
            this.tabPage_StillParam.Controls.Add(this.label_MaxBitRatekbps_Still);
            this.tabPage_StillParam.Controls.Add(this.chckNumericUpDown_StillMaxBitRate);
            this.tabPage_StillParam.Controls.Add(this.label_MaxBitRate_Still);
            this.tabPage_StillParam.Controls.Add(this.comboBox_DeNoise);
            this.tabPage_StillParam.Controls.Add(this.label_DeNoise);
            this.tabPage_StillParam.Controls.Add(this.comboBox_LowPassFilter);
            this.tabPage_StillParam.Controls.Add(this.label_LowPassFilter);
            this.tabPage_StillParam.Controls.Add(this.panel_Still);
            this.tabPage_StillParam.Controls.Add(this.label_AveBitRate_Still);
            this.tabPage_StillParam.Controls.Add(this.label_AveBitRatekbps_Still);
            this.tabPage_StillParam.Controls.Add(this.chckNumericUpDown_StillAveBitRate);
            this.tabPage_StillParam.Location = new System.Drawing.Point(4, 24);
            this.tabPage_StillParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage_StillParam.Name = "tabPage_StillParam";
            this.tabPage_StillParam.Size = new System.Drawing.Size(875, 522);
            this.tabPage_StillParam.TabIndex = 3;
            this.tabPage_StillParam.Text = "Still Picture";
            // 
            // checkBox_Bitmap_Display_Picture
            // 
            this.checkBox_Bitmap_Display_Picture.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Bitmap_Display_Picture.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_Bitmap_Display_Picture.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Bitmap_Display_Picture.Location = new System.Drawing.Point(25, 61);
            this.checkBox_Bitmap_Display_Picture.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.checkBox_Bitmap_Display_Picture.Name = "checkBox_Bitmap_Display_Picture";
            this.checkBox_Bitmap_Display_Picture.Size = new System.Drawing.Size(150, 19);
            this.checkBox_Bitmap_Display_Picture.TabIndex = 4;
            this.checkBox_Bitmap_Display_Picture.Text = "Stream ID Generator";
            this.checkBox_Bitmap_Display_Picture.TextAlign = System.Drawing.ContentAlignment.TopLeft;

            // 
            // label_MaxBitRatekbps_Still
            // 
            this.label_MaxBitRatekbps_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_MaxBitRatekbps_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MaxBitRatekbps_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_MaxBitRatekbps_Still.Location = new System.Drawing.Point(194, 39);
            this.label_MaxBitRatekbps_Still.Name = "label_MaxBitRatekbps_Still";
            this.label_MaxBitRatekbps_Still.Size = new System.Drawing.Size(78, 18);
            this.label_MaxBitRatekbps_Still.TabIndex = 1051;
            this.label_MaxBitRatekbps_Still.Text = "x100kbps";
            // 
            // chckNumericUpDown_StillMaxBitRate
            // 
            this.chckNumericUpDown_StillMaxBitRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chckNumericUpDown_StillMaxBitRate.Location = new System.Drawing.Point(132, 35);
            this.chckNumericUpDown_StillMaxBitRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chckNumericUpDown_StillMaxBitRate.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.chckNumericUpDown_StillMaxBitRate.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.chckNumericUpDown_StillMaxBitRate.Name = "chckNumericUpDown_StillMaxBitRate";
            this.chckNumericUpDown_StillMaxBitRate.Size = new System.Drawing.Size(56, 21);
            this.chckNumericUpDown_StillMaxBitRate.TabIndex = 1;
            this.chckNumericUpDown_StillMaxBitRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chckNumericUpDown_StillMaxBitRate.TextLength = 32767;
            this.chckNumericUpDown_StillMaxBitRate.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // label_MaxBitRate_Still
            // 
            this.label_MaxBitRate_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_MaxBitRate_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MaxBitRate_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_MaxBitRate_Still.Location = new System.Drawing.Point(22, 38);
            this.label_MaxBitRate_Still.Name = "label_MaxBitRate_Still";
            this.label_MaxBitRate_Still.Size = new System.Drawing.Size(111, 18);
            this.label_MaxBitRate_Still.TabIndex = 1049;
            this.label_MaxBitRate_Still.Text = "Maximum Bit Rate";
            // 
            // comboBox_DeNoise
            // 
            this.comboBox_DeNoise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DeNoise.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_DeNoise.ItemHeight = 15;
            this.comboBox_DeNoise.Location = new System.Drawing.Point(386, 36);
            this.comboBox_DeNoise.Name = "comboBox_DeNoise";
            this.comboBox_DeNoise.Size = new System.Drawing.Size(130, 23);
            this.comboBox_DeNoise.TabIndex = 3;
            // 
            // label_DeNoise
            // 
            this.label_DeNoise.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_DeNoise.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DeNoise.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_DeNoise.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_DeNoise.Location = new System.Drawing.Point(288, 37);
            this.label_DeNoise.Name = "label_DeNoise";
            this.label_DeNoise.Size = new System.Drawing.Size(96, 20);
            this.label_DeNoise.TabIndex = 1048;
            this.label_DeNoise.Text = "De-Noise Filter";
            // 
            // comboBox_LowPassFilter
            // 
            this.comboBox_LowPassFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowPassFilter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_LowPassFilter.ItemHeight = 15;
            this.comboBox_LowPassFilter.Location = new System.Drawing.Point(386, 13);
            this.comboBox_LowPassFilter.Name = "comboBox_LowPassFilter";
            this.comboBox_LowPassFilter.Size = new System.Drawing.Size(130, 23);
            this.comboBox_LowPassFilter.TabIndex = 2;
            // 
            // label_LowPassFilter
            // 
            this.label_LowPassFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_LowPassFilter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_LowPassFilter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_LowPassFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LowPassFilter.Location = new System.Drawing.Point(288, 16);
            this.label_LowPassFilter.Name = "label_LowPassFilter";
            this.label_LowPassFilter.Size = new System.Drawing.Size(96, 21);
            this.label_LowPassFilter.TabIndex = 1046;
            this.label_LowPassFilter.Text = "Low Pass Filter";
            // 
            // panel_Still
            // 
            this.panel_Still.Controls.Add(this.button_Update_Still);
            this.panel_Still.Controls.Add(this.panel_AVC_Still);
            this.panel_Still.Controls.Add(this.panel_MPEG2_Still);
            this.panel_Still.Location = new System.Drawing.Point(25, 91);
            this.panel_Still.Name = "panel_Still";
            this.panel_Still.Size = new System.Drawing.Size(840, 326);
            this.panel_Still.TabIndex = 4;
            // 
            // button_Update_Still
            // 
            this.button_Update_Still.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Update_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Update_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Update_Still.Location = new System.Drawing.Point(740, 73);
            this.button_Update_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Update_Still.Name = "button_Update_Still";
            this.button_Update_Still.Size = new System.Drawing.Size(77, 26);
            this.button_Update_Still.TabIndex = 7;
            this.button_Update_Still.Text = "&Update";
            this.button_Update_Still.UseVisualStyleBackColor = true;
            this.button_Update_Still.Click += new System.EventHandler(this.button_Update_Still_Click);
            // 
            // panel_AVC_Still
            // 
            this.panel_AVC_Still.Controls.Add(this.groupBox_AVC_Still);
            this.panel_AVC_Still.Location = new System.Drawing.Point(3, 104);
            this.panel_AVC_Still.Name = "panel_AVC_Still";
            this.panel_AVC_Still.Size = new System.Drawing.Size(837, 222);
            this.panel_AVC_Still.TabIndex = 6;
            // 
            // groupBox_AVC_Still
            //  
            this.groupBox_AVC_Still.Controls.Add(this.checkBox_Deblocking_Still);
            this.groupBox_AVC_Still.Controls.Add(this.checkBox_VideoSignal_Still);
            this.groupBox_AVC_Still.Controls.Add(this.label2);
            this.groupBox_AVC_Still.Controls.Add(this.groupBox_Deblocking_Still);
            this.groupBox_AVC_Still.Controls.Add(this.groupBox_VideoSignal_Still);
            this.groupBox_AVC_Still.Controls.Add(this.groupBox_HighProfile_Still);
            this.groupBox_AVC_Still.Controls.Add(this.comboBox_MPattern_Still);
            this.groupBox_AVC_Still.Controls.Add(this.label_MPattern);
            this.groupBox_AVC_Still.Controls.Add(this.comboBox_MaxSlice_Still);
            this.groupBox_AVC_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_AVC_Still.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_AVC_Still.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox_AVC_Still.Location = new System.Drawing.Point(16, 4);
            this.groupBox_AVC_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_AVC_Still.Name = "groupBox_AVC_Still";
            this.groupBox_AVC_Still.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_AVC_Still.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox_AVC_Still.Size = new System.Drawing.Size(801, 209);
            this.groupBox_AVC_Still.TabIndex = 0;
            this.groupBox_AVC_Still.TabStop = false;
            this.groupBox_AVC_Still.Text = "H.264/AVC";
            // 
            // checkBox_Deblocking_Still
            // 
            this.checkBox_Deblocking_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Deblocking_Still.Location = new System.Drawing.Point(20, 92);
            this.checkBox_Deblocking_Still.Name = "checkBox_Deblocking_Still";
            this.checkBox_Deblocking_Still.Size = new System.Drawing.Size(22, 35);
            this.checkBox_Deblocking_Still.TabIndex = 2;
            this.checkBox_Deblocking_Still.CheckedChanged += new System.EventHandler(this.checkBox_Deblocking_Still_CheckedChanged);
            // 
            // checkBox_VideoSignal_Still
            // 
            this.checkBox_VideoSignal_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_VideoSignal_Still.Location = new System.Drawing.Point(374, 116);
            this.checkBox_VideoSignal_Still.Name = "checkBox_VideoSignal_Still";
            this.checkBox_VideoSignal_Still.Size = new System.Drawing.Size(15, 24);
            this.checkBox_VideoSignal_Still.TabIndex = 5;
            this.checkBox_VideoSignal_Still.CheckedChanged += new System.EventHandler(this.checkBox_VideoSignal_Still_CheckedChanged);
            // 
            // label2
            // 
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(17, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 24);
            this.label2.TabIndex = 50;
            this.label2.Text = "Maximum Slice Number";
            // 
            // groupBox_Deblocking_Still
            // 
            this.groupBox_Deblocking_Still.Controls.Add(this.deblockingSet1_Still);
            this.groupBox_Deblocking_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Deblocking_Still.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Deblocking_Still.Location = new System.Drawing.Point(9, 100);
            this.groupBox_Deblocking_Still.Name = "groupBox_Deblocking_Still";
            this.groupBox_Deblocking_Still.Size = new System.Drawing.Size(348, 98);
            this.groupBox_Deblocking_Still.TabIndex = 3;
            this.groupBox_Deblocking_Still.TabStop = false;
            this.groupBox_Deblocking_Still.Text = "      Deblocking Filter";
            // 
            // deblockingSet1_Still
            // 
            this.deblockingSet1_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deblockingSet1_Still.Location = new System.Drawing.Point(6, 21);
            this.deblockingSet1_Still.m_DebAlpha = 0;
            this.deblockingSet1_Still.m_DebBeta = 0;
            this.deblockingSet1_Still.Name = "deblockingSet1_Still";
            this.deblockingSet1_Still.Size = new System.Drawing.Size(332, 73);
            this.deblockingSet1_Still.TabIndex = 0;
            // 
            // groupBox_VideoSignal_Still
            // 
            this.groupBox_VideoSignal_Still.Controls.Add(this.label_ColourDescription_Still);
            this.groupBox_VideoSignal_Still.Controls.Add(this.comboBox_ColorDescription_Still);
            this.groupBox_VideoSignal_Still.Controls.Add(this.comboBox_VideoFormat_Still);
            this.groupBox_VideoSignal_Still.Controls.Add(this.label_VideoFormat_Param_Still);
            this.groupBox_VideoSignal_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_VideoSignal_Still.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_VideoSignal_Still.Location = new System.Drawing.Point(363, 119);
            this.groupBox_VideoSignal_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_VideoSignal_Still.Name = "groupBox_VideoSignal_Still";
            this.groupBox_VideoSignal_Still.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_VideoSignal_Still.Size = new System.Drawing.Size(364, 79);
            this.groupBox_VideoSignal_Still.TabIndex = 6;
            this.groupBox_VideoSignal_Still.TabStop = false;
            this.groupBox_VideoSignal_Still.Text = "     Video Signal Type Present";
            // 
            // label_ColourDescription_Still
            // 
            this.label_ColourDescription_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_ColourDescription_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ColourDescription_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ColourDescription_Still.Location = new System.Drawing.Point(15, 25);
            this.label_ColourDescription_Still.Name = "label_ColourDescription_Still";
            this.label_ColourDescription_Still.Size = new System.Drawing.Size(126, 20);
            this.label_ColourDescription_Still.TabIndex = 92;
            this.label_ColourDescription_Still.Text = "Colour Description ";
            // 
            // comboBox_ColorDescription_Still
            // 
            this.comboBox_ColorDescription_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ColorDescription_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ColorDescription_Still.ItemHeight = 15;
            this.comboBox_ColorDescription_Still.Items.AddRange(new object[] {
            "Not Present",
            "Present"});
            this.comboBox_ColorDescription_Still.Location = new System.Drawing.Point(147, 25);
            this.comboBox_ColorDescription_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_ColorDescription_Still.Name = "comboBox_ColorDescription_Still";
            this.comboBox_ColorDescription_Still.Size = new System.Drawing.Size(139, 23);
            this.comboBox_ColorDescription_Still.TabIndex = 0;
            // 
            // comboBox_VideoFormat_Still
            // 
            this.comboBox_VideoFormat_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_VideoFormat_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_VideoFormat_Still.ForeColor = System.Drawing.Color.Black;
            this.comboBox_VideoFormat_Still.ItemHeight = 15;
            this.comboBox_VideoFormat_Still.Items.AddRange(new object[] {
            "Component",
            "PAL",
            "NTSC",
            "SECAM",
            "MAC",
            "Unspecified"});
            this.comboBox_VideoFormat_Still.Location = new System.Drawing.Point(147, 48);
            this.comboBox_VideoFormat_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_VideoFormat_Still.Name = "comboBox_VideoFormat_Still";
            this.comboBox_VideoFormat_Still.Size = new System.Drawing.Size(139, 23);
            this.comboBox_VideoFormat_Still.TabIndex = 1;
            // 
            // label_VideoFormat_Param_Still
            // 
            this.label_VideoFormat_Param_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_VideoFormat_Param_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_VideoFormat_Param_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_VideoFormat_Param_Still.Location = new System.Drawing.Point(15, 48);
            this.label_VideoFormat_Param_Still.Name = "label_VideoFormat_Param_Still";
            this.label_VideoFormat_Param_Still.Size = new System.Drawing.Size(126, 20);
            this.label_VideoFormat_Param_Still.TabIndex = 93;
            this.label_VideoFormat_Param_Still.Text = "Video Format ";
            // 
            // groupBox_HighProfile_Still
            // 
            this.groupBox_HighProfile_Still.Controls.Add(this.label_UserDefine_Still);
            this.groupBox_HighProfile_Still.Controls.Add(this.comboBox_DctSize_Still);
            this.groupBox_HighProfile_Still.Controls.Add(this.comboBox_Scaling_UserDefine_Still);
            this.groupBox_HighProfile_Still.Controls.Add(this.label_DCTSize_Still);
            this.groupBox_HighProfile_Still.Controls.Add(this.comboBox_ScalingList_Still);
            this.groupBox_HighProfile_Still.Controls.Add(this.label_UserDefineID_Still);
            this.groupBox_HighProfile_Still.Controls.Add(this.label_ScalingListID_Still);
            this.groupBox_HighProfile_Still.Controls.Add(this.comboBox_Scaling_UserDefineID_Still);
            this.groupBox_HighProfile_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_HighProfile_Still.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_HighProfile_Still.Location = new System.Drawing.Point(363, 13);
            this.groupBox_HighProfile_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_HighProfile_Still.Name = "groupBox_HighProfile_Still";
            this.groupBox_HighProfile_Still.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_HighProfile_Still.Size = new System.Drawing.Size(416, 101);
            this.groupBox_HighProfile_Still.TabIndex = 4;
            this.groupBox_HighProfile_Still.TabStop = false;
            this.groupBox_HighProfile_Still.Text = "High Profile";
            // 
            // label_UserDefine_Still
            // 
            this.label_UserDefine_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_UserDefine_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UserDefine_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_UserDefine_Still.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_UserDefine_Still.Location = new System.Drawing.Point(27, 69);
            this.label_UserDefine_Still.Name = "label_UserDefine_Still";
            this.label_UserDefine_Still.Size = new System.Drawing.Size(73, 24);
            this.label_UserDefine_Still.TabIndex = 2;
            this.label_UserDefine_Still.Text = "User Define";
            // 
            // comboBox_DctSize_Still
            // 
            this.comboBox_DctSize_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DctSize_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_DctSize_Still.Items.AddRange(new object[] {
            "4 x 4 Fix",
            "4 x 4 Priority",
            "Adaptive",
            "8 x 8 Priority",
            "8 x 8 Fix",
            "8 x 8 Priority (Not Sharp)",
            "Black Belt Grain Shallow",
            "Black Belt Grain",
            "Black Belt Grain Deep"});
            this.comboBox_DctSize_Still.Location = new System.Drawing.Point(113, 21);
            this.comboBox_DctSize_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_DctSize_Still.Name = "comboBox_DctSize_Still";
            this.comboBox_DctSize_Still.Size = new System.Drawing.Size(190, 23);
            this.comboBox_DctSize_Still.TabIndex = 0;
            // 
            // comboBox_Scaling_UserDefine_Still
            // 
            this.comboBox_Scaling_UserDefine_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Scaling_UserDefine_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Scaling_UserDefine_Still.ItemHeight = 15;
            this.comboBox_Scaling_UserDefine_Still.Items.AddRange(new object[] {
            "Preset 1",
            "Preset 2",
            "Preset 3",
            "Preset 4",
            "Preset 5",
            "Preset 6",
            "Others"});
            this.comboBox_Scaling_UserDefine_Still.Location = new System.Drawing.Point(113, 67);
            this.comboBox_Scaling_UserDefine_Still.Name = "comboBox_Scaling_UserDefine_Still";
            this.comboBox_Scaling_UserDefine_Still.Size = new System.Drawing.Size(115, 23);
            this.comboBox_Scaling_UserDefine_Still.TabIndex = 2;
            this.comboBox_Scaling_UserDefine_Still.SelectedIndexChanged += new System.EventHandler(this.comboBox_Scaling_UserDefine_Still_SelectedIndexChanged);
            // 
            // label_DCTSize_Still
            // 
            this.label_DCTSize_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_DCTSize_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DCTSize_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_DCTSize_Still.Location = new System.Drawing.Point(27, 24);
            this.label_DCTSize_Still.Name = "label_DCTSize_Still";
            this.label_DCTSize_Still.Size = new System.Drawing.Size(80, 21);
            this.label_DCTSize_Still.TabIndex = 0;
            this.label_DCTSize_Still.Text = "DCT Size";
            // 
            // comboBox_ScalingList_Still
            // 
            this.comboBox_ScalingList_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScalingList_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ScalingList_Still.ItemHeight = 15;
            this.comboBox_ScalingList_Still.Items.AddRange(new object[] {
            "OFF",
            "Default",
            "Flat",
            "Dither Noise Reduction",
            "V-Dither Noise Reduction",
            "H-Dither Noise Reduction",
            "Grain Preserved (Progressive)",
            "Grain Preserved (Interlace)",
            "Low Rate",
            "Grain Anime",
            "High Freq. Preserved (Interlace)",
            "Heavy Noise",
            "User Define"});
            this.comboBox_ScalingList_Still.Location = new System.Drawing.Point(113, 44);
            this.comboBox_ScalingList_Still.Name = "comboBox_ScalingList_Still";
            this.comboBox_ScalingList_Still.Size = new System.Drawing.Size(292, 23);
            this.comboBox_ScalingList_Still.TabIndex = 1;
            this.comboBox_ScalingList_Still.SelectedIndexChanged += new System.EventHandler(this.comboBox_ScalingListID_Still_SelectedIndexChanged);
            // 
            // label_UserDefineID_Still
            // 
            this.label_UserDefineID_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_UserDefineID_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UserDefineID_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_UserDefineID_Still.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_UserDefineID_Still.Location = new System.Drawing.Point(255, 69);
            this.label_UserDefineID_Still.Name = "label_UserDefineID_Still";
            this.label_UserDefineID_Still.Size = new System.Drawing.Size(96, 24);
            this.label_UserDefineID_Still.TabIndex = 3;
            this.label_UserDefineID_Still.Text = "User Define ID";
            // 
            // label_ScalingListID_Still
            // 
            this.label_ScalingListID_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_ScalingListID_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ScalingListID_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ScalingListID_Still.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ScalingListID_Still.Location = new System.Drawing.Point(27, 45);
            this.label_ScalingListID_Still.Name = "label_ScalingListID_Still";
            this.label_ScalingListID_Still.Size = new System.Drawing.Size(80, 24);
            this.label_ScalingListID_Still.TabIndex = 100;
            this.label_ScalingListID_Still.Text = "Scaling List";
            // 
            // comboBox_Scaling_UserDefineID_Still
            // 
            this.comboBox_Scaling_UserDefineID_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Scaling_UserDefineID_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Scaling_UserDefineID_Still.ForeColor = System.Drawing.Color.Black;
            this.comboBox_Scaling_UserDefineID_Still.ItemHeight = 15;
            this.comboBox_Scaling_UserDefineID_Still.Items.AddRange(new object[] {
            "01 ",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20"});
            this.comboBox_Scaling_UserDefineID_Still.Location = new System.Drawing.Point(357, 66);
            this.comboBox_Scaling_UserDefineID_Still.Name = "comboBox_Scaling_UserDefineID_Still";
            this.comboBox_Scaling_UserDefineID_Still.Size = new System.Drawing.Size(48, 23);
            this.comboBox_Scaling_UserDefineID_Still.TabIndex = 3;
            // 
            // comboBox_MPattern_Still
            // 
            this.comboBox_MPattern_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MPattern_Still.DropDownWidth = 120;
            this.comboBox_MPattern_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_MPattern_Still.ItemHeight = 15;
            this.comboBox_MPattern_Still.Items.AddRange(new object[] {
            "M1 Fix",
            "M2 Fix",
            "M3 Fix",
            "M12 Auto Fix",
            "M123 Auto Fix"});
            this.comboBox_MPattern_Still.Location = new System.Drawing.Point(157, 54);
            this.comboBox_MPattern_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_MPattern_Still.Name = "comboBox_MPattern_Still";
            this.comboBox_MPattern_Still.Size = new System.Drawing.Size(132, 23);
            this.comboBox_MPattern_Still.TabIndex = 1;
            // 
            // label_MPattern
            // 
            this.label_MPattern.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_MPattern.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MPattern.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_MPattern.Location = new System.Drawing.Point(17, 58);
            this.label_MPattern.Name = "label_MPattern";
            this.label_MPattern.Size = new System.Drawing.Size(73, 21);
            this.label_MPattern.TabIndex = 11;
            this.label_MPattern.Text = "M Pattern";
            // 
            // comboBox_MaxSlice_Still
            // 
            this.comboBox_MaxSlice_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MaxSlice_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_MaxSlice_Still.Items.AddRange(new object[] {
            "1",
            "4"});
            this.comboBox_MaxSlice_Still.Location = new System.Drawing.Point(157, 31);
            this.comboBox_MaxSlice_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_MaxSlice_Still.Name = "comboBox_MaxSlice_Still";
            this.comboBox_MaxSlice_Still.Size = new System.Drawing.Size(45, 23);
            this.comboBox_MaxSlice_Still.TabIndex = 0;
            // 
            // panel_MPEG2_Still
            //  
            this.panel_MPEG2_Still.Controls.Add(this.groupBox_MPEG2_Still);
            this.panel_MPEG2_Still.Location = new System.Drawing.Point(2, 3);
            this.panel_MPEG2_Still.Name = "panel_MPEG2_Still";
            this.panel_MPEG2_Still.Size = new System.Drawing.Size(835, 95);
            this.panel_MPEG2_Still.TabIndex = 5;
            // 
            // groupBox_MPEG2_Still
            //  
            this.groupBox_MPEG2_Still.Controls.Add(this.label3);
            this.groupBox_MPEG2_Still.Controls.Add(this.comboBox_UserDefineID_QMatrix_Still);
            this.groupBox_MPEG2_Still.Controls.Add(this.comboBox_SliceNum_Still);
            this.groupBox_MPEG2_Still.Controls.Add(this.label_QMatrix_UserDefineID_Still);
            this.groupBox_MPEG2_Still.Controls.Add(this.label_QMatrix_UserDefine_Still);
            this.groupBox_MPEG2_Still.Controls.Add(this.label_QMatrix_Still);
            this.groupBox_MPEG2_Still.Controls.Add(this.comboBox_QMatrix_UserDefine_Still);
            this.groupBox_MPEG2_Still.Controls.Add(this.comboBox_QMatrix_Still);
            this.groupBox_MPEG2_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_MPEG2_Still.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_MPEG2_Still.Location = new System.Drawing.Point(14, 4);
            this.groupBox_MPEG2_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_MPEG2_Still.Name = "groupBox_MPEG2_Still";
            this.groupBox_MPEG2_Still.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_MPEG2_Still.Size = new System.Drawing.Size(586, 77);
            this.groupBox_MPEG2_Still.TabIndex = 2;
            this.groupBox_MPEG2_Still.TabStop = false;
            this.groupBox_MPEG2_Still.Text = "MPEG2";
            // 
            // label3
            // 
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(18, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Maximum Slice Number";
            // 
            // comboBox_UserDefineID_QMatrix_Still
            // 
            this.comboBox_UserDefineID_QMatrix_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_UserDefineID_QMatrix_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_UserDefineID_QMatrix_Still.ForeColor = System.Drawing.Color.Black;
            this.comboBox_UserDefineID_QMatrix_Still.ItemHeight = 15;
            this.comboBox_UserDefineID_QMatrix_Still.Items.AddRange(new object[] {
            "01 ",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20"});
            this.comboBox_UserDefineID_QMatrix_Still.Location = new System.Drawing.Point(513, 45);
            this.comboBox_UserDefineID_QMatrix_Still.Name = "comboBox_UserDefineID_QMatrix_Still";
            this.comboBox_UserDefineID_QMatrix_Still.Size = new System.Drawing.Size(48, 23);
            this.comboBox_UserDefineID_QMatrix_Still.TabIndex = 3;
            // 
            // comboBox_SliceNum_Still
            // 
            this.comboBox_SliceNum_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SliceNum_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_SliceNum_Still.ItemHeight = 15;
            this.comboBox_SliceNum_Still.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.comboBox_SliceNum_Still.Location = new System.Drawing.Point(162, 22);
            this.comboBox_SliceNum_Still.Name = "comboBox_SliceNum_Still";
            this.comboBox_SliceNum_Still.Size = new System.Drawing.Size(46, 23);
            this.comboBox_SliceNum_Still.TabIndex = 0;
            // 
            // label_QMatrix_UserDefineID_Still
            // 
            this.label_QMatrix_UserDefineID_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_QMatrix_UserDefineID_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_QMatrix_UserDefineID_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_QMatrix_UserDefineID_Still.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_QMatrix_UserDefineID_Still.Location = new System.Drawing.Point(424, 48);
            this.label_QMatrix_UserDefineID_Still.Name = "label_QMatrix_UserDefineID_Still";
            this.label_QMatrix_UserDefineID_Still.Size = new System.Drawing.Size(83, 24);
            this.label_QMatrix_UserDefineID_Still.TabIndex = 2;
            this.label_QMatrix_UserDefineID_Still.Text = "User Define ID";
            // 
            // label_QMatrix_UserDefine_Still
            // 
            this.label_QMatrix_UserDefine_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_QMatrix_UserDefine_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_QMatrix_UserDefine_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_QMatrix_UserDefine_Still.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_QMatrix_UserDefine_Still.Location = new System.Drawing.Point(219, 48);
            this.label_QMatrix_UserDefine_Still.Name = "label_QMatrix_UserDefine_Still";
            this.label_QMatrix_UserDefine_Still.Size = new System.Drawing.Size(73, 24);
            this.label_QMatrix_UserDefine_Still.TabIndex = 1;
            this.label_QMatrix_UserDefine_Still.Text = "User Define";
            // 
            // label_QMatrix_Still
            // 
            this.label_QMatrix_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_QMatrix_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_QMatrix_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_QMatrix_Still.Location = new System.Drawing.Point(219, 25);
            this.label_QMatrix_Still.Name = "label_QMatrix_Still";
            this.label_QMatrix_Still.Size = new System.Drawing.Size(48, 19);
            this.label_QMatrix_Still.TabIndex = 0;
            this.label_QMatrix_Still.Text = "QMatrix";
            // 
            // comboBox_QMatrix_UserDefine_Still
            // 
            this.comboBox_QMatrix_UserDefine_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_QMatrix_UserDefine_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_QMatrix_UserDefine_Still.ItemHeight = 15;
            this.comboBox_QMatrix_UserDefine_Still.Items.AddRange(new object[] {
            "Preset 1",
            "Preset 2",
            "Preset 3",
            "Preset 4",
            "Others"});
            this.comboBox_QMatrix_UserDefine_Still.Location = new System.Drawing.Point(294, 45);
            this.comboBox_QMatrix_UserDefine_Still.Name = "comboBox_QMatrix_UserDefine_Still";
            this.comboBox_QMatrix_UserDefine_Still.Size = new System.Drawing.Size(115, 23);
            this.comboBox_QMatrix_UserDefine_Still.TabIndex = 2;
            this.comboBox_QMatrix_UserDefine_Still.SelectedIndexChanged += new System.EventHandler(this.comboBox_QMatrix_UserDefine_Still_SelectedIndexChanged);
            // 
            // comboBox_QMatrix_Still
            // 
            this.comboBox_QMatrix_Still.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_QMatrix_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_QMatrix_Still.ItemHeight = 15;
            this.comboBox_QMatrix_Still.Items.AddRange(new object[] {
            "Default",
            "TM5",
            "Fast Move",
            "Stability",
            "Wave",
            "Live",
            "Flat",
            "User Define"});
            this.comboBox_QMatrix_Still.Location = new System.Drawing.Point(294, 22);
            this.comboBox_QMatrix_Still.Name = "comboBox_QMatrix_Still";
            this.comboBox_QMatrix_Still.Size = new System.Drawing.Size(115, 23);
            this.comboBox_QMatrix_Still.TabIndex = 1;
            this.comboBox_QMatrix_Still.SelectedIndexChanged += new System.EventHandler(this.comboBox_QMatrix_Still_SelectedIndexChanged);
            // 
            // label_AveBitRate_Still
            // 
            this.label_AveBitRate_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_AveBitRate_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AveBitRate_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_AveBitRate_Still.Location = new System.Drawing.Point(22, 17);
            this.label_AveBitRate_Still.Name = "label_AveBitRate_Still";
            this.label_AveBitRate_Still.Size = new System.Drawing.Size(97, 18);
            this.label_AveBitRate_Still.TabIndex = 0;
            this.label_AveBitRate_Still.Text = "Average Bit Rate";
            // 
            // label_AveBitRatekbps_Still
            // 
            this.label_AveBitRatekbps_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_AveBitRatekbps_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AveBitRatekbps_Still.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_AveBitRatekbps_Still.Location = new System.Drawing.Point(194, 17);
            this.label_AveBitRatekbps_Still.Name = "label_AveBitRatekbps_Still";
            this.label_AveBitRatekbps_Still.Size = new System.Drawing.Size(78, 18);
            this.label_AveBitRatekbps_Still.TabIndex = 995;
            this.label_AveBitRatekbps_Still.Text = "x100kbps";
            // 
            // chckNumericUpDown_StillAveBitRate
            // 
            this.chckNumericUpDown_StillAveBitRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chckNumericUpDown_StillAveBitRate.Location = new System.Drawing.Point(132, 14);
            this.chckNumericUpDown_StillAveBitRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chckNumericUpDown_StillAveBitRate.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.chckNumericUpDown_StillAveBitRate.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.chckNumericUpDown_StillAveBitRate.Name = "chckNumericUpDown_StillAveBitRate";
            this.chckNumericUpDown_StillAveBitRate.Size = new System.Drawing.Size(56, 21);
            this.chckNumericUpDown_StillAveBitRate.TabIndex = 0;
            this.chckNumericUpDown_StillAveBitRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chckNumericUpDown_StillAveBitRate.TextLength = 32767;
            this.chckNumericUpDown_StillAveBitRate.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.chckNumericUpDown_StillAveBitRate.ValueChanged += new System.EventHandler(this.chckNumericUpDown_StillAveBitRate_ValueChanged);

            // 
            // Movie tabPage 
            // 
            this.tabPage_MovieParam.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_MovieParam.Controls.Add(this.checkBox_Bitmap_Display_Movie);
            this.tabPage_MovieParam.Controls.Add(this.usrCtrl_SlideShow_MovieSetting1);
            this.tabPage_MovieParam.Controls.Add(this.panel_Movie);
            this.tabPage_MovieParam.Location = new System.Drawing.Point(4, 24);
            this.tabPage_MovieParam.Name = "tabPage_MovieParam";
            this.tabPage_MovieParam.Size = new System.Drawing.Size(875, 522);
            this.tabPage_MovieParam.TabIndex = 4;
            this.tabPage_MovieParam.Text = "Movie";
            // 
            // checkBox_Bitmap_Display_Movie
            // 
            this.checkBox_Bitmap_Display_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Bitmap_Display_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_Bitmap_Display_Movie.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Bitmap_Display_Movie.Location = new System.Drawing.Point(27, 63);
            this.checkBox_Bitmap_Display_Movie.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.checkBox_Bitmap_Display_Movie.Name = "checkBox_Bitmap_Display_Movie";
            this.checkBox_Bitmap_Display_Movie.Size = new System.Drawing.Size(150, 19);
            this.checkBox_Bitmap_Display_Movie.TabIndex = 1;
            this.checkBox_Bitmap_Display_Movie.Text = "Stream ID Generator";
            this.checkBox_Bitmap_Display_Movie.TextAlign = System.Drawing.ContentAlignment.TopLeft;

            // 
            // usrCtrl_SlideShow_MovieSetting1
            // 
            this.usrCtrl_SlideShow_MovieSetting1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrCtrl_SlideShow_MovieSetting1.Location = new System.Drawing.Point(16, 4);
            this.usrCtrl_SlideShow_MovieSetting1.m_AvrBitRate = 400;
            this.usrCtrl_SlideShow_MovieSetting1.m_DeNoiseFilter = -1;
            this.usrCtrl_SlideShow_MovieSetting1.m_EncodeQuality = -1;
            this.usrCtrl_SlideShow_MovieSetting1.m_EncodeStyle = -1;
            this.usrCtrl_SlideShow_MovieSetting1.m_LowPassFilter = -1;
            this.usrCtrl_SlideShow_MovieSetting1.m_MaxBitRate = 400;
            this.usrCtrl_SlideShow_MovieSetting1.Name = "usrCtrl_SlideShow_MovieSetting1";
            this.usrCtrl_SlideShow_MovieSetting1.Size = new System.Drawing.Size(787, 61);
            this.usrCtrl_SlideShow_MovieSetting1.TabIndex = 0;
            // 
            // panel_Movie
            // 
            this.panel_Movie.Controls.Add(this.button_Update_Movie);
            this.panel_Movie.Controls.Add(this.panel_Movie_AVC);
            this.panel_Movie.Location = new System.Drawing.Point(3, 79);
            this.panel_Movie.Name = "panel_Movie";
            this.panel_Movie.Size = new System.Drawing.Size(860, 440);
            this.panel_Movie.TabIndex = 1;
            // 
            // button_Update_Movie
            // 
            this.button_Update_Movie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Update_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Update_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Update_Movie.Location = new System.Drawing.Point(770, 410);
            this.button_Update_Movie.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Update_Movie.Name = "button_Update_Movie";
            this.button_Update_Movie.Size = new System.Drawing.Size(77, 26);
            this.button_Update_Movie.TabIndex = 3;
            this.button_Update_Movie.Text = "&Update";
            this.button_Update_Movie.UseVisualStyleBackColor = true;
            this.button_Update_Movie.Click += new System.EventHandler(this.button_Update_Movie_Click);
            // 
            // panel_Movie_AVC
            // 
            this.panel_Movie_AVC.Controls.Add(this.groupBox_AVC);
            this.panel_Movie_AVC.Location = new System.Drawing.Point(3, 6);
            this.panel_Movie_AVC.Name = "panel_Movie_AVC";
            this.panel_Movie_AVC.Size = new System.Drawing.Size(854, 430);
            this.panel_Movie_AVC.TabIndex = 1;
            // 
            // groupBox_AVC
            // 
            this.groupBox_AVC.Controls.Add(this.groupBox_Gop_Movie);
            this.groupBox_AVC.Controls.Add(this.groupBox_HighProfile);
            this.groupBox_AVC.Controls.Add(this.groupBox_Custom);
            this.groupBox_AVC.Controls.Add(this.checkBox_VideoSignal_Movie);
            this.groupBox_AVC.Controls.Add(this.groupBox_VUI_Movie);
            this.groupBox_AVC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_AVC.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_AVC.Location = new System.Drawing.Point(7, 9);
            this.groupBox_AVC.Name = "groupBox_AVC";
            this.groupBox_AVC.Size = new System.Drawing.Size(837, 391);
            this.groupBox_AVC.TabIndex = 0;
            this.groupBox_AVC.TabStop = false;
            this.groupBox_AVC.Text = "H.264/AVC";
            // 
            // groupBox_Gop_Movie
            // 
            this.groupBox_Gop_Movie.Controls.Add(this.textBox_sec2);
            this.groupBox_Gop_Movie.Controls.Add(this.textBox_sec1);
            this.groupBox_Gop_Movie.Controls.Add(this.label_frame2);
            this.groupBox_Gop_Movie.Controls.Add(this.label_frame1);
            this.groupBox_Gop_Movie.Controls.Add(this.groupBox_GOPStruct_Movie);
            this.groupBox_Gop_Movie.Controls.Add(this.numericUpDown_IDRInterval_Movie);
            this.groupBox_Gop_Movie.Controls.Add(this.label_IDRInterval);
            this.groupBox_Gop_Movie.Controls.Add(this.numericUpDown_MaxInterval_Movie);
            this.groupBox_Gop_Movie.Controls.Add(this.label_MaxInterval);
            this.groupBox_Gop_Movie.Controls.Add(this.numericUpDown_DefaultInterval_Movie);
            this.groupBox_Gop_Movie.Controls.Add(this.label_DefaultInteval);
            this.groupBox_Gop_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Gop_Movie.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Gop_Movie.Location = new System.Drawing.Point(14, 286);
            this.groupBox_Gop_Movie.Name = "groupBox_Gop_Movie";
            this.groupBox_Gop_Movie.Size = new System.Drawing.Size(530, 95);
            this.groupBox_Gop_Movie.TabIndex = 2;
            this.groupBox_Gop_Movie.TabStop = false;
            this.groupBox_Gop_Movie.Text = "GOP Setting";
            // 
            // textBox_sec2
            // 
            this.textBox_sec2.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_sec2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_sec2.ForeColor = System.Drawing.Color.Lime;
            this.textBox_sec2.Location = new System.Drawing.Point(217, 42);
            this.textBox_sec2.Name = "textBox_sec2";
            this.textBox_sec2.ReadOnly = true;
            this.textBox_sec2.Size = new System.Drawing.Size(48, 21);
            this.textBox_sec2.TabIndex = 83;
            this.textBox_sec2.TabStop = false;
            this.textBox_sec2.Text = "00:00";
            this.textBox_sec2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_sec1
            // 
            this.textBox_sec1.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_sec1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_sec1.ForeColor = System.Drawing.Color.Lime;
            this.textBox_sec1.Location = new System.Drawing.Point(217, 21);
            this.textBox_sec1.Name = "textBox_sec1";
            this.textBox_sec1.ReadOnly = true;
            this.textBox_sec1.Size = new System.Drawing.Size(48, 21);
            this.textBox_sec1.TabIndex = 82;
            this.textBox_sec1.TabStop = false;
            this.textBox_sec1.Text = "00:00";
            this.textBox_sec1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_frame2
            // 
            this.label_frame2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_frame2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_frame2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_frame2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_frame2.Location = new System.Drawing.Point(177, 44);
            this.label_frame2.Name = "label_frame2";
            this.label_frame2.Size = new System.Drawing.Size(32, 24);
            this.label_frame2.TabIndex = 3;
            this.label_frame2.Text = "frame";
            // 
            // label_frame1
            // 
            this.label_frame1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_frame1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_frame1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_frame1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_frame1.Location = new System.Drawing.Point(177, 23);
            this.label_frame1.Name = "label_frame1";
            this.label_frame1.Size = new System.Drawing.Size(32, 24);
            this.label_frame1.TabIndex = 79;
            this.label_frame1.Text = "frame";
            // 
            // groupBox_GOPStruct_Movie
            // 
            this.groupBox_GOPStruct_Movie.Controls.Add(this.checkBox_GOPStructure_Movie);
            this.groupBox_GOPStruct_Movie.Controls.Add(this.numericUpDown_AppInterval_Movie);
            this.groupBox_GOPStruct_Movie.Controls.Add(this.label_AppInterval);
            this.groupBox_GOPStruct_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_GOPStruct_Movie.Location = new System.Drawing.Point(270, 15);
            this.groupBox_GOPStruct_Movie.Name = "groupBox_GOPStruct_Movie";
            this.groupBox_GOPStruct_Movie.Size = new System.Drawing.Size(254, 64);
            this.groupBox_GOPStruct_Movie.TabIndex = 7;
            this.groupBox_GOPStruct_Movie.TabStop = false;
            this.groupBox_GOPStruct_Movie.Text = "     GOP Structure Map";
            // 
            // checkBox_GOPStructure_Movie
            // 
            this.checkBox_GOPStructure_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_GOPStructure_Movie.Location = new System.Drawing.Point(11, -3);
            this.checkBox_GOPStructure_Movie.Name = "checkBox_GOPStructure_Movie";
            this.checkBox_GOPStructure_Movie.Size = new System.Drawing.Size(14, 24);
            this.checkBox_GOPStructure_Movie.TabIndex = 6;
            this.checkBox_GOPStructure_Movie.CheckedChanged += new System.EventHandler(this.checkBox_GOPStructure_Movie_CheckedChanged);
            // 
            // numericUpDown_AppInterval_Movie
            // 
            this.numericUpDown_AppInterval_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_AppInterval_Movie.Location = new System.Drawing.Point(160, 32);
            this.numericUpDown_AppInterval_Movie.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_AppInterval_Movie.Name = "numericUpDown_AppInterval_Movie";
            this.numericUpDown_AppInterval_Movie.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown_AppInterval_Movie.TabIndex = 8;
            this.numericUpDown_AppInterval_Movie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_AppInterval_Movie.TextLength = 2;
            this.numericUpDown_AppInterval_Movie.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_AppInterval
            // 
            this.label_AppInterval.FlatStyle = System.Windows.Forms.FlatStyle.System;
        }
        //----------------------------------------------------------------------
    }
}
