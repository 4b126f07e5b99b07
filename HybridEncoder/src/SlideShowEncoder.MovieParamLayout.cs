/*
 * Sets layout, value ranges, choice lists and change handlers for movie-encoding controls.
 */
namespace HybridEncoder
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class SlideShowEncoder : System.Windows.Forms.Form
	{
		private void InitializeComponentPart3() 
		{

			// "Default APP Interval" Label
			this.label_AppInterval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_AppInterval.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_AppInterval.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_AppInterval.Location = new System.Drawing.Point(16, 32);
			this.label_AppInterval.Name = "label_AppInterval";
			this.label_AppInterval.Size = new System.Drawing.Size(128, 24);
			this.label_AppInterval.TabIndex = 61;
			this.label_AppInterval.Text = "Default APP Interval";

			// "IDR Interval" numericUpDown
			this.numericUpDown_IDRInterval_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.numericUpDown_IDRInterval_Movie.Location = new System.Drawing.Point(121, 63);
			this.numericUpDown_IDRInterval_Movie.Maximum = new System.Decimal(new int[] {
																							 8,
																							 0,
																							 0,
																							 0});
			this.numericUpDown_IDRInterval_Movie.Name = "numericUpDown_IDRInterval_Movie";
			this.numericUpDown_IDRInterval_Movie.Size = new System.Drawing.Size(48, 21);
			this.numericUpDown_IDRInterval_Movie.TabIndex = 5;
			this.numericUpDown_IDRInterval_Movie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_IDRInterval_Movie.TextLength = 3;
			this.numericUpDown_IDRInterval_Movie.Value = new System.Decimal(new int[] {
																						   4,
																						   0,
																						   0,
																						   0});
			// "IDR Interval" label
			this.label_IDRInterval.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_IDRInterval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_IDRInterval.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_IDRInterval.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_IDRInterval.Location = new System.Drawing.Point(11, 65);
			this.label_IDRInterval.Name = "label_IDRInterval";
			this.label_IDRInterval.Size = new System.Drawing.Size(107, 17);
			this.label_IDRInterval.TabIndex = 77;
			this.label_IDRInterval.Text = "IDR Interval Factor";

			// "Max Interval" NumericUpDown
			this.numericUpDown_MaxInterval_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.numericUpDown_MaxInterval_Movie.Location = new System.Drawing.Point(121, 42);
			this.numericUpDown_MaxInterval_Movie.Maximum = new System.Decimal(new int[] {
																							600,
																							0,
																							0,
																							0});
			this.numericUpDown_MaxInterval_Movie.Minimum = new System.Decimal(new int[] {
																							1,
																							0,
																							0,
																							0});
			this.numericUpDown_MaxInterval_Movie.Name = "numericUpDown_MaxInterval_Movie";
			this.numericUpDown_MaxInterval_Movie.Size = new System.Drawing.Size(48, 21);
			this.numericUpDown_MaxInterval_Movie.TabIndex = 4;
			this.numericUpDown_MaxInterval_Movie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_MaxInterval_Movie.TextLength = 3;
			this.numericUpDown_MaxInterval_Movie.Value = new System.Decimal(new int[] {
																						   24,
																						   0,
																						   0,
																						   0});
			this.numericUpDown_MaxInterval_Movie.ValueChanged += new System.EventHandler(this.numericUpDown_MaxInterval_Movie_ValueChanged);

			// "Max Interval" Label
			this.label_MaxInterval.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_MaxInterval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_MaxInterval.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_MaxInterval.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_MaxInterval.Location = new System.Drawing.Point(11, 44);
			this.label_MaxInterval.Name = "label_MaxInterval";
			this.label_MaxInterval.Size = new System.Drawing.Size(107, 17);
			this.label_MaxInterval.TabIndex = 76;
			this.label_MaxInterval.Text = "Max Interval";

			// "Default Interval" NumericUpDown
			this.numericUpDown_DefaultInterval_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.numericUpDown_DefaultInterval_Movie.Location = new System.Drawing.Point(121, 21);
			this.numericUpDown_DefaultInterval_Movie.Maximum = new System.Decimal(new int[] {
				600,
				0,
				0,
				0});
			this.numericUpDown_DefaultInterval_Movie.Minimum = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.numericUpDown_DefaultInterval_Movie.Name = "numericUpDown_DefaultInterval_Movie";
			this.numericUpDown_DefaultInterval_Movie.Size = new System.Drawing.Size(48, 21);
			this.numericUpDown_DefaultInterval_Movie.TabIndex = 3;
			this.numericUpDown_DefaultInterval_Movie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_DefaultInterval_Movie.TextLength = 3;
			this.numericUpDown_DefaultInterval_Movie.Value = new System.Decimal(new int[] {24, 0, 0, 0});
			this.numericUpDown_DefaultInterval_Movie.ValueChanged += new System.EventHandler(this.numericUpDown_DefaultInterval_Movie_ValueChanged);

			// "Default Interval" Label
			this.label_DefaultInteval.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_DefaultInteval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_DefaultInteval.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_DefaultInteval.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_DefaultInteval.Location = new System.Drawing.Point(11, 24);
			this.label_DefaultInteval.Name = "label_DefaultInteval";
			this.label_DefaultInteval.Size = new System.Drawing.Size(122, 17);
			this.label_DefaultInteval.TabIndex = 0;
			this.label_DefaultInteval.Text = "Default Interval";

			// High Profile"
			this.groupBox_HighProfile.Controls.Add(this.label_UserDefine);
			this.groupBox_HighProfile.Controls.Add(this.comboBox_Scaling_UserDefine_Movie);
			this.groupBox_HighProfile.Controls.Add(this.comboBox_Scaling_UserDefineID_Movie);
			this.groupBox_HighProfile.Controls.Add(this.label_UserDefineID);
			this.groupBox_HighProfile.Controls.Add(this.comboBox_DctSize_Movie);
			this.groupBox_HighProfile.Controls.Add(this.label_DCTSize);
			this.groupBox_HighProfile.Controls.Add(this.label_SclingList);
			this.groupBox_HighProfile.Controls.Add(this.comboBox_ScalingList_Movie);
		
			this.groupBox_HighProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_HighProfile.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox_HighProfile.Location = new System.Drawing.Point(14, 23);
			this.groupBox_HighProfile.Name = "groupBox_HighProfile";
			this.groupBox_HighProfile.Size = new System.Drawing.Size(689, 71);
			this.groupBox_HighProfile.TabIndex = 0;
			this.groupBox_HighProfile.TabStop = false;
			this.groupBox_HighProfile.Text = "High Profile";
		
			// "User Define" Label
			this.label_UserDefine.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_UserDefine.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_UserDefine.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_UserDefine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_UserDefine.Location = new System.Drawing.Point(15, 45);
			this.label_UserDefine.Name = "label_UserDefine";
			this.label_UserDefine.Size = new System.Drawing.Size(73, 24);
			this.label_UserDefine.TabIndex = 1;
			this.label_UserDefine.Text = "User Define";

			// "Scaling User Define" ComboBox
			this.comboBox_Scaling_UserDefine_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Scaling_UserDefine_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_Scaling_UserDefine_Movie.ItemHeight = 15;
			this.comboBox_Scaling_UserDefine_Movie.Items.AddRange(new object[] {
																				   "Preset 1",
																				   "Preset 2",
																				   "Preset 3",
																				   "Preset 4",
																				   "Preset 5",
																				   "Preset 6",
																				   "Others"});
			this.comboBox_Scaling_UserDefine_Movie.Location = new System.Drawing.Point(102, 42);
			this.comboBox_Scaling_UserDefine_Movie.Name = "comboBox_Scaling_UserDefine_Movie";
			this.comboBox_Scaling_UserDefine_Movie.Size = new System.Drawing.Size(115, 23);
			this.comboBox_Scaling_UserDefine_Movie.TabIndex = 1;
			this.comboBox_Scaling_UserDefine_Movie.SelectedIndexChanged += new System.EventHandler(this.comboBox_Scaling_UserDefine_Movie_SelectedIndexChanged);

			// "Scaling User Define ID" ComboBox 
			this.comboBox_Scaling_UserDefineID_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Scaling_UserDefineID_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_Scaling_UserDefineID_Movie.ForeColor = System.Drawing.Color.Black;
			this.comboBox_Scaling_UserDefineID_Movie.ItemHeight = 15;
			this.comboBox_Scaling_UserDefineID_Movie.Items.AddRange(new object[] {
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
			this.comboBox_Scaling_UserDefineID_Movie.Location = new System.Drawing.Point(346, 42);
			this.comboBox_Scaling_UserDefineID_Movie.Name = "comboBox_Scaling_UserDefineID_Movie";
			this.comboBox_Scaling_UserDefineID_Movie.Size = new System.Drawing.Size(48, 23);
			this.comboBox_Scaling_UserDefineID_Movie.TabIndex = 2;

			// "UserDefine ID" Label
			this.label_UserDefineID.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_UserDefineID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_UserDefineID.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_UserDefineID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_UserDefineID.Location = new System.Drawing.Point(244, 45);
			this.label_UserDefineID.Name = "label_UserDefineID";
			this.label_UserDefineID.Size = new System.Drawing.Size(96, 24);
			this.label_UserDefineID.TabIndex = 60;
			this.label_UserDefineID.Text = "User Define ID";


			// "DCT Size" ComboBox
			this.comboBox_DctSize_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DctSize_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_DctSize_Movie.ItemHeight = 15;
			this.comboBox_DctSize_Movie.Items.AddRange(new object[] {
																		"4 x 4 Fix",
																		"4 x 4 Priority",
																		"Adaptive",
																		"8 x 8 Priority",
																		"8 x 8 Fix",
																		"8 x 8 Priority (Not Sharp)",
																		"Black Belt Grain Shallow",
																		"Black Belt Grain",
																		"Black Belt Grain Deep"});
			this.comboBox_DctSize_Movie.Location = new System.Drawing.Point(482, 19);
			this.comboBox_DctSize_Movie.Name = "comboBox_DctSize_Movie";
			this.comboBox_DctSize_Movie.Size = new System.Drawing.Size(192, 23);
			this.comboBox_DctSize_Movie.TabIndex = 2;
		
			// "DCT Size" Label
			this.label_DCTSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_DCTSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_DCTSize.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_DCTSize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_DCTSize.Location = new System.Drawing.Point(412, 22);
			this.label_DCTSize.Name = "label_DCTSize";
			this.label_DCTSize.Size = new System.Drawing.Size(64, 24);
			this.label_DCTSize.TabIndex = 56;
			this.label_DCTSize.Text = "DCT Size";

			// "Scaling List" Label
			this.label_SclingList.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SclingList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SclingList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_SclingList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_SclingList.Location = new System.Drawing.Point(15, 21);
			this.label_SclingList.Name = "label_SclingList";
			this.label_SclingList.Size = new System.Drawing.Size(80, 24);
			this.label_SclingList.TabIndex = 58;
			this.label_SclingList.Text = "Scaling List";
			// "Scaling List" ComboBox
			this.comboBox_ScalingList_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ScalingList_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_ScalingList_Movie.ItemHeight = 15;
			this.comboBox_ScalingList_Movie.Items.AddRange(new object[] {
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
			this.comboBox_ScalingList_Movie.Location = new System.Drawing.Point(102, 19);
			this.comboBox_ScalingList_Movie.Name = "comboBox_ScalingList_Movie";
			this.comboBox_ScalingList_Movie.Size = new System.Drawing.Size(292, 23);
			this.comboBox_ScalingList_Movie.TabIndex = 0;
			this.comboBox_ScalingList_Movie.SelectedIndexChanged += new System.EventHandler(this.comboBox_ScalingList_Movie_SelectedIndexChanged);


			// "Custom Setting" GroupBox
			this.groupBox_Custom.Controls.Add(this.panel_Movie_MPEG2);
			this.groupBox_Custom.Controls.Add(this.groupBox3);
			this.groupBox_Custom.Controls.Add(this.comboBox_MPattern_AVC_Movie);
			this.groupBox_Custom.Controls.Add(this.label_QPWeight);
			this.groupBox_Custom.Controls.Add(this.checkBox_Deblocking_Movie);
			this.groupBox_Custom.Controls.Add(this.comboBox_QPWeight_Movie);
			this.groupBox_Custom.Controls.Add(this.label_MPattern_AVC);
			this.groupBox_Custom.Controls.Add(this.label_Trailing);
			this.groupBox_Custom.Controls.Add(this.comboBox_Trailing_Movie);
			this.groupBox_Custom.Controls.Add(this.label_WeightPrediction);
			this.groupBox_Custom.Controls.Add(this.groupBox_Delocking_Movie);
			this.groupBox_Custom.Controls.Add(this.comboBox_WeightPrediction_Movie);
			this.groupBox_Custom.Controls.Add(this.label_Refresh);
			this.groupBox_Custom.Controls.Add(this.comboBox_RefreshSupress_Movie);
			this.groupBox_Custom.Controls.Add(this.label_SceneChange);
			this.groupBox_Custom.Controls.Add(this.comboBox_SceneChange_Movie);
			this.groupBox_Custom.Controls.Add(this.comboBox_MaxSliceNum_Movie);
			this.groupBox_Custom.Controls.Add(this.label_MaxSliceNum);
			this.groupBox_Custom.Controls.Add(this.label_GIMode);
			this.groupBox_Custom.Controls.Add(this.comboBox_GIMode_Movie);
		
			this.groupBox_Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_Custom.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox_Custom.Location = new System.Drawing.Point(14, 100);
			this.groupBox_Custom.Name = "groupBox_Custom";
			this.groupBox_Custom.Size = new System.Drawing.Size(689, 180);
			this.groupBox_Custom.TabIndex = 1;
			this.groupBox_Custom.TabStop = false;
			this.groupBox_Custom.Text = "Custom Setting";

			// "Mpeg2 Panel"
			this.panel_Movie_MPEG2.Controls.Add(this.groupBox_MPEG2);
			this.panel_Movie_MPEG2.Location = new System.Drawing.Point(0, 76);
			this.panel_Movie_MPEG2.Name = "panel_Movie_MPEG2";
			this.panel_Movie_MPEG2.Size = new System.Drawing.Size(838, 156);
			this.panel_Movie_MPEG2.TabIndex = 2;

			// "MPEG2" GroupBox
			this.groupBox_MPEG2.Controls.Add(this.groupBox_Custom_MPEG2);
			this.groupBox_MPEG2.Controls.Add(this.groupBox_GOP_MPEG2);

			this.groupBox_MPEG2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_MPEG2.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox_MPEG2.Location = new System.Drawing.Point(12, 8);
			this.groupBox_MPEG2.Name = "groupBox_MPEG2";
			this.groupBox_MPEG2.Size = new System.Drawing.Size(816, 135);
			this.groupBox_MPEG2.TabIndex = 0;
			this.groupBox_MPEG2.TabStop = false;
			this.groupBox_MPEG2.Text = "MPEG2";

			// "Custom Setting" GroupBox
			this.groupBox_Custom_MPEG2.Controls.Add(this.label_UserDefine_QMatrix);
			this.groupBox_Custom_MPEG2.Controls.Add(this.label_UserDefineID_QMatrix);
			this.groupBox_Custom_MPEG2.Controls.Add(this.comboBox_UserDefineID_QMatrix_Movie);
			this.groupBox_Custom_MPEG2.Controls.Add(this.comboBox_UserDefine_QMatrix_Movie);
			this.groupBox_Custom_MPEG2.Controls.Add(this.label_SliceNum);
			this.groupBox_Custom_MPEG2.Controls.Add(this.comboBox_SliceNum_Movie);
			this.groupBox_Custom_MPEG2.Controls.Add(this.label_MQW);
			this.groupBox_Custom_MPEG2.Controls.Add(this.comboBox_MQW_Movie);
			this.groupBox_Custom_MPEG2.Controls.Add(this.label_QMatrix);
			this.groupBox_Custom_MPEG2.Controls.Add(this.comboBox_QMatrix_Movie);
			this.groupBox_Custom_MPEG2.Controls.Add(this.label_DetectSceneChange);
			this.groupBox_Custom_MPEG2.Controls.Add(this.comboBox_DetectSceneChange_Movie);

			this.groupBox_Custom_MPEG2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_Custom_MPEG2.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox_Custom_MPEG2.Location = new System.Drawing.Point(295, 18);
			this.groupBox_Custom_MPEG2.Name = "groupBox_Custom_MPEG2";
			this.groupBox_Custom_MPEG2.Size = new System.Drawing.Size(503, 110);
			this.groupBox_Custom_MPEG2.TabIndex = 1;
			this.groupBox_Custom_MPEG2.TabStop = false;
			this.groupBox_Custom_MPEG2.Text = "Custom Setting";

			// "User Define" Label
			this.label_UserDefine_QMatrix.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_UserDefine_QMatrix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_UserDefine_QMatrix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_UserDefine_QMatrix.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_UserDefine_QMatrix.Location = new System.Drawing.Point(294, 55);
			this.label_UserDefine_QMatrix.Name = "label_UserDefine_QMatrix";
			this.label_UserDefine_QMatrix.Size = new System.Drawing.Size(73, 24);
			this.label_UserDefine_QMatrix.TabIndex = 4;
			this.label_UserDefine_QMatrix.Text = "User Define";

			// "UserDefine ID" Label
			this.label_UserDefineID_QMatrix.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_UserDefineID_QMatrix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_UserDefineID_QMatrix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_UserDefineID_QMatrix.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_UserDefineID_QMatrix.Location = new System.Drawing.Point(294, 76);
			this.label_UserDefineID_QMatrix.Name = "label_UserDefineID_QMatrix";
			this.label_UserDefineID_QMatrix.Size = new System.Drawing.Size(83, 24);
			this.label_UserDefineID_QMatrix.TabIndex = 93;
			this.label_UserDefineID_QMatrix.Text = "User Define ID";

			// "Q Matrix User Define ID" ComboBox
			this.comboBox_UserDefineID_QMatrix_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_UserDefineID_QMatrix_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_UserDefineID_QMatrix_Movie.ForeColor = System.Drawing.Color.Black;
			this.comboBox_UserDefineID_QMatrix_Movie.ItemHeight = 15;
			this.comboBox_UserDefineID_QMatrix_Movie.Items.AddRange(new object[] {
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
			this.comboBox_UserDefineID_QMatrix_Movie.Location = new System.Drawing.Point(383, 75);
			this.comboBox_UserDefineID_QMatrix_Movie.Name = "comboBox_UserDefineID_QMatrix_Movie";
			this.comboBox_UserDefineID_QMatrix_Movie.Size = new System.Drawing.Size(48, 23);
			this.comboBox_UserDefineID_QMatrix_Movie.TabIndex = 5;

			// "User Define" ComboBox
			this.comboBox_UserDefine_QMatrix_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_UserDefine_QMatrix_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_UserDefine_QMatrix_Movie.ItemHeight = 15;
			this.comboBox_UserDefine_QMatrix_Movie.Items.AddRange(new object[] {
																				   "Preset 1",
																				   "Preset 2",
																				   "Preset 3",
																				   "Preset 4",
																				   "Others"});
			this.comboBox_UserDefine_QMatrix_Movie.Location = new System.Drawing.Point(383, 52);
			this.comboBox_UserDefine_QMatrix_Movie.Name = "comboBox_UserDefine_QMatrix_Movie";
			this.comboBox_UserDefine_QMatrix_Movie.Size = new System.Drawing.Size(115, 23);
			this.comboBox_UserDefine_QMatrix_Movie.TabIndex = 4;
			this.comboBox_UserDefine_QMatrix_Movie.SelectedIndexChanged += new System.EventHandler(this.comboBox_UserDefine_QMatrix_Movie_SelectedIndexChanged);

			// "SliceNum" Label
			this.label_SliceNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SliceNum.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SliceNum.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_SliceNum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_SliceNum.Location = new System.Drawing.Point(17, 75);
			this.label_SliceNum.Name = "label_SliceNum";
			this.label_SliceNum.Size = new System.Drawing.Size(142, 24);
			this.label_SliceNum.TabIndex = 2;
			this.label_SliceNum.Text = "Maximum Slice Number";

			// "SliceNum" ComoboBox
			this.comboBox_SliceNum_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SliceNum_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_SliceNum_Movie.ItemHeight = 15;
			this.comboBox_SliceNum_Movie.Items.AddRange(new object[] {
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
			this.comboBox_SliceNum_Movie.Location = new System.Drawing.Point(165, 74);
			this.comboBox_SliceNum_Movie.Name = "comboBox_SliceNum_Movie";
			this.comboBox_SliceNum_Movie.Size = new System.Drawing.Size(115, 23);
			this.comboBox_SliceNum_Movie.TabIndex = 2;

			// "MQW" Label
			this.label_MQW.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_MQW.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_MQW.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_MQW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_MQW.Location = new System.Drawing.Point(17, 55);
			this.label_MQW.Name = "label_MQW";
			this.label_MQW.Size = new System.Drawing.Size(36, 24);
			this.label_MQW.TabIndex = 1;
			this.label_MQW.Text = "MQW";
			// "MQW" ComboBox
			this.comboBox_MQW_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_MQW_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_MQW_Movie.ItemHeight = 15;
			this.comboBox_MQW_Movie.Items.AddRange(new object[] {
																	"OFF",
																	"ON"});
			this.comboBox_MQW_Movie.Location = new System.Drawing.Point(165, 51);
			this.comboBox_MQW_Movie.Name = "comboBox_MQW_Movie";
			this.comboBox_MQW_Movie.Size = new System.Drawing.Size(115, 23);
			this.comboBox_MQW_Movie.TabIndex = 1;
		
			// "Q Matrix" Label
			this.label_QMatrix.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_QMatrix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_QMatrix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_QMatrix.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_QMatrix.Location = new System.Drawing.Point(294, 32);
			this.label_QMatrix.Name = "label_QMatrix";
			this.label_QMatrix.Size = new System.Drawing.Size(46, 24);
			this.label_QMatrix.TabIndex = 3;
			this.label_QMatrix.Text = "Q Matrix";
			// "Q Matrix" ComboBox
			this.comboBox_QMatrix_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_QMatrix_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_QMatrix_Movie.ItemHeight = 15;
			this.comboBox_QMatrix_Movie.Items.AddRange(new object[] {
																		"Default",
																		"TM5",
																		"Fast Move",
																		"Stability",
																		"Wave",
																		"Live",
																		"Flat",
																		"User Define"});
			this.comboBox_QMatrix_Movie.Location = new System.Drawing.Point(383, 29);
			this.comboBox_QMatrix_Movie.Name = "comboBox_QMatrix_Movie";
			this.comboBox_QMatrix_Movie.Size = new System.Drawing.Size(115, 23);
			this.comboBox_QMatrix_Movie.TabIndex = 3;
			this.comboBox_QMatrix_Movie.SelectedIndexChanged += new System.EventHandler(this.comboBox_QMatrix_Movie_SelectedIndexChanged);

			// "DetectSceneChange" Label
			this.label_DetectSceneChange.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_DetectSceneChange.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_DetectSceneChange.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_DetectSceneChange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_DetectSceneChange.Location = new System.Drawing.Point(17, 31);
			this.label_DetectSceneChange.Name = "label_DetectSceneChange";
			this.label_DetectSceneChange.Size = new System.Drawing.Size(130, 24);
			this.label_DetectSceneChange.TabIndex = 53;
			this.label_DetectSceneChange.Text = "Detect Scene Change";
			// "DetectSceneChange" ComoBox
			this.comboBox_DetectSceneChange_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DetectSceneChange_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_DetectSceneChange_Movie.ItemHeight = 15;
			this.comboBox_DetectSceneChange_Movie.Items.AddRange(new object[] {
																				  "OFF",
																				  "ON"});
			this.comboBox_DetectSceneChange_Movie.Location = new System.Drawing.Point(165, 28);
			this.comboBox_DetectSceneChange_Movie.Name = "comboBox_DetectSceneChange_Movie";
			this.comboBox_DetectSceneChange_Movie.Size = new System.Drawing.Size(115, 23);
			this.comboBox_DetectSceneChange_Movie.TabIndex = 0;

			// "GOP Setting" GroupBox
			this.groupBox_GOP_MPEG2.Controls.Add(this.textBox_sec3);
			this.groupBox_GOP_MPEG2.Controls.Add(this.label_Frame3);
			this.groupBox_GOP_MPEG2.Controls.Add(this.chckNumericUpDown_baseN_Movie);
			this.groupBox_GOP_MPEG2.Controls.Add(this.label_MaxInterval_MPEG2);
			this.groupBox_GOP_MPEG2.Controls.Add(this.label_GOPType);
			this.groupBox_GOP_MPEG2.Controls.Add(this.comboBox_GOPType_Movie);
			this.groupBox_GOP_MPEG2.Controls.Add(this.label_MPattern_MPEG2);
			this.groupBox_GOP_MPEG2.Controls.Add(this.comboBox_MPattern_MPEG2_Movie);

			this.groupBox_GOP_MPEG2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_GOP_MPEG2.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox_GOP_MPEG2.Location = new System.Drawing.Point(14, 18);
			this.groupBox_GOP_MPEG2.Name = "groupBox_GOP_MPEG2";
			this.groupBox_GOP_MPEG2.Size = new System.Drawing.Size(274, 110);
			this.groupBox_GOP_MPEG2.TabIndex = 0;
			this.groupBox_GOP_MPEG2.TabStop = false;
			this.groupBox_GOP_MPEG2.Text = "GOP Setting";

			// "textBox_sec3" TextBox
			this.textBox_sec3.BackColor = System.Drawing.Color.MidnightBlue;
			this.textBox_sec3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_sec3.ForeColor = System.Drawing.Color.Lime;
			this.textBox_sec3.Location = new System.Drawing.Point(217, 74);
			this.textBox_sec3.Name = "textBox_sec3";
			this.textBox_sec3.ReadOnly = true;
			this.textBox_sec3.Size = new System.Drawing.Size(48, 21);
			this.textBox_sec3.TabIndex = 83;
			this.textBox_sec3.TabStop = false;
			this.textBox_sec3.Text = "00:00";
			this.textBox_sec3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		
			// "Frame" Label
			this.label_Frame3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Frame3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Frame3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_Frame3.Location = new System.Drawing.Point(177, 77);
			this.label_Frame3.Name = "label_Frame3";
			this.label_Frame3.Size = new System.Drawing.Size(32, 24);
			this.label_Frame3.TabIndex = 81;
			this.label_Frame3.Text = "frame";

			// "Base N" NumericUpDown
			this.chckNumericUpDown_baseN_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chckNumericUpDown_baseN_Movie.Location = new System.Drawing.Point(110, 74);
			this.chckNumericUpDown_baseN_Movie.Maximum = new System.Decimal(new int[] {
																						  600,
																						  0,
																						  0,
																						  0});
			this.chckNumericUpDown_baseN_Movie.Minimum = new System.Decimal(new int[] {
																						  1,
																						  0,
																						  0,
																						  0});
			this.chckNumericUpDown_baseN_Movie.Name = "chckNumericUpDown_baseN_Movie";
			this.chckNumericUpDown_baseN_Movie.Size = new System.Drawing.Size(48, 21);
			this.chckNumericUpDown_baseN_Movie.TabIndex = 2;
			this.chckNumericUpDown_baseN_Movie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chckNumericUpDown_baseN_Movie.TextLength = 3;
			this.chckNumericUpDown_baseN_Movie.Value = new System.Decimal(new int[] {
																						 24,
																						 0,
																						 0,
																						 0});
			this.chckNumericUpDown_baseN_Movie.ValueChanged += new System.EventHandler(this.chckNumericUpDown_MaxIntervalMPEG2_Movie_ValueChanged);

			// "Basen N" Label
			this.label_MaxInterval_MPEG2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_MaxInterval_MPEG2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_MaxInterval_MPEG2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_MaxInterval_MPEG2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_MaxInterval_MPEG2.Location = new System.Drawing.Point(16, 77);
			this.label_MaxInterval_MPEG2.Name = "label_MaxInterval_MPEG2";
			this.label_MaxInterval_MPEG2.Size = new System.Drawing.Size(90, 24);
			this.label_MaxInterval_MPEG2.TabIndex = 76;
			this.label_MaxInterval_MPEG2.Text = "Base N";
			
			// "GOPType" Label
			this.label_GOPType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_GOPType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_GOPType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_GOPType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_GOPType.Location = new System.Drawing.Point(16, 27);
			this.label_GOPType.Name = "label_GOPType";
			this.label_GOPType.Size = new System.Drawing.Size(68, 24);
			this.label_GOPType.TabIndex = 84;
			this.label_GOPType.Text = "GOP Type";
			// "GOPType" ComoBox
			this.comboBox_GOPType_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GOPType_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_GOPType_Movie.ItemHeight = 15;
			this.comboBox_GOPType_Movie.Items.AddRange(new object[] {
																		"Closed GOP",
																		"Open GOP"});
			this.comboBox_GOPType_Movie.Location = new System.Drawing.Point(110, 28);
			this.comboBox_GOPType_Movie.Name = "comboBox_GOPType_Movie";
			this.comboBox_GOPType_Movie.Size = new System.Drawing.Size(155, 23);
			this.comboBox_GOPType_Movie.TabIndex = 0;

			// "MPattern" Label
			this.label_MPattern_MPEG2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_MPattern_MPEG2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_MPattern_MPEG2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_MPattern_MPEG2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_MPattern_MPEG2.Location = new System.Drawing.Point(16, 51);
			this.label_MPattern_MPEG2.Name = "label_MPattern_MPEG2";
			this.label_MPattern_MPEG2.Size = new System.Drawing.Size(68, 24);
			this.label_MPattern_MPEG2.TabIndex = 1;
			this.label_MPattern_MPEG2.Text = "M Pattern";
			// "MPattern" ComoBox
			this.comboBox_MPattern_MPEG2_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_MPattern_MPEG2_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_MPattern_MPEG2_Movie.ItemHeight = 15;
			this.comboBox_MPattern_MPEG2_Movie.Items.AddRange(new object[] {
																			   "M1",
																			   "M2",
																			   "M3"});
			this.comboBox_MPattern_MPEG2_Movie.Location = new System.Drawing.Point(110, 51);
			this.comboBox_MPattern_MPEG2_Movie.Name = "comboBox_MPattern_MPEG2_Movie";
			this.comboBox_MPattern_MPEG2_Movie.Size = new System.Drawing.Size(155, 23);
			this.comboBox_MPattern_MPEG2_Movie.TabIndex = 1;

			// "groupBox3" GroupBox
			this.groupBox3.Location = new System.Drawing.Point(18, 197);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(592, 45);
			this.groupBox3.TabIndex = 848;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "groupBox3";
			
			// "MPattern" ComboBox 
			this.comboBox_MPattern_AVC_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_MPattern_AVC_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_MPattern_AVC_Movie.ItemHeight = 15;
			this.comboBox_MPattern_AVC_Movie.Items.AddRange(new object[] {
																			 "M1 Fix",
																			 "M2 Fix",
																			 "M3 Fix",
																			 "M12 Auto Fix",
																			 "M123 Auto Fix"});
			this.comboBox_MPattern_AVC_Movie.Location = new System.Drawing.Point(356, 23);
			this.comboBox_MPattern_AVC_Movie.Name = "comboBox_MPattern_AVC_Movie";
			this.comboBox_MPattern_AVC_Movie.Size = new System.Drawing.Size(120, 23);
			this.comboBox_MPattern_AVC_Movie.TabIndex = 6;
		
			// "QPWeight" Label
			this.label_QPWeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_QPWeight.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_QPWeight.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_QPWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_QPWeight.Location = new System.Drawing.Point(14, 73);
			this.label_QPWeight.Name = "label_QPWeight";
			this.label_QPWeight.Size = new System.Drawing.Size(120, 24);
			this.label_QPWeight.TabIndex = 88;
			this.label_QPWeight.Text = "QP Weighting";

			// "Deblocking" CheckBox
			this.checkBox_Deblocking_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_Deblocking_Movie.Location = new System.Drawing.Point(315, 47);
			this.checkBox_Deblocking_Movie.Name = "checkBox_Deblocking_Movie";
			this.checkBox_Deblocking_Movie.Size = new System.Drawing.Size(14, 24);
			this.checkBox_Deblocking_Movie.TabIndex = 8;
			this.checkBox_Deblocking_Movie.CheckedChanged += new System.EventHandler(this.checkBox_Deblocking_Movie_CheckedChanged);

			// "QPWeightet" ComoBox
			this.comboBox_QPWeight_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_QPWeight_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_QPWeight_Movie.ItemHeight = 15;
			this.comboBox_QPWeight_Movie.Items.AddRange(new object[] {
																		 "0:0:2 Qp Balance",
																		 "0:2:4 Qp Balance",
																		 "0:2:2 Qp Balance",
																		 "Dynamic Auto"});
			this.comboBox_QPWeight_Movie.Location = new System.Drawing.Point(151, 69);
			this.comboBox_QPWeight_Movie.Name = "comboBox_QPWeight_Movie";
			this.comboBox_QPWeight_Movie.Size = new System.Drawing.Size(136, 23);
			this.comboBox_QPWeight_Movie.TabIndex = 2;
		
			// "MPattern" Label
			this.label_MPattern_AVC.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_MPattern_AVC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_MPattern_AVC.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_MPattern_AVC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_MPattern_AVC.Location = new System.Drawing.Point(300, 26);
			this.label_MPattern_AVC.Name = "label_MPattern_AVC";
			this.label_MPattern_AVC.Size = new System.Drawing.Size(62, 24);
			this.label_MPattern_AVC.TabIndex = 47;
			this.label_MPattern_AVC.Text = "M Pattern";

			// "Trailing" Label
			this.label_Trailing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Trailing.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_Trailing.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Trailing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_Trailing.Location = new System.Drawing.Point(14, 95);
			this.label_Trailing.Name = "label_Trailing";
			this.label_Trailing.Size = new System.Drawing.Size(128, 24);
			this.label_Trailing.TabIndex = 86;
			this.label_Trailing.Text = "Trailing Suppress";
			// "Trailing" ComoBox
			this.comboBox_Trailing_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Trailing_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_Trailing_Movie.ItemHeight = 15;
			this.comboBox_Trailing_Movie.Items.AddRange(new object[] {
																		 "OFF",
																		 "Animation",
																		 "Normal"});
			this.comboBox_Trailing_Movie.Location = new System.Drawing.Point(151, 92);
			this.comboBox_Trailing_Movie.Name = "comboBox_Trailing_Movie";
			this.comboBox_Trailing_Movie.Size = new System.Drawing.Size(136, 23);
			this.comboBox_Trailing_Movie.TabIndex = 3;

			// "WeightPrediction" Label
			this.label_WeightPrediction.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_WeightPrediction.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_WeightPrediction.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_WeightPrediction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_WeightPrediction.Location = new System.Drawing.Point(14, 49);
			this.label_WeightPrediction.Name = "label_WeightPrediction";
			this.label_WeightPrediction.Size = new System.Drawing.Size(136, 24);
			this.label_WeightPrediction.TabIndex = 84;
			this.label_WeightPrediction.Text = "Weight Prediction";

			// "Deblocking" GroupBox
			this.groupBox_Delocking_Movie.Controls.Add(this.radioButton_AutoSetting_Movie);
			this.groupBox_Delocking_Movie.Controls.Add(this.radioButton_UserSetting_Movie);
			this.groupBox_Delocking_Movie.Controls.Add(this.deblockingSet1_Movie);
	
	
			this.groupBox_Delocking_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_Delocking_Movie.Location = new System.Drawing.Point(303, 51);
			this.groupBox_Delocking_Movie.Name = "groupBox_Delocking_Movie";
			this.groupBox_Delocking_Movie.Size = new System.Drawing.Size(370, 119);
			this.groupBox_Delocking_Movie.TabIndex = 9;
			this.groupBox_Delocking_Movie.TabStop = false;
			this.groupBox_Delocking_Movie.Text = "     Deblocking Filter";

			// "radioButton_AutoSetting" RadioButton
			this.radioButton_AutoSetting_Movie.AutoSize = true;
			this.radioButton_AutoSetting_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_AutoSetting_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButton_AutoSetting_Movie.Location = new System.Drawing.Point(127, 20);
			this.radioButton_AutoSetting_Movie.Name = "radioButton_AutoSetting_Movie";
			this.radioButton_AutoSetting_Movie.Size = new System.Drawing.Size(96, 20);
			this.radioButton_AutoSetting_Movie.TabIndex = 1;
			this.radioButton_AutoSetting_Movie.Text = "Auto Setting";
			this.radioButton_AutoSetting_Movie.UseVisualStyleBackColor = true;
			this.radioButton_AutoSetting_Movie.CheckedChanged += new System.EventHandler(this.radioButton_AutoSetting_CheckedChanged);
		
			// "radioButton_UserSetting" RadioButton
			this.radioButton_UserSetting_Movie.AutoSize = true;
			this.radioButton_UserSetting_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButton_UserSetting_Movie.Location = new System.Drawing.Point(15, 19);
			this.radioButton_UserSetting_Movie.Name = "radioButton_UserSetting_Movie";
			this.radioButton_UserSetting_Movie.Size = new System.Drawing.Size(93, 19);
			this.radioButton_UserSetting_Movie.TabIndex = 0;
			this.radioButton_UserSetting_Movie.Text = "User Setting";
			this.radioButton_UserSetting_Movie.UseVisualStyleBackColor = true;
			this.radioButton_UserSetting_Movie.CheckedChanged += new System.EventHandler(this.radioButton_UserSetting_Movie_CheckedChanged);

			// "deblockingSet1" Control
			this.deblockingSet1_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deblockingSet1_Movie.Location = new System.Drawing.Point(15, 38);
			this.deblockingSet1_Movie.m_DebAlpha = 0;
			this.deblockingSet1_Movie.m_DebBeta = 0;
			this.deblockingSet1_Movie.Name = "deblockingSet1_Movie";
			this.deblockingSet1_Movie.Size = new System.Drawing.Size(335, 75);
			this.deblockingSet1_Movie.TabIndex = 0;
			
			// "WeightPrediction" ComoBox
			this.comboBox_WeightPrediction_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_WeightPrediction_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_WeightPrediction_Movie.ItemHeight = 15;
			this.comboBox_WeightPrediction_Movie.Items.AddRange(new object[] {
																				 "OFF",
																				 "ON"});
			this.comboBox_WeightPrediction_Movie.Location = new System.Drawing.Point(151, 46);
			this.comboBox_WeightPrediction_Movie.Name = "comboBox_WeightPrediction_Movie";
			this.comboBox_WeightPrediction_Movie.Size = new System.Drawing.Size(136, 23);
			this.comboBox_WeightPrediction_Movie.TabIndex = 1;
		
			// "RefreshSupress" Label
			this.label_Refresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Refresh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_Refresh.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_Refresh.Location = new System.Drawing.Point(14, 141);
			this.label_Refresh.Name = "label_Refresh";
			this.label_Refresh.Size = new System.Drawing.Size(136, 24);
			this.label_Refresh.TabIndex = 78;
			this.label_Refresh.Text = "Refreshing Suppress";
			// "RefreshSupress" ComoBox
			this.comboBox_RefreshSupress_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RefreshSupress_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_RefreshSupress_Movie.ItemHeight = 15;
			this.comboBox_RefreshSupress_Movie.Items.AddRange(new object[] {
																			   "OFF",
																			   "ON"});
			this.comboBox_RefreshSupress_Movie.Location = new System.Drawing.Point(151, 138);
			this.comboBox_RefreshSupress_Movie.Name = "comboBox_RefreshSupress_Movie";
			this.comboBox_RefreshSupress_Movie.Size = new System.Drawing.Size(136, 23);
			this.comboBox_RefreshSupress_Movie.TabIndex = 5;

			// "SceneChange" Label
			this.label_SceneChange.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SceneChange.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_SceneChange.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_SceneChange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_SceneChange.Location = new System.Drawing.Point(14, 26);
			this.label_SceneChange.Name = "label_SceneChange";
			this.label_SceneChange.Size = new System.Drawing.Size(136, 24);
			this.label_SceneChange.TabIndex = 53;
			this.label_SceneChange.Text = "Detect Scene Change";
			// "SceneChange" ComboBox
			this.comboBox_SceneChange_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SceneChange_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_SceneChange_Movie.ItemHeight = 15;
			this.comboBox_SceneChange_Movie.Items.AddRange(new object[] {
																			"OFF",
																			"ON"});
			this.comboBox_SceneChange_Movie.Location = new System.Drawing.Point(151, 23);
			this.comboBox_SceneChange_Movie.Name = "comboBox_SceneChange_Movie";
			this.comboBox_SceneChange_Movie.Size = new System.Drawing.Size(136, 23);
			this.comboBox_SceneChange_Movie.TabIndex = 0;

			// "MaxSliceNum" ComboBox
			this.comboBox_MaxSliceNum_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_MaxSliceNum_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_MaxSliceNum_Movie.ItemHeight = 15;
			this.comboBox_MaxSliceNum_Movie.Items.AddRange(new object[] {
																			"1",
																			"4"});
			this.comboBox_MaxSliceNum_Movie.Location = new System.Drawing.Point(627, 24);
			this.comboBox_MaxSliceNum_Movie.Name = "comboBox_MaxSliceNum_Movie";
			this.comboBox_MaxSliceNum_Movie.Size = new System.Drawing.Size(46, 23);
			this.comboBox_MaxSliceNum_Movie.TabIndex = 7;
		
			// "MaxSliceNum" Label
			this.label_MaxSliceNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_MaxSliceNum.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_MaxSliceNum.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_MaxSliceNum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_MaxSliceNum.Location = new System.Drawing.Point(485, 26);
			this.label_MaxSliceNum.Name = "label_MaxSliceNum";
			this.label_MaxSliceNum.Size = new System.Drawing.Size(136, 24);
			this.label_MaxSliceNum.TabIndex = 49;
			this.label_MaxSliceNum.Text = "Maximum Slice Number";

			// "GIMode" Label
			this.label_GIMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_GIMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_GIMode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_GIMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_GIMode.Location = new System.Drawing.Point(14, 118);
			this.label_GIMode.Name = "label_GIMode";
			this.label_GIMode.Size = new System.Drawing.Size(136, 24);
			this.label_GIMode.TabIndex = 52;
			this.label_GIMode.Text = "Gradation Improvement";
			// "GIMode" CombBox
			this.comboBox_GIMode_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GIMode_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_GIMode_Movie.ItemHeight = 15;
			this.comboBox_GIMode_Movie.Items.AddRange(new object[] {
																	   "OFF",
																	   "ON"});
			this.comboBox_GIMode_Movie.Location = new System.Drawing.Point(151, 115);
			this.comboBox_GIMode_Movie.Name = "comboBox_GIMode_Movie";
			this.comboBox_GIMode_Movie.Size = new System.Drawing.Size(136, 23);
			this.comboBox_GIMode_Movie.TabIndex = 4;

			// "VideoSignal" CheckBox
			this.checkBox_VideoSignal_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_VideoSignal_Movie.Location = new System.Drawing.Point(573, 280);
			this.checkBox_VideoSignal_Movie.Name = "checkBox_VideoSignal_Movie";
			this.checkBox_VideoSignal_Movie.Size = new System.Drawing.Size(16, 32);
			this.checkBox_VideoSignal_Movie.TabIndex = 9;
			this.checkBox_VideoSignal_Movie.CheckedChanged += new System.EventHandler(this.checkBox_VideoSignal_Movie_CheckedChanged);

			// "VUI" GroupBox
			this.groupBox_VUI_Movie.Controls.Add(this.comboBox_VideoFormat_Movie);
			this.groupBox_VUI_Movie.Controls.Add(this.label7);
			this.groupBox_VUI_Movie.Controls.Add(this.label_ColorDescription);
			this.groupBox_VUI_Movie.Controls.Add(this.comboBox_ColorDescription_Movie);

			this.groupBox_VUI_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_VUI_Movie.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox_VUI_Movie.Location = new System.Drawing.Point(557, 286);
			this.groupBox_VUI_Movie.Name = "groupBox_VUI_Movie";
			this.groupBox_VUI_Movie.Size = new System.Drawing.Size(274, 95);
			this.groupBox_VUI_Movie.TabIndex = 10;
			this.groupBox_VUI_Movie.TabStop = false;
			this.groupBox_VUI_Movie.Text = "        Video Signal Type Present";

			// "VideoFormat" ComboBox
			this.comboBox_VideoFormat_Movie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_VideoFormat_Movie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_VideoFormat_Movie.ItemHeight = 15;
			this.comboBox_VideoFormat_Movie.Items.AddRange(new object[] {
																			"Component",
																			"PAL",
																			"NTSC",
																			"SECAM",
																			"MAC",
																			"Unspecified"});
			this.comboBox_VideoFormat_Movie.Location = new System.Drawing.Point(141, 47);
			this.comboBox_VideoFormat_Movie.Name = "comboBox_VideoFormat_Movie";
			this.comboBox_VideoFormat_Movie.Size = new System.Drawing.Size(120, 23);
			this.comboBox_VideoFormat_Movie.TabIndex = 12;
		
			// "VideoFormat" Label
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label7.Location = new System.Drawing.Point(15, 49);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 24);
			this.label7.TabIndex = 92;
			this.label7.Text = "Video Format ";
			// "ColorDescription" Label
			this.label_ColorDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_ColorDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_ColorDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_ColorDescription.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_ColorDescription.Location = new System.Drawing.Point(15, 27);
			this.label_ColorDescription.Name = "label_ColorDescription";
			this.label_ColorDescription.Size = new System.Drawing.Size(120, 24);
			this.label_ColorDescription.TabIndex = 0;
			this.label_ColorDescription.Text = "Colour Description ";
		
		
		}


	}
}
