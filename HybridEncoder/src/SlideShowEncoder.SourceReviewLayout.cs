/*
 * Sets layout, list items and event handlers for the source, review and monitor tabs, status
 * strips and menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HybridEncoder
{
	public partial class SlideShowEncoder : System.Windows.Forms.Form
	{
		private void InitializeComponentPart4()
		{
			this.comboBox_ColorDescription_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ColorDescription_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_ColorDescription_Movie.ItemHeight = 15;
			this.comboBox_ColorDescription_Movie.Items.AddRange(new object[] {
                                                                              "Not Present",
                                                                              "Present"});
			this.comboBox_ColorDescription_Movie.Location = new System.Drawing.Point(141, 24);
			this.comboBox_ColorDescription_Movie.Name = "comboBox_ColorDescription_Movie";
			this.comboBox_ColorDescription_Movie.Size = new System.Drawing.Size(120, 23);
			this.comboBox_ColorDescription_Movie.TabIndex = 11;
			//
			// tabPage_Information
			//
			this.tabPage_Information.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_Information.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                              this.button_Update,
                                                                                              this.label_EncodeMode,
                                                                                              this.panel2,
                                                                                              this.comboBox_EncodeMode,
                                                                                              this.groupBox_Source});
			this.tabPage_Information.Location = new System.Drawing.Point(4, 24);
			this.tabPage_Information.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage_Information.Name = "tabPage_Information";
			this.tabPage_Information.Size = new System.Drawing.Size(875, 522);
			this.tabPage_Information.TabIndex = 2;
			this.tabPage_Information.Text = "Information";
			//
			// button_Update
			//
			this.button_Update.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Update.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button_Update.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button_Update.Location = new System.Drawing.Point(781, 462);
			this.button_Update.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button_Update.Name = "button_Update";
			this.button_Update.Size = new System.Drawing.Size(75, 26);
			this.button_Update.TabIndex = 2;
			this.button_Update.Text = "Update";
			this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
			//
			// label_EncodeMode
			//
			this.label_EncodeMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_EncodeMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_EncodeMode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_EncodeMode.Location = new System.Drawing.Point(31, 13);
			this.label_EncodeMode.Name = "label_EncodeMode";
			this.label_EncodeMode.Size = new System.Drawing.Size(75, 18);
			this.label_EncodeMode.TabIndex = 975;
			this.label_EncodeMode.Text = "Encode Mode";
			//
			// panel2
			//
			this.panel2.BackColor = System.Drawing.Color.MidnightBlue;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.label_FieldOrder_Value,
                                                                                 this.label_FrameRate_Value,
                                                                                 this.label_VideoFormat_Value,
                                                                                 this.label_CodecClass_Value,
                                                                                 this.label_SlideShowMode_Value,
                                                                                 this.label_SlideShowType_Value,
                                                                                 this.label_SlideShowMode_Inf,
                                                                                 this.label_SlideShowType_Inf,
                                                                                 this.label_CodecClass_Inf,
                                                                                 this.label_VideoFormat_Inf,
                                                                                 this.label_FieldOrder_Inf,
                                                                                 this.label_FrameRate_Inf});
			this.panel2.Location = new System.Drawing.Point(224, 10);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(631, 40);
			this.panel2.TabIndex = 985;
			//
			// label_FieldOrder_Value
			//
			this.label_FieldOrder_Value.AutoSize = true;
			this.label_FieldOrder_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_FieldOrder_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_FieldOrder_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_FieldOrder_Value.Location = new System.Drawing.Point(527, 22);
			this.label_FieldOrder_Value.Name = "label_FieldOrder_Value";
			this.label_FieldOrder_Value.Size = new System.Drawing.Size(98, 15);
			this.label_FieldOrder_Value.TabIndex = 1006;
			this.label_FieldOrder_Value.Text = "Slide Show Type";
			this.label_FieldOrder_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_FrameRate_Value
			//
			this.label_FrameRate_Value.AutoSize = true;
			this.label_FrameRate_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_FrameRate_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_FrameRate_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_FrameRate_Value.Location = new System.Drawing.Point(527, 2);
			this.label_FrameRate_Value.Name = "label_FrameRate_Value";
			this.label_FrameRate_Value.Size = new System.Drawing.Size(98, 15);
			this.label_FrameRate_Value.TabIndex = 1005;
			this.label_FrameRate_Value.Text = "Slide Show Type";
			this.label_FrameRate_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_VideoFormat_Value
			//
			this.label_VideoFormat_Value.AutoSize = true;
			this.label_VideoFormat_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_VideoFormat_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_VideoFormat_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_VideoFormat_Value.Location = new System.Drawing.Point(345, 22);
			this.label_VideoFormat_Value.Name = "label_VideoFormat_Value";
			this.label_VideoFormat_Value.Size = new System.Drawing.Size(98, 15);
			this.label_VideoFormat_Value.TabIndex = 1004;
			this.label_VideoFormat_Value.Text = "Slide Show Type";
			this.label_VideoFormat_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_CodecClass_Value
			//
			this.label_CodecClass_Value.AutoSize = true;
			this.label_CodecClass_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_CodecClass_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_CodecClass_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_CodecClass_Value.Location = new System.Drawing.Point(345, 3);
			this.label_CodecClass_Value.Name = "label_CodecClass_Value";
			this.label_CodecClass_Value.Size = new System.Drawing.Size(98, 15);
			this.label_CodecClass_Value.TabIndex = 1003;
			this.label_CodecClass_Value.Text = "Slide Show Type";
			this.label_CodecClass_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_SlideShowMode_Value
			//
			this.label_SlideShowMode_Value.AutoSize = true;
			this.label_SlideShowMode_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SlideShowMode_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SlideShowMode_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_SlideShowMode_Value.Location = new System.Drawing.Point(114, 22);
			this.label_SlideShowMode_Value.Name = "label_SlideShowMode_Value";
			this.label_SlideShowMode_Value.Size = new System.Drawing.Size(98, 15);
			this.label_SlideShowMode_Value.TabIndex = 1002;
			this.label_SlideShowMode_Value.Text = "Slide Show Type";
			this.label_SlideShowMode_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_SlideShowType_Value
			//
			this.label_SlideShowType_Value.AutoSize = true;
			this.label_SlideShowType_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SlideShowType_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SlideShowType_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_SlideShowType_Value.Location = new System.Drawing.Point(114, 3);
			this.label_SlideShowType_Value.Name = "label_SlideShowType_Value";
			this.label_SlideShowType_Value.Size = new System.Drawing.Size(98, 15);
			this.label_SlideShowType_Value.TabIndex = 979;
			this.label_SlideShowType_Value.Text = "Slide Show Type";
			this.label_SlideShowType_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_SlideShowMode_Inf
			//
			this.label_SlideShowMode_Inf.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SlideShowMode_Inf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SlideShowMode_Inf.ForeColor = System.Drawing.Color.White;
			this.label_SlideShowMode_Inf.Location = new System.Drawing.Point(2, 22);
			this.label_SlideShowMode_Inf.Name = "label_SlideShowMode_Inf";
			this.label_SlideShowMode_Inf.Size = new System.Drawing.Size(112, 19);
			this.label_SlideShowMode_Inf.TabIndex = 978;
			this.label_SlideShowMode_Inf.Text = "Slide Show Mode";
			this.label_SlideShowMode_Inf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label_SlideShowType_Inf
			//
			this.label_SlideShowType_Inf.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SlideShowType_Inf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SlideShowType_Inf.ForeColor = System.Drawing.Color.White;
			this.label_SlideShowType_Inf.Location = new System.Drawing.Point(2, 3);
			this.label_SlideShowType_Inf.Name = "label_SlideShowType_Inf";
			this.label_SlideShowType_Inf.Size = new System.Drawing.Size(91, 18);
			this.label_SlideShowType_Inf.TabIndex = 127;
			this.label_SlideShowType_Inf.Text = "Slide Show Type";
			this.label_SlideShowType_Inf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label_CodecClass_Inf
			//
			this.label_CodecClass_Inf.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_CodecClass_Inf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_CodecClass_Inf.ForeColor = System.Drawing.Color.White;
			this.label_CodecClass_Inf.Location = new System.Drawing.Point(256, 3);
			this.label_CodecClass_Inf.Name = "label_CodecClass_Inf";
			this.label_CodecClass_Inf.Size = new System.Drawing.Size(83, 18);
			this.label_CodecClass_Inf.TabIndex = 123;
			this.label_CodecClass_Inf.Text = "Codec Class";
			this.label_CodecClass_Inf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label_VideoFormat_Inf
			//
			this.label_VideoFormat_Inf.AutoSize = true;
			this.label_VideoFormat_Inf.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_VideoFormat_Inf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_VideoFormat_Inf.ForeColor = System.Drawing.Color.White;
			this.label_VideoFormat_Inf.Location = new System.Drawing.Point(256, 22);
			this.label_VideoFormat_Inf.Name = "label_VideoFormat_Inf";
			this.label_VideoFormat_Inf.Size = new System.Drawing.Size(80, 15);
			this.label_VideoFormat_Inf.TabIndex = 975;
			this.label_VideoFormat_Inf.Text = "Video Format";
			this.label_VideoFormat_Inf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label_FieldOrder_Inf
			//
			this.label_FieldOrder_Inf.AutoSize = true;
			this.label_FieldOrder_Inf.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_FieldOrder_Inf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_FieldOrder_Inf.ForeColor = System.Drawing.Color.White;
			this.label_FieldOrder_Inf.Location = new System.Drawing.Point(452, 22);
			this.label_FieldOrder_Inf.Name = "label_FieldOrder_Inf";
			this.label_FieldOrder_Inf.Size = new System.Drawing.Size(68, 15);
			this.label_FieldOrder_Inf.TabIndex = 978;
			this.label_FieldOrder_Inf.Text = "Field Order";
			this.label_FieldOrder_Inf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label_FrameRate_Inf
			//
			this.label_FrameRate_Inf.AutoSize = true;
			this.label_FrameRate_Inf.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_FrameRate_Inf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_FrameRate_Inf.ForeColor = System.Drawing.Color.White;
			this.label_FrameRate_Inf.Location = new System.Drawing.Point(452, 3);
			this.label_FrameRate_Inf.Name = "label_FrameRate_Inf";
			this.label_FrameRate_Inf.Size = new System.Drawing.Size(72, 15);
			this.label_FrameRate_Inf.TabIndex = 976;
			this.label_FrameRate_Inf.Text = "Frame Rate";
			this.label_FrameRate_Inf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// comboBox_EncodeMode
			//
			this.comboBox_EncodeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_EncodeMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_EncodeMode.ItemHeight = 15;
			this.comboBox_EncodeMode.Items.AddRange(new object[] {
                                                                     "Single BS",
                                                                     "Multi BS"});
			this.comboBox_EncodeMode.Location = new System.Drawing.Point(118, 10);
			this.comboBox_EncodeMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBox_EncodeMode.Name = "comboBox_EncodeMode";
			this.comboBox_EncodeMode.Size = new System.Drawing.Size(100, 23);
			this.comboBox_EncodeMode.TabIndex = 0;
			this.comboBox_EncodeMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EncodeMode_SelectedIndexChanged);
			//
			// groupBox_Source
			//
			this.groupBox_Source.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                          this.button_SetParameter,
                                                                                          this.radioButton_Movie,
                                                                                          this.listView_SourceData,
                                                                                          this.button_DeleteSource,
                                                                                          this.label_Number,
                                                                                          this.label_TimeCode,
                                                                                          this.radioButton_StillImage,
                                                                                          this.button_UpdateSource,
                                                                                          this.textBox_Number,
                                                                                          this.textBox_TimeCode,
                                                                                          this.button_AddSource,
                                                                                          this.groupBox_Still_Picture,
                                                                                          this.groupBox_Movie});
			this.groupBox_Source.Location = new System.Drawing.Point(14, 56);
			this.groupBox_Source.Name = "groupBox_Source";
			this.groupBox_Source.Size = new System.Drawing.Size(841, 399);
			this.groupBox_Source.TabIndex = 1;
			this.groupBox_Source.TabStop = false;
			//
			// button_SetParameter
			//
			this.button_SetParameter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_SetParameter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button_SetParameter.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button_SetParameter.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_SetParameter.Location = new System.Drawing.Point(746, 231);
			this.button_SetParameter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button_SetParameter.Name = "button_SetParameter";
			this.button_SetParameter.Size = new System.Drawing.Size(79, 26);
			this.button_SetParameter.TabIndex = 5;
			this.button_SetParameter.Text = "Parameter";
			this.button_SetParameter.Click += new System.EventHandler(this.button_MovieParameter_Click);
			//
			// radioButton_Movie
			//
			this.radioButton_Movie.AutoSize = true;
			this.radioButton_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_Movie.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButton_Movie.Location = new System.Drawing.Point(28, 99);
			this.radioButton_Movie.Name = "radioButton_Movie";
			this.radioButton_Movie.Size = new System.Drawing.Size(136, 23);
			this.radioButton_Movie.TabIndex = 1;
			this.radioButton_Movie.TabStop = true;
			this.radioButton_Movie.Text = "Movie Source";
			this.radioButton_Movie.UseVisualStyleBackColor = true;
			this.radioButton_Movie.CheckedChanged += new System.EventHandler(this.radioButton_Movie_CheckedChanged);
			//
			// listView_SourceData
			//
			this.listView_SourceData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listView_SourceData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                  this.columnHeader_Number,
                                                                                                  this.columnHeader_Source,
                                                                                                  this.columnHeader_Filename,
                                                                                                  this.columnHeader_BitRate,
                                                                                                  this.columnHeader_TimeCode,
                                                                                                  this.columnHeader_Source_Duration});
			this.listView_SourceData.ContextMenuStrip = this.contextMenuStrip_SourceList;
			this.listView_SourceData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listView_SourceData.FullRowSelect = true;
			this.listView_SourceData.GridLines = true;
			this.listView_SourceData.HideSelection = false;
			this.listView_SourceData.Location = new System.Drawing.Point(20, 261);
			this.listView_SourceData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.listView_SourceData.MultiSelect = false;
			this.listView_SourceData.Name = "listView_SourceData";
			this.listView_SourceData.Size = new System.Drawing.Size(805, 125);
			this.listView_SourceData.TabIndex = 6;
			this.listView_SourceData.UseCompatibleStateImageBehavior = false;
			this.listView_SourceData.View = System.Windows.Forms.View.Details;
			this.listView_SourceData.SelectedIndexChanged += new System.EventHandler(this.listView_SourceData_SelectedIndexChanged);
			//
			// columnHeader_Number
			//
			this.columnHeader_Number.Text = "ID";
			this.columnHeader_Number.Width = 36;
			//
			// columnHeader_Source
			//
			this.columnHeader_Source.Text = "Source";
			this.columnHeader_Source.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_Source.Width = 88;
			//
			// columnHeader_Filename
			//
			this.columnHeader_Filename.Text = "Source Filename";
			this.columnHeader_Filename.Width = 320;
			//
			// columnHeader_BitRate
			//
			this.columnHeader_BitRate.Text = "Bit Rate(x100kbps)";
			this.columnHeader_BitRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_BitRate.Width = 122;
			//
			// columnHeader_TimeCode
			//
			this.columnHeader_TimeCode.Text = "Time Code";
			this.columnHeader_TimeCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_TimeCode.Width = 106;
			//
			// columnHeader_Source_Duration
			//
			this.columnHeader_Source_Duration.Text = "Duration";
			this.columnHeader_Source_Duration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_Source_Duration.Width = 98;
			//
			// contextMenuStrip_SourceList
			//
			this.contextMenuStrip_SourceList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuStrip_SourceList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                                         this.source_viewertoolStripMenuItem,
                                                                                                         this.thumbnailtoolStripMenuItem});
			this.contextMenuStrip_SourceList.Name = "contextMenuStrip_Treeview";
			this.contextMenuStrip_SourceList.Size = new System.Drawing.Size(134, 48);
			//
			// source_viewertoolStripMenuItem
			//
			this.source_viewertoolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.source_viewertoolStripMenuItem.Name = "source_viewertoolStripMenuItem";
			this.source_viewertoolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.source_viewertoolStripMenuItem.Text = "Viewer";
			this.source_viewertoolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			//
			// thumbnailtoolStripMenuItem
			//
			this.thumbnailtoolStripMenuItem.Name = "thumbnailtoolStripMenuItem";
			this.thumbnailtoolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.thumbnailtoolStripMenuItem.Text = "Thumbnail";
			this.thumbnailtoolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			//
			// button_DeleteSource
			//
			this.button_DeleteSource.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_DeleteSource.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button_DeleteSource.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button_DeleteSource.Location = new System.Drawing.Point(634, 231);
			this.button_DeleteSource.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button_DeleteSource.Name = "button_DeleteSource";
			this.button_DeleteSource.Size = new System.Drawing.Size(75, 26);
			this.button_DeleteSource.TabIndex = 4;
			this.button_DeleteSource.Text = "Delete";
			this.button_DeleteSource.Click += new System.EventHandler(this.button_DeleteSource_Click);
			//
			// label_Number
			//
			this.label_Number.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Number.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_Number.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Number.Location = new System.Drawing.Point(25, 236);
			this.label_Number.Name = "label_Number";
			this.label_Number.Size = new System.Drawing.Size(107, 21);
			this.label_Number.TabIndex = 101;
			this.label_Number.Text = "Number of Source";
			//
			// label_TimeCode
			//
			this.label_TimeCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_TimeCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_TimeCode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_TimeCode.Location = new System.Drawing.Point(196, 232);
			this.label_TimeCode.Name = "label_TimeCode";
			this.label_TimeCode.Size = new System.Drawing.Size(73, 18);
			this.label_TimeCode.TabIndex = 110;
			this.label_TimeCode.Text = "Time Code";
			//
			// radioButton_StillImage
			//
			this.radioButton_StillImage.AutoSize = true;
			this.radioButton_StillImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_StillImage.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButton_StillImage.Location = new System.Drawing.Point(28, 16);
			this.radioButton_StillImage.Name = "radioButton_StillImage";
			this.radioButton_StillImage.Size = new System.Drawing.Size(175, 23);
			this.radioButton_StillImage.TabIndex = 0;
			this.radioButton_StillImage.TabStop = true;
			this.radioButton_StillImage.Text = "Still Picture Source";
			this.radioButton_StillImage.UseVisualStyleBackColor = true;
			this.radioButton_StillImage.CheckedChanged += new System.EventHandler(this.radioButton_StillImage_CheckedChanged);
			//
			// button_UpdateSource
			//
			this.button_UpdateSource.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_UpdateSource.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button_UpdateSource.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button_UpdateSource.Location = new System.Drawing.Point(559, 231);
			this.button_UpdateSource.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button_UpdateSource.Name = "button_UpdateSource";
			this.button_UpdateSource.Size = new System.Drawing.Size(75, 26);
			this.button_UpdateSource.TabIndex = 3;
			this.button_UpdateSource.Text = "Update";
			this.button_UpdateSource.Click += new System.EventHandler(this.button_UpdateSource_Click);
			//
			// textBox_Number
			//
			this.textBox_Number.BackColor = System.Drawing.Color.MidnightBlue;
			this.textBox_Number.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_Number.ForeColor = System.Drawing.Color.Lime;
			this.textBox_Number.Location = new System.Drawing.Point(138, 232);
			this.textBox_Number.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBox_Number.Name = "textBox_Number";
			this.textBox_Number.ReadOnly = true;
			this.textBox_Number.Size = new System.Drawing.Size(42, 21);
			this.textBox_Number.TabIndex = 102;
			this.textBox_Number.TabStop = false;
			this.textBox_Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// textBox_TimeCode
			//
			this.textBox_TimeCode.BackColor = System.Drawing.Color.MidnightBlue;
			this.textBox_TimeCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_TimeCode.ForeColor = System.Drawing.Color.Lime;
			this.textBox_TimeCode.Location = new System.Drawing.Point(275, 232);
			this.textBox_TimeCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBox_TimeCode.Name = "textBox_TimeCode";
			this.textBox_TimeCode.ReadOnly = true;
			this.textBox_TimeCode.Size = new System.Drawing.Size(85, 21);
			this.textBox_TimeCode.TabIndex = 114;
			this.textBox_TimeCode.TabStop = false;
			this.textBox_TimeCode.Text = "00:00:00:00";
			this.textBox_TimeCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// button_AddSource
			//
			this.button_AddSource.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_AddSource.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button_AddSource.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button_AddSource.Location = new System.Drawing.Point(484, 231);
			this.button_AddSource.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button_AddSource.Name = "button_AddSource";
			this.button_AddSource.Size = new System.Drawing.Size(75, 26);
			this.button_AddSource.TabIndex = 2;
			this.button_AddSource.Text = "Add";
			this.button_AddSource.Click += new System.EventHandler(this.button_AddSource_Click);
			//
			// groupBox_Still_Picture
			//
			this.groupBox_Still_Picture.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                 this.usrCtrl_StillPictureSelect1});
			this.groupBox_Still_Picture.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_Still_Picture.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox_Still_Picture.Location = new System.Drawing.Point(20, 20);
			this.groupBox_Still_Picture.Name = "groupBox_Still_Picture";
			this.groupBox_Still_Picture.Size = new System.Drawing.Size(802, 72);
			this.groupBox_Still_Picture.TabIndex = 0;
			this.groupBox_Still_Picture.TabStop = false;
			//
			// usrCtrl_StillPictureSelect1
			//
			this.usrCtrl_StillPictureSelect1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.usrCtrl_StillPictureSelect1.Location = new System.Drawing.Point(15, 15);
			this.usrCtrl_StillPictureSelect1.m_SelectFileName = "";
			this.usrCtrl_StillPictureSelect1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.usrCtrl_StillPictureSelect1.Name = "usrCtrl_StillPictureSelect1";
			this.usrCtrl_StillPictureSelect1.Size = new System.Drawing.Size(755, 52);
			this.usrCtrl_StillPictureSelect1.TabIndex = 0;
			//
			// groupBox_Movie
			//
			this.groupBox_Movie.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                         this.usrCtrl_SourceSelect_SlideShow1});
			this.groupBox_Movie.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox_Movie.Location = new System.Drawing.Point(21, 99);
			this.groupBox_Movie.Name = "groupBox_Movie";
			this.groupBox_Movie.Size = new System.Drawing.Size(804, 127);
			this.groupBox_Movie.TabIndex = 1;
			this.groupBox_Movie.TabStop = false;
			//
			// usrCtrl_SourceSelect_SlideShow1
			//
			this.usrCtrl_SourceSelect_SlideShow1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.usrCtrl_SourceSelect_SlideShow1.Location = new System.Drawing.Point(20, 23);
			this.usrCtrl_SourceSelect_SlideShow1.m_SelectFileName = "";
			this.usrCtrl_SourceSelect_SlideShow1.m_SelectSinfFileName = "";
			this.usrCtrl_SourceSelect_SlideShow1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.usrCtrl_SourceSelect_SlideShow1.Name = "usrCtrl_SourceSelect_SlideShow1";
			this.usrCtrl_SourceSelect_SlideShow1.Size = new System.Drawing.Size(741, 101);
			this.usrCtrl_SourceSelect_SlideShow1.TabIndex = 1001;
			//
			// tabPage3
			//
			this.tabPage3.BackColor = System.Drawing.Color.Transparent;
			this.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.panel1});
			this.tabPage3.Location = new System.Drawing.Point(4, 24);
			this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(889, 558);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Review";
			this.tabPage3.UseVisualStyleBackColor = true;
			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.blinkLabel1,
                                                                                 this.listView_ReviewData,
                                                                                 this.panel3,
                                                                                 this.usrCtrl_PanelReview1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(889, 558);
			this.panel1.TabIndex = 13;
			//
			// blinkLabel1
			//
			this.blinkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.blinkLabel1.BackColor = System.Drawing.SystemColors.ControlText;
			this.blinkLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.blinkLabel1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.blinkLabel1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.blinkLabel1.Location = new System.Drawing.Point(266, 266);
			this.blinkLabel1.Name = "blinkLabel1";
			this.blinkLabel1.Size = new System.Drawing.Size(363, 26);
			this.blinkLabel1.TabIndex = 988;
			this.blinkLabel1.Text = "Now loading...";
			this.blinkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// listView_ReviewData
			//
			this.listView_ReviewData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listView_ReviewData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                  this.columnHeader1,
                                                                                                  this.columnHeader2,
                                                                                                  this.columnHeader3,
                                                                                                  this.columnHeader4,
                                                                                                  this.columnHeader5,
                                                                                                  this.columnHeader6});
			this.listView_ReviewData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listView_ReviewData.FullRowSelect = true;
			this.listView_ReviewData.GridLines = true;
			this.listView_ReviewData.HideSelection = false;
			this.listView_ReviewData.Location = new System.Drawing.Point(23, 73);
			this.listView_ReviewData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.listView_ReviewData.MultiSelect = false;
			this.listView_ReviewData.Name = "listView_ReviewData";
			this.listView_ReviewData.Size = new System.Drawing.Size(826, 181);
			this.listView_ReviewData.TabIndex = 987;
			this.listView_ReviewData.UseCompatibleStateImageBehavior = false;
			this.listView_ReviewData.View = System.Windows.Forms.View.Details;
			this.listView_ReviewData.SelectedIndexChanged += new System.EventHandler(this.listView_ReviewData_SelectedIndexChanged);
			//
			// columnHeader1
			//
			this.columnHeader1.Text = "ID";
			this.columnHeader1.Width = 36;
			//
			// columnHeader2
			//
			this.columnHeader2.Text = "Source";
			this.columnHeader2.Width = 88;
			//
			// columnHeader3
			//
			this.columnHeader3.Text = "Source Filename";
			this.columnHeader3.Width = 311;
			//
			// columnHeader4
			//
			this.columnHeader4.Text = "Bit Rate(x100kbps)";
			this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader4.Width = 131;
			//
			// columnHeader5
			//
			this.columnHeader5.Text = "Time Code";
			this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader5.Width = 106;
			//
			// columnHeader6
			//
			this.columnHeader6.Text = "Duration";
			this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader6.Width = 98;
			//
			// panel3
			//
			this.panel3.BackColor = System.Drawing.Color.MidnightBlue;
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.label_EncodeMode_Review_Value,
                                                                                 this.label_FieldOrder_Review_Value,
                                                                                 this.label_FrameRate_Review_Value,
                                                                                 this.label_EncodeMode_Review,
                                                                                 this.label_VideoFormat_Review_Vallue,
                                                                                 this.label_SlideShowMode_Review,
                                                                                 this.label_CodecClass_Source_Review_Value,
                                                                                 this.label_SlideShowType_Review,
                                                                                 this.label_SlideShowMode_Review_Value,
                                                                                 this.label_SlideShowType_Review_Value,
                                                                                 this.label_CodecClass_Source_Review,
                                                                                 this.label_VideoFormat_Review,
                                                                                 this.label_FieldOrder_Review,
                                                                                 this.label_FrameRate_Review});
			this.panel3.Location = new System.Drawing.Point(23, 17);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(826, 40);
			this.panel3.TabIndex = 986;
			//
			// label_EncodeMode_Review_Value
			//
			this.label_EncodeMode_Review_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_EncodeMode_Review_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_EncodeMode_Review_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_EncodeMode_Review_Value.Location = new System.Drawing.Point(89, 2);
			this.label_EncodeMode_Review_Value.Name = "label_EncodeMode_Review_Value";
			this.label_EncodeMode_Review_Value.Size = new System.Drawing.Size(91, 18);
			this.label_EncodeMode_Review_Value.TabIndex = 1008;
			this.label_EncodeMode_Review_Value.Text = "Slide Show Type";
			this.label_EncodeMode_Review_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_FieldOrder_Review_Value
			//
			this.label_FieldOrder_Review_Value.AutoSize = true;
			this.label_FieldOrder_Review_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_FieldOrder_Review_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_FieldOrder_Review_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_FieldOrder_Review_Value.Location = new System.Drawing.Point(723, 21);
			this.label_FieldOrder_Review_Value.Name = "label_FieldOrder_Review_Value";
			this.label_FieldOrder_Review_Value.Size = new System.Drawing.Size(98, 15);
			this.label_FieldOrder_Review_Value.TabIndex = 1012;
			this.label_FieldOrder_Review_Value.Text = "Slide Show Type";
			this.label_FieldOrder_Review_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_FrameRate_Review_Value
			//
			this.label_FrameRate_Review_Value.AutoSize = true;
			this.label_FrameRate_Review_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_FrameRate_Review_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_FrameRate_Review_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_FrameRate_Review_Value.Location = new System.Drawing.Point(723, 2);
			this.label_FrameRate_Review_Value.Name = "label_FrameRate_Review_Value";
			this.label_FrameRate_Review_Value.Size = new System.Drawing.Size(98, 15);
			this.label_FrameRate_Review_Value.TabIndex = 1011;
			this.label_FrameRate_Review_Value.Text = "Slide Show Type";
			this.label_FrameRate_Review_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_EncodeMode_Review
			//
			this.label_EncodeMode_Review.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_EncodeMode_Review.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_EncodeMode_Review.ForeColor = System.Drawing.Color.White;
			this.label_EncodeMode_Review.Location = new System.Drawing.Point(3, 2);
			this.label_EncodeMode_Review.Name = "label_EncodeMode_Review";
			this.label_EncodeMode_Review.Size = new System.Drawing.Size(91, 18);
			this.label_EncodeMode_Review.TabIndex = 983;
			this.label_EncodeMode_Review.Text = "Encode Mode";
			this.label_EncodeMode_Review.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label_VideoFormat_Review_Vallue
			//
			this.label_VideoFormat_Review_Vallue.AutoSize = true;
			this.label_VideoFormat_Review_Vallue.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_VideoFormat_Review_Vallue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_VideoFormat_Review_Vallue.ForeColor = System.Drawing.Color.Lime;
			this.label_VideoFormat_Review_Vallue.Location = new System.Drawing.Point(528, 21);
			this.label_VideoFormat_Review_Vallue.Name = "label_VideoFormat_Review_Vallue";
			this.label_VideoFormat_Review_Vallue.Size = new System.Drawing.Size(98, 15);
			this.label_VideoFormat_Review_Vallue.TabIndex = 1010;
			this.label_VideoFormat_Review_Vallue.Text = "Slide Show Type";
			this.label_VideoFormat_Review_Vallue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_SlideShowMode_Review
			//
			this.label_SlideShowMode_Review.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SlideShowMode_Review.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SlideShowMode_Review.ForeColor = System.Drawing.Color.White;
			this.label_SlideShowMode_Review.Location = new System.Drawing.Point(186, 21);
			this.label_SlideShowMode_Review.Name = "label_SlideShowMode_Review";
			this.label_SlideShowMode_Review.Size = new System.Drawing.Size(97, 19);
			this.label_SlideShowMode_Review.TabIndex = 978;
			this.label_SlideShowMode_Review.Text = "Slide Show Mode";
			//
			// label_CodecClass_Source_Review_Value
			//
			this.label_CodecClass_Source_Review_Value.AutoSize = true;
			this.label_CodecClass_Source_Review_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_CodecClass_Source_Review_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_CodecClass_Source_Review_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_CodecClass_Source_Review_Value.Location = new System.Drawing.Point(529, 2);
			this.label_CodecClass_Source_Review_Value.Name = "label_CodecClass_Source_Review_Value";
			this.label_CodecClass_Source_Review_Value.Size = new System.Drawing.Size(98, 15);
			this.label_CodecClass_Source_Review_Value.TabIndex = 1009;
			this.label_CodecClass_Source_Review_Value.Text = "Slide Show Type";
			this.label_CodecClass_Source_Review_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_SlideShowType_Review
			//
			this.label_SlideShowType_Review.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SlideShowType_Review.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SlideShowType_Review.ForeColor = System.Drawing.Color.White;
			this.label_SlideShowType_Review.Location = new System.Drawing.Point(186, 2);
			this.label_SlideShowType_Review.Name = "label_SlideShowType_Review";
			this.label_SlideShowType_Review.Size = new System.Drawing.Size(91, 18);
			this.label_SlideShowType_Review.TabIndex = 127;
			this.label_SlideShowType_Review.Text = "Slide Show Type";
			//
			// label_SlideShowMode_Review_Value
			//
			this.label_SlideShowMode_Review_Value.AutoSize = true;
			this.label_SlideShowMode_Review_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SlideShowMode_Review_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SlideShowMode_Review_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_SlideShowMode_Review_Value.Location = new System.Drawing.Point(298, 21);
			this.label_SlideShowMode_Review_Value.Name = "label_SlideShowMode_Review_Value";
			this.label_SlideShowMode_Review_Value.Size = new System.Drawing.Size(98, 15);
			this.label_SlideShowMode_Review_Value.TabIndex = 1008;
			this.label_SlideShowMode_Review_Value.Text = "Slide Show Type";
			this.label_SlideShowMode_Review_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_SlideShowType_Review_Value
			//
			this.label_SlideShowType_Review_Value.AutoSize = true;
			this.label_SlideShowType_Review_Value.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SlideShowType_Review_Value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SlideShowType_Review_Value.ForeColor = System.Drawing.Color.Lime;
			this.label_SlideShowType_Review_Value.Location = new System.Drawing.Point(297, 2);
			this.label_SlideShowType_Review_Value.Name = "label_SlideShowType_Review_Value";
			this.label_SlideShowType_Review_Value.Size = new System.Drawing.Size(98, 15);
			this.label_SlideShowType_Review_Value.TabIndex = 1007;
			this.label_SlideShowType_Review_Value.Text = "Slide Show Type";
			this.label_SlideShowType_Review_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label_CodecClass_Source_Review
			//
			this.label_CodecClass_Source_Review.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_CodecClass_Source_Review.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_CodecClass_Source_Review.ForeColor = System.Drawing.Color.White;
			this.label_CodecClass_Source_Review.Location = new System.Drawing.Point(442, 3);
			this.label_CodecClass_Source_Review.Name = "label_CodecClass_Source_Review";
			this.label_CodecClass_Source_Review.Size = new System.Drawing.Size(83, 18);
			this.label_CodecClass_Source_Review.TabIndex = 123;
			this.label_CodecClass_Source_Review.Text = "Codec Class";
			this.label_CodecClass_Source_Review.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label_VideoFormat_Review
			//
			this.label_VideoFormat_Review.AutoSize = true;
			this.label_VideoFormat_Review.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_VideoFormat_Review.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_VideoFormat_Review.ForeColor = System.Drawing.Color.White;
			this.label_VideoFormat_Review.Location = new System.Drawing.Point(442, 21);
			this.label_VideoFormat_Review.Name = "label_VideoFormat_Review";
			this.label_VideoFormat_Review.Size = new System.Drawing.Size(80, 15);
			this.label_VideoFormat_Review.TabIndex = 975;
			this.label_VideoFormat_Review.Text = "Video Format";
			this.label_VideoFormat_Review.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label_FieldOrder_Review
			//
			this.label_FieldOrder_Review.AutoSize = true;
			this.label_FieldOrder_Review.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_FieldOrder_Review.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_FieldOrder_Review.ForeColor = System.Drawing.Color.White;
			this.label_FieldOrder_Review.Location = new System.Drawing.Point(642, 21);
			this.label_FieldOrder_Review.Name = "label_FieldOrder_Review";
			this.label_FieldOrder_Review.Size = new System.Drawing.Size(68, 15);
			this.label_FieldOrder_Review.TabIndex = 978;
			this.label_FieldOrder_Review.Text = "Field Order";
			this.label_FieldOrder_Review.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label_FrameRate_Review
			//
			this.label_FrameRate_Review.AutoSize = true;
			this.label_FrameRate_Review.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_FrameRate_Review.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_FrameRate_Review.ForeColor = System.Drawing.Color.White;
			this.label_FrameRate_Review.Location = new System.Drawing.Point(642, 2);
			this.label_FrameRate_Review.Name = "label_FrameRate_Review";
			this.label_FrameRate_Review.Size = new System.Drawing.Size(72, 15);
			this.label_FrameRate_Review.TabIndex = 976;
			this.label_FrameRate_Review.Text = "Frame Rate";
			this.label_FrameRate_Review.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// usrCtrl_PanelReview1
			//
			this.usrCtrl_PanelReview1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.usrCtrl_PanelReview1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.usrCtrl_PanelReview1.Location = new System.Drawing.Point(247, 266);
			this.usrCtrl_PanelReview1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.usrCtrl_PanelReview1.Name = "usrCtrl_PanelReview1";
			this.usrCtrl_PanelReview1.Size = new System.Drawing.Size(403, 268);
			this.usrCtrl_PanelReview1.TabIndex = 33;
			//
			// tabControl_Monitor
			//
			this.tabControl_Monitor.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                             this.tabPage_Still,
                                                                                             this.tabPage_Movie});
			this.tabControl_Monitor.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tabControl_Monitor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabControl_Monitor.Location = new System.Drawing.Point(14, 1);
			this.tabControl_Monitor.Name = "tabControl_Monitor";
			this.tabControl_Monitor.SelectedIndex = 0;
			this.tabControl_Monitor.Size = new System.Drawing.Size(897, 561);
			this.tabControl_Monitor.TabIndex = 2;
			//
			// tabPage_Still
			//
			this.tabPage_Still.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_Still.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.monitorControl_Still});
			this.tabPage_Still.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabPage_Still.Location = new System.Drawing.Point(4, 24);
			this.tabPage_Still.Name = "tabPage_Still";
			this.tabPage_Still.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Still.Size = new System.Drawing.Size(889, 533);
			this.tabPage_Still.TabIndex = 0;
			this.tabPage_Still.Text = "Still Picture Encode";
			//
			// monitorControl_Still
			//
			this.monitorControl_Still.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.monitorControl_Still.Dock = System.Windows.Forms.DockStyle.Fill;
			this.monitorControl_Still.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.monitorControl_Still.Location = new System.Drawing.Point(3, 3);
			this.monitorControl_Still.m_iMode = 0;
			this.monitorControl_Still.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.monitorControl_Still.MinimumSize = new System.Drawing.Size(464, 173);
			this.monitorControl_Still.Name = "monitorControl_Still";
			this.monitorControl_Still.Size = new System.Drawing.Size(883, 527);
			this.monitorControl_Still.TabIndex = 0;
			//
			// tabPage_Movie
			//
			this.tabPage_Movie.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_Movie.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.monitorControl_Movie});
			this.tabPage_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabPage_Movie.Location = new System.Drawing.Point(4, 24);
			this.tabPage_Movie.Name = "tabPage_Movie";
			this.tabPage_Movie.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Movie.Size = new System.Drawing.Size(889, 533);
			this.tabPage_Movie.TabIndex = 1;
			this.tabPage_Movie.Text = "Movie Encode";
			//
			// monitorControl_Movie
			//
			this.monitorControl_Movie.BackColor = System.Drawing.SystemColors.Control;
			this.monitorControl_Movie.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.monitorControl_Movie.Dock = System.Windows.Forms.DockStyle.Fill;
			this.monitorControl_Movie.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.monitorControl_Movie.Location = new System.Drawing.Point(3, 3);
			this.monitorControl_Movie.m_iMode = 0;
			this.monitorControl_Movie.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.monitorControl_Movie.MinimumSize = new System.Drawing.Size(464, 173);
			this.monitorControl_Movie.Name = "monitorControl_Movie";
			this.monitorControl_Movie.Size = new System.Drawing.Size(883, 527);
			this.monitorControl_Movie.TabIndex = 3;
			//
			// toolStripStatusLabel1
			//
			this.toolStripStatusLabel1.AutoSize = false;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(150, 22);
			this.toolStripStatusLabel1.Text = "Number of Jobs : 100";
			//
			// toolStripStatusLabel2
			//
			this.toolStripStatusLabel2.AutoSize = false;
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.toolStripStatusLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(150, 22);
			this.toolStripStatusLabel2.Text = "Number of Display  : 100";
			//
			// statusStrip1
			//
			this.statusStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                          this.toolStripStatusLabel1,
                                                                                          this.toolStripStatusLabel2});
			this.statusStrip1.Location = new System.Drawing.Point(0, 849);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.statusStrip1.Size = new System.Drawing.Size(1144, 27);
			this.statusStrip1.TabIndex = 14;
			this.statusStrip1.Text = "statusStrip1";
			//
			// statusStrip2
			//
			this.statusStrip2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                          this.toolStripStatusLabel3});
			this.statusStrip2.Location = new System.Drawing.Point(0, 901);
			this.statusStrip2.Name = "statusStrip2";
			this.statusStrip2.Size = new System.Drawing.Size(1144, 22);
			this.statusStrip2.TabIndex = 18;
			this.statusStrip2.Text = "statusStrip2";
			//
			// toolStripStatusLabel3
			//
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
			//
			// menuStrip1
			//
			this.menuStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                        this.fileToolStripMenuItem,
                                                                                        this.projectToolStripMenuItem,
                                                                                        this.viewToolStripMenuItem,
                                                                                        this.encodeToolStripMenuItem,
                                                                                        this.finalizeToolStripMenuItem,
                                                                                        this.reviewToolStripMenuItem,
                                                                                        this.windowToolStripMenuItem,
                                                                                        this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1144, 24);
			this.menuStrip1.TabIndex = 19;
			this.menuStrip1.Text = "menuStrip1";
			//
			// fileToolStripMenuItem
			//
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                                            this.closeToolStripMenuItem});
			this.fileToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		}
	}
}
