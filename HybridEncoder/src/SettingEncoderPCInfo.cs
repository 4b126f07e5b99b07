/*
 * Shows a fixed-size dialog that edits one encoder PC record handed to the constructor: its host,
 * given either as a dotted address or as a name, plus priority, process count, login and hardware
 * spec. On load, SetProperty copies the record into the controls; OK validates the controls and
 * writes them back, while Cancel restores the spec values saved at load. Connect runs on a
 * BackgroundWorker that reads the inputs on the UI thread, queries the machine through
 * CallUnManagedLib and passes the results back with Invoke. The stored password is kept as
 * DES-encrypted Base64 by EncryptString and DecryptString, which derive both key and IV from one
 * key string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CommonCtrlLibForm;
using CommonCtrlLib;

using CDCHEUnifiedDecodersLib;
using RalriBex;

namespace HybridEncoder
{
	/// <summary>
	/// 윈도우 Form을 나타냅니다.
	/// </summary>
	public class SettingEncoderPCInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton radioButton_name;
		private System.Windows.Forms.RadioButton radioButton_Address;
		private System.Windows.Forms.TextBox textBox_Host;
		private System.Windows.Forms.Label label_Priority;
		private System.Windows.Forms.GroupBox groupBox_EncoderPC;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private CommonCtrlLibForm.InputIPAddress inputIPAddress1;
		private CommonCtrlLibForm.InputIPAddress inputIPAddress2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_Priority_Memo;
		private System.Windows.Forms.Label label_Process;
		private NumTextBox numTextBox_Process;
		private System.Windows.Forms.Label label_Processes_Memo;
		private System.Windows.Forms.GroupBox groupBox_Spec;
		private System.Windows.Forms.GroupBox groupBox_Security;
		private System.Windows.Forms.TextBox textBox_Confirm_Password;
		private System.Windows.Forms.TextBox textBox_Password;
		private System.Windows.Forms.TextBox textBox_User;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_Password;
		private System.Windows.Forms.Label label_User;
		private System.Windows.Forms.Button button_Connect;
		private System.Windows.Forms.Label label_ProcessorNum;
		private System.Windows.Forms.Label label_TotalClock;
		private System.Windows.Forms.Label label_Memory;
		private System.Windows.Forms.Label label_GHz;
		private System.Windows.Forms.Label label_GB;
		private System.Windows.Forms.TextBox textBox_ProcessorName;
		private System.Windows.Forms.Label label_Processor;
		private System.Windows.Forms.Button button_Update;
		private NumTextBox numTextBox_Priority;
		private System.ComponentModel.BackgroundWorker backgroundWorker_Connect;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        /// <summary>
        /// Filled by ECMGetMachinePerformanceInfo on the worker thread and read by
        /// ShowPerformanceInfo on the UI thread. It is recreated on load and at the start of each
        /// connect.
        /// </summary>
        private CallUnManagedLib.ECM_MPI_PERFOMANCE ECM_PerformanceData;
        private CheckBox checkBox_Auto;
        private CustomNumTex customNumTex_Memory;
        private NumTextBox numTextBox_Processor;
        private CustomNumTex customNumTex_Clock;
		
		/// <summary>
		/// InitializeComponent has to run before the record is stored, because the controls must
		/// exist first. The record is only copied into them later, by SetProperty from the Load
		/// handler.
		/// </summary>
		public SettingEncoderPCInfo(CommonCtrlLib.ParseEncoderPC.EncoderPCInf m_CParseEncoderPCInf)
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
	
			CParseEncoderPCInf = m_CParseEncoderPCInf;
		

		}

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 폼 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메소드입니다.
		/// 이 메소드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingEncoderPCInfo));
			this.radioButton_name = new System.Windows.Forms.RadioButton();
			this.radioButton_Address = new System.Windows.Forms.RadioButton();
			this.textBox_Host = new System.Windows.Forms.TextBox();
			this.label_Priority = new System.Windows.Forms.Label();
			this.groupBox_EncoderPC = new System.Windows.Forms.GroupBox();
			this.checkBox_Auto = new System.Windows.Forms.CheckBox();
			this.groupBox_Spec = new System.Windows.Forms.GroupBox();
			this.customNumTex_Clock = new HybridEncoder.CustomNumTex(this.components);
			this.numTextBox_Processor = new CommonCtrlLibForm.NumTextBox();
			this.customNumTex_Memory = new HybridEncoder.CustomNumTex(this.components);
			this.button_Update = new System.Windows.Forms.Button();
			this.label_Processor = new System.Windows.Forms.Label();
			this.textBox_ProcessorName = new System.Windows.Forms.TextBox();
			this.label_GHz = new System.Windows.Forms.Label();
			this.label_GB = new System.Windows.Forms.Label();
			this.groupBox_Security = new System.Windows.Forms.GroupBox();
			this.textBox_Confirm_Password = new System.Windows.Forms.TextBox();
			this.textBox_Password = new System.Windows.Forms.TextBox();
			this.textBox_User = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label_Password = new System.Windows.Forms.Label();
			this.label_User = new System.Windows.Forms.Label();
			this.button_Connect = new System.Windows.Forms.Button();
			this.label_ProcessorNum = new System.Windows.Forms.Label();
			this.label_TotalClock = new System.Windows.Forms.Label();
			this.label_Memory = new System.Windows.Forms.Label();
			this.label_Processes_Memo = new System.Windows.Forms.Label();
			this.label_Priority_Memo = new System.Windows.Forms.Label();
			this.label_Process = new System.Windows.Forms.Label();
			this.numTextBox_Process = new CommonCtrlLibForm.NumTextBox();
			this.inputIPAddress2 = new CommonCtrlLibForm.InputIPAddress();
			this.numTextBox_Priority = new CommonCtrlLibForm.NumTextBox();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.backgroundWorker_Connect = new System.ComponentModel.BackgroundWorker();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.inputIPAddress1 = new CommonCtrlLibForm.InputIPAddress();
			this.groupBox_EncoderPC.SuspendLayout();
			this.groupBox_Spec.SuspendLayout();
			this.groupBox_Security.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButton_name
			// 
			this.radioButton_name.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_name.Font = new System.Drawing.Font("Arial", 9F);
			this.radioButton_name.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButton_name.Location = new System.Drawing.Point(29, 48);
			this.radioButton_name.Name = "radioButton_name";
			this.radioButton_name.Size = new System.Drawing.Size(96, 24);
			this.radioButton_name.TabIndex = 3;
			this.radioButton_name.Text = "&Encoder PC";
			this.radioButton_name.CheckedChanged += new System.EventHandler(this.radioButton_name_CheckedChanged);
			// 
			// radioButton_Address
			// 
			this.radioButton_Address.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_Address.Font = new System.Drawing.Font("Arial", 9F);
			this.radioButton_Address.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButton_Address.Location = new System.Drawing.Point(29, 24);
			this.radioButton_Address.Name = "radioButton_Address";
			this.radioButton_Address.Size = new System.Drawing.Size(96, 24);
			this.radioButton_Address.TabIndex = 1;
			this.radioButton_Address.Text = "&IP Address";
			this.radioButton_Address.CheckedChanged += new System.EventHandler(this.radioButton_Address_CheckedChanged);
			// 
			// textBox_Host
			// 
			this.textBox_Host.Font = new System.Drawing.Font("Arial", 9F);
			this.textBox_Host.Location = new System.Drawing.Point(142, 51);
			this.textBox_Host.MaxLength = 64;
			this.textBox_Host.Name = "textBox_Host";
			this.textBox_Host.Size = new System.Drawing.Size(192, 21);
			this.textBox_Host.TabIndex = 4;
			// 
			// label_Priority
			// 
			this.label_Priority.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Priority.Font = new System.Drawing.Font("Arial", 9F);
			this.label_Priority.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Priority.Location = new System.Drawing.Point(33, 311);
			this.label_Priority.Name = "label_Priority";
			this.label_Priority.Size = new System.Drawing.Size(72, 24);
			this.label_Priority.TabIndex = 4;
			this.label_Priority.Text = "Priority";
			// 
			// groupBox_EncoderPC
			// 
			this.groupBox_EncoderPC.Controls.Add(this.checkBox_Auto);
			this.groupBox_EncoderPC.Controls.Add(this.groupBox_Spec);
			this.groupBox_EncoderPC.Controls.Add(this.label_Processes_Memo);
			this.groupBox_EncoderPC.Controls.Add(this.label_Priority_Memo);
			this.groupBox_EncoderPC.Controls.Add(this.label_Process);
			this.groupBox_EncoderPC.Controls.Add(this.numTextBox_Process);
			this.groupBox_EncoderPC.Controls.Add(this.inputIPAddress2);
			this.groupBox_EncoderPC.Controls.Add(this.radioButton_name);
			this.groupBox_EncoderPC.Controls.Add(this.radioButton_Address);
			this.groupBox_EncoderPC.Controls.Add(this.textBox_Host);
			this.groupBox_EncoderPC.Controls.Add(this.label_Priority);
			this.groupBox_EncoderPC.Controls.Add(this.numTextBox_Priority);
			this.groupBox_EncoderPC.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_EncoderPC.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox_EncoderPC.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.groupBox_EncoderPC.Location = new System.Drawing.Point(12, 8);
			this.groupBox_EncoderPC.Name = "groupBox_EncoderPC";
			this.groupBox_EncoderPC.Size = new System.Drawing.Size(478, 359);
			this.groupBox_EncoderPC.TabIndex = 0;
			this.groupBox_EncoderPC.TabStop = false;
			this.groupBox_EncoderPC.Text = "Encoder PC";
			// 
			// checkBox_Auto
			// 
			this.checkBox_Auto.AutoSize = true;
			this.checkBox_Auto.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_Auto.Font = new System.Drawing.Font("Arial", 9F);
			this.checkBox_Auto.Location = new System.Drawing.Point(278, 330);
			this.checkBox_Auto.Name = "checkBox_Auto";
			this.checkBox_Auto.Size = new System.Drawing.Size(56, 20);
			this.checkBox_Auto.TabIndex = 10;
			this.checkBox_Auto.Text = "Auto";
			this.checkBox_Auto.UseVisualStyleBackColor = true;
			// 
			// groupBox_Spec
			// 
			this.groupBox_Spec.Controls.Add(this.customNumTex_Clock);
			this.groupBox_Spec.Controls.Add(this.numTextBox_Processor);
			this.groupBox_Spec.Controls.Add(this.customNumTex_Memory);
			this.groupBox_Spec.Controls.Add(this.button_Update);
			this.groupBox_Spec.Controls.Add(this.label_Processor);
			this.groupBox_Spec.Controls.Add(this.textBox_ProcessorName);
			this.groupBox_Spec.Controls.Add(this.label_GHz);
			this.groupBox_Spec.Controls.Add(this.label_GB);
			this.groupBox_Spec.Controls.Add(this.groupBox_Security);
			this.groupBox_Spec.Controls.Add(this.label_ProcessorNum);
			this.groupBox_Spec.Controls.Add(this.label_TotalClock);
			this.groupBox_Spec.Controls.Add(this.label_Memory);
			this.groupBox_Spec.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_Spec.Location = new System.Drawing.Point(17, 78);
			this.groupBox_Spec.Name = "groupBox_Spec";
			this.groupBox_Spec.Size = new System.Drawing.Size(448, 219);
			this.groupBox_Spec.TabIndex = 5;
			this.groupBox_Spec.TabStop = false;
			this.groupBox_Spec.Text = "Specification";
			// 
			// customNumTex_Clock
			// 
			this.customNumTex_Clock.Font = new System.Drawing.Font("Arial", 9F);
			this.customNumTex_Clock.Location = new System.Drawing.Point(95, 186);
			this.customNumTex_Clock.MaxLength = 6;
			this.customNumTex_Clock.Name = "customNumTex_Clock";
			this.customNumTex_Clock.Size = new System.Drawing.Size(61, 21);
			this.customNumTex_Clock.TabIndex = 6;
			this.customNumTex_Clock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.customNumTex_Clock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.customNumTex1_KeyPress);
			// 
			// numTextBox_Processor
			// 
			this.numTextBox_Processor.BackColor = System.Drawing.SystemColors.Window;
			this.numTextBox_Processor.Font = new System.Drawing.Font("Arial", 9F);
			this.numTextBox_Processor.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.numTextBox_Processor.Location = new System.Drawing.Point(310, 164);
			this.numTextBox_Processor.MaxLength = 10;
			this.numTextBox_Processor.MaxValue = 100;
			this.numTextBox_Processor.MinValue = 1;
			this.numTextBox_Processor.Name = "numTextBox_Processor";
			this.numTextBox_Processor.SignOK = false;
			this.numTextBox_Processor.Size = new System.Drawing.Size(38, 21);
			this.numTextBox_Processor.TabIndex = 7;
			this.numTextBox_Processor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// customNumTex_Memory
			// 
			this.customNumTex_Memory.Font = new System.Drawing.Font("Arial", 9F);
			this.customNumTex_Memory.Location = new System.Drawing.Point(95, 164);
			this.customNumTex_Memory.MaxLength = 10;
			this.customNumTex_Memory.Name = "customNumTex_Memory";
			this.customNumTex_Memory.Size = new System.Drawing.Size(61, 21);
			this.customNumTex_Memory.TabIndex = 5;
			this.customNumTex_Memory.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.customNumTex_Memory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.customNumTex_Memory_KeyPress);
			// 
			// button_Update
			// 
			this.button_Update.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Update.Font = new System.Drawing.Font("Arial", 9F);
			this.button_Update.Location = new System.Drawing.Point(354, 183);
			this.button_Update.Name = "button_Update";
			this.button_Update.Size = new System.Drawing.Size(73, 26);
			this.button_Update.TabIndex = 8;
			this.button_Update.Text = "&Update";
			this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
			// 
			// label_Processor
			// 
			this.label_Processor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Processor.Font = new System.Drawing.Font("Arial", 9F);
			this.label_Processor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Processor.Location = new System.Drawing.Point(19, 123);
			this.label_Processor.Name = "label_Processor";
			this.label_Processor.Size = new System.Drawing.Size(105, 15);
			this.label_Processor.TabIndex = 4;
			this.label_Processor.Text = "Processor Name";
			// 
			// textBox_ProcessorName
			// 
			this.textBox_ProcessorName.BackColor = System.Drawing.Color.MidnightBlue;
			this.textBox_ProcessorName.Font = new System.Drawing.Font("Arial", 9F);
			this.textBox_ProcessorName.ForeColor = System.Drawing.Color.Lime;
			this.textBox_ProcessorName.Location = new System.Drawing.Point(19, 142);
			this.textBox_ProcessorName.Name = "textBox_ProcessorName";
			this.textBox_ProcessorName.ReadOnly = true;
			this.textBox_ProcessorName.Size = new System.Drawing.Size(404, 21);
			this.textBox_ProcessorName.TabIndex = 30;
			this.textBox_ProcessorName.TabStop = false;
			// 
			// label_GHz
			// 
			this.label_GHz.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_GHz.Font = new System.Drawing.Font("Arial", 9F);
			this.label_GHz.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_GHz.Location = new System.Drawing.Point(162, 189);
			this.label_GHz.Name = "label_GHz";
			this.label_GHz.Size = new System.Drawing.Size(28, 24);
			this.label_GHz.TabIndex = 29;
			this.label_GHz.Text = "GHz";
			// 
			// label_GB
			// 
			this.label_GB.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_GB.Font = new System.Drawing.Font("Arial", 9F);
			this.label_GB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_GB.Location = new System.Drawing.Point(162, 167);
			this.label_GB.Name = "label_GB";
			this.label_GB.Size = new System.Drawing.Size(28, 24);
			this.label_GB.TabIndex = 28;
			this.label_GB.Text = "GB";
			// 
			// groupBox_Security
			// 
			this.groupBox_Security.Controls.Add(this.textBox_Confirm_Password);
			this.groupBox_Security.Controls.Add(this.textBox_Password);
			this.groupBox_Security.Controls.Add(this.textBox_User);
			this.groupBox_Security.Controls.Add(this.label1);
			this.groupBox_Security.Controls.Add(this.label_Password);
			this.groupBox_Security.Controls.Add(this.label_User);
			this.groupBox_Security.Controls.Add(this.button_Connect);
			this.groupBox_Security.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_Security.Location = new System.Drawing.Point(10, 24);
			this.groupBox_Security.Name = "groupBox_Security";
			this.groupBox_Security.Size = new System.Drawing.Size(427, 96);
			this.groupBox_Security.TabIndex = 3;
			this.groupBox_Security.TabStop = false;
			this.groupBox_Security.Text = "Security";
			// 
			// textBox_Confirm_Password
			// 
			this.textBox_Confirm_Password.Font = new System.Drawing.Font("Arial", 9F);
			this.textBox_Confirm_Password.Location = new System.Drawing.Point(125, 65);
			this.textBox_Confirm_Password.Name = "textBox_Confirm_Password";
			this.textBox_Confirm_Password.PasswordChar = '*';
			this.textBox_Confirm_Password.Size = new System.Drawing.Size(213, 21);
			this.textBox_Confirm_Password.TabIndex = 2;
			// 
			// textBox_Password
			// 
			this.textBox_Password.Font = new System.Drawing.Font("Arial", 9F);
			this.textBox_Password.Location = new System.Drawing.Point(125, 44);
			this.textBox_Password.Name = "textBox_Password";
			this.textBox_Password.PasswordChar = '*';
			this.textBox_Password.Size = new System.Drawing.Size(213, 21);
			this.textBox_Password.TabIndex = 1;
			// 
			// textBox_User
			// 
			this.textBox_User.Font = new System.Drawing.Font("Arial", 9F);
			this.textBox_User.Location = new System.Drawing.Point(125, 23);
			this.textBox_User.Name = "textBox_User";
			this.textBox_User.Size = new System.Drawing.Size(213, 21);
			this.textBox_User.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = new System.Drawing.Font("Arial", 9F);
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(15, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 24);
			this.label1.TabIndex = 18;
			this.label1.Text = "Confirm Password";
			// 
			// label_Password
			// 
			this.label_Password.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Password.Font = new System.Drawing.Font("Arial", 9F);
			this.label_Password.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Password.Location = new System.Drawing.Point(15, 47);
			this.label_Password.Name = "label_Password";
			this.label_Password.Size = new System.Drawing.Size(72, 18);
			this.label_Password.TabIndex = 17;
			this.label_Password.Text = "Password";
			// 
			// label_User
			// 
			this.label_User.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_User.Font = new System.Drawing.Font("Arial", 9F);
			this.label_User.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_User.Location = new System.Drawing.Point(15, 26);
			this.label_User.Name = "label_User";
			this.label_User.Size = new System.Drawing.Size(72, 18);
			this.label_User.TabIndex = 16;
			this.label_User.Text = "User ";
			// 
			// button_Connect
			// 
			this.button_Connect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Connect.Font = new System.Drawing.Font("Arial", 9F);
			this.button_Connect.Location = new System.Drawing.Point(344, 60);
			this.button_Connect.Name = "button_Connect";
			this.button_Connect.Size = new System.Drawing.Size(73, 26);
			this.button_Connect.TabIndex = 3;
			this.button_Connect.Text = "Co&nnect";
			this.button_Connect.Click += new System.EventHandler(this.button_Connect_Click);
			// 
			// label_ProcessorNum
			// 
			this.label_ProcessorNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_ProcessorNum.Font = new System.Drawing.Font("Arial", 9F);
			this.label_ProcessorNum.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_ProcessorNum.Location = new System.Drawing.Point(200, 167);
			this.label_ProcessorNum.Name = "label_ProcessorNum";
			this.label_ProcessorNum.Size = new System.Drawing.Size(103, 24);
			this.label_ProcessorNum.TabIndex = 18;
			this.label_ProcessorNum.Text = "Processor";
			// 
			// label_TotalClock
			// 
			this.label_TotalClock.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_TotalClock.Font = new System.Drawing.Font("Arial", 9F);
			this.label_TotalClock.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_TotalClock.Location = new System.Drawing.Point(19, 188);
			this.label_TotalClock.Name = "label_TotalClock";
			this.label_TotalClock.Size = new System.Drawing.Size(72, 24);
			this.label_TotalClock.TabIndex = 17;
			this.label_TotalClock.Text = "Total Clock";
			// 
			// label_Memory
			// 
			this.label_Memory.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Memory.Font = new System.Drawing.Font("Arial", 9F);
			this.label_Memory.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Memory.Location = new System.Drawing.Point(19, 167);
			this.label_Memory.Name = "label_Memory";
			this.label_Memory.Size = new System.Drawing.Size(82, 24);
			this.label_Memory.TabIndex = 16;
			this.label_Memory.Text = "Memory Size";
			// 
			// label_Processes_Memo
			// 
			this.label_Processes_Memo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Processes_Memo.Font = new System.Drawing.Font("Arial", 9F);
			this.label_Processes_Memo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Processes_Memo.Location = new System.Drawing.Point(218, 332);
			this.label_Processes_Memo.Name = "label_Processes_Memo";
			this.label_Processes_Memo.Size = new System.Drawing.Size(72, 24);
			this.label_Processes_Memo.TabIndex = 9;
			this.label_Processes_Memo.Text = "(1-10)";
			// 
			// label_Priority_Memo
			// 
			this.label_Priority_Memo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Priority_Memo.Font = new System.Drawing.Font("Arial", 9F);
			this.label_Priority_Memo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Priority_Memo.Location = new System.Drawing.Point(218, 311);
			this.label_Priority_Memo.Name = "label_Priority_Memo";
			this.label_Priority_Memo.Size = new System.Drawing.Size(72, 24);
			this.label_Priority_Memo.TabIndex = 8;
			this.label_Priority_Memo.Text = "(50-400)";
			// 
			// label_Process
			// 
			this.label_Process.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_Process.Font = new System.Drawing.Font("Arial", 9F);
			this.label_Process.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_Process.Location = new System.Drawing.Point(33, 332);
			this.label_Process.Name = "label_Process";
			this.label_Process.Size = new System.Drawing.Size(72, 24);
			this.label_Process.TabIndex = 7;
			this.label_Process.Text = "Processes";
			// 
			// numTextBox_Process
			// 
			this.numTextBox_Process.BackColor = System.Drawing.SystemColors.Window;
			this.numTextBox_Process.Font = new System.Drawing.Font("Arial", 9F);
			this.numTextBox_Process.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.numTextBox_Process.Location = new System.Drawing.Point(112, 329);
			this.numTextBox_Process.MaxLength = 10;
			this.numTextBox_Process.MaxValue = 10;
			this.numTextBox_Process.MinValue = 1;
			this.numTextBox_Process.Name = "numTextBox_Process";
			this.numTextBox_Process.SignOK = false;
			this.numTextBox_Process.Size = new System.Drawing.Size(100, 21);
			this.numTextBox_Process.TabIndex = 7;
			this.numTextBox_Process.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// inputIPAddress2
			// 
			this.inputIPAddress2.BackColor = System.Drawing.SystemColors.Control;
			this.inputIPAddress2.Font = new System.Drawing.Font("Arial", 9F);
			this.inputIPAddress2.Location = new System.Drawing.Point(134, 16);
			this.inputIPAddress2.Name = "inputIPAddress2";
			this.inputIPAddress2.Size = new System.Drawing.Size(176, 32);
			this.inputIPAddress2.TabIndex = 2;
			this.inputIPAddress2.ToolTipText = "";
			// 
			// numTextBox_Priority
			// 
			this.numTextBox_Priority.BackColor = System.Drawing.SystemColors.Window;
			this.numTextBox_Priority.Font = new System.Drawing.Font("Arial", 9F);
			this.numTextBox_Priority.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.numTextBox_Priority.Location = new System.Drawing.Point(112, 308);
			this.numTextBox_Priority.MaxLength = 10;
			this.numTextBox_Priority.MaxValue = 400;
			this.numTextBox_Priority.MinValue = 1;
			this.numTextBox_Priority.Name = "numTextBox_Priority";
			this.numTextBox_Priority.SignOK = false;
			this.numTextBox_Priority.Size = new System.Drawing.Size(100, 21);
			this.numTextBox_Priority.TabIndex = 6;
			this.numTextBox_Priority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// button_Cancel
			// 
			this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Cancel.Font = new System.Drawing.Font("Arial", 9F);
			this.button_Cancel.Location = new System.Drawing.Point(417, 375);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(73, 26);
			this.button_Cancel.TabIndex = 2;
			this.button_Cancel.Text = "&Cancel";
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_OK
			// 
			this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_OK.Font = new System.Drawing.Font("Arial", 9F);
			this.button_OK.Location = new System.Drawing.Point(344, 375);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(73, 26);
			this.button_OK.TabIndex = 1;
			this.button_OK.Text = "&OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Font = new System.Drawing.Font("Arial", 9F);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 409);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(503, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Font = new System.Drawing.Font("Arial", 9F);
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
			// 
			// inputIPAddress1
			// 
			this.inputIPAddress1.BackColor = System.Drawing.SystemColors.Control;
			this.inputIPAddress1.Font = new System.Drawing.Font("Arial", 9F);
			this.inputIPAddress1.Location = new System.Drawing.Point(0, 0);
			this.inputIPAddress1.Name = "inputIPAddress1";
			this.inputIPAddress1.Size = new System.Drawing.Size(152, 40);
			this.inputIPAddress1.TabIndex = 0;
			this.inputIPAddress1.ToolTipText = "";
			// 
			// SettingEncoderPCInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(503, 431);
			this.Controls.Add(this.groupBox_EncoderPC);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingEncoderPCInfo";
			this.Text = "Setting Encoder PC";
			this.Load += new System.EventHandler(this.SettingHosts_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingEncoderPCInfo_FormClosing);
			this.groupBox_EncoderPC.ResumeLayout(false);
			this.groupBox_EncoderPC.PerformLayout();
			this.groupBox_Spec.ResumeLayout(false);
			this.groupBox_Spec.PerformLayout();
			this.groupBox_Security.ResumeLayout(false);
			this.groupBox_Security.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Wires the worker before anything can press Connect. It then creates an empty performance
		/// record and fills the controls from the stored record.
		/// </summary>
		private void SettingHosts_Load(object sender, System.EventArgs e)
		{
			
			InitializeBackgoundWorker();
			ECM_PerformanceData = new CallUnManagedLib.ECM_MPI_PERFOMANCE(); 
			SetProperty();
		}

		/// <summary>
		/// 새로운 호스트의 구성정보를 설정하는 Form에게 정보를 전달 하는 역할을 합니다.
		/// </summary>
		private void SetProperty()
		{
			string host;
			char[] separator = {'.'};
			string[] str;
			decimal memoryGB;
			decimal clockGHz;

			// A null host means a new entry, so the else branch defaults to address mode and
			// leaves every other field at its designer value.
			host = CParseEncoderPCInf.m_sEncodePC;
			// The Auto box stays disabled unless this record was saved after a previous OK, which
			// sets m_sGetInformation to "1".
			checkBox_Auto.Enabled = false;
			if(host != null)
			{
				str = host.Split(separator);
				// Exactly four dot-separated parts selects address mode. So "server01" (one part)
				// or a name with three labels goes to name mode, while any four-part text goes
				// into the address control.
				if(str.Length != 4)
				{
					radioButton_name.Checked = true;
					textBox_Host.Enabled = true;
					textBox_Host.Text = host;
					inputIPAddress2.Enabled = false;
				}
				else
				{
					radioButton_Address.Checked = true;
					inputIPAddress2.Enabled = true;
					inputIPAddress2.Text = host;
					textBox_Host.Enabled = false;
				}
				// The stored password is Base64 ciphertext from EncryptString. It is decrypted
				// into both boxes so the confirm check in button_Connect_Click passes without
				// retyping. A blank or whitespace-only value clears both boxes.
				if(CParseEncoderPCInf.m_sPassword.Trim().Length != 0)
				{
					textBox_Password.Text = DecryptString(CParseEncoderPCInf.m_sPassword,"BAE-VX1000");
					textBox_Confirm_Password.Text = DecryptString(CParseEncoderPCInf.m_sPassword,"BAE-VX1000");
				}
				else
				{
					textBox_Password.Text = "";
					textBox_Confirm_Password.Text = "";
				}

				
				// Snapshot of the three fields that button_Update_Click overwrites, so
				// button_Cancel_Click can put them back.
				back_m_sClock = CParseEncoderPCInf.m_sClock;
				back_m_sMemorySize = CParseEncoderPCInf.m_sMemorySize;
				back_m_sProcesses = CParseEncoderPCInf.m_sProcesses;
				
				this.textBox_User.Text = CParseEncoderPCInf.m_sUserName;
				this.numTextBox_Priority.Text = CParseEncoderPCInf.m_sPriority;
				this.numTextBox_Process.Text = CParseEncoderPCInf.m_sProcesses;
				this.textBox_ProcessorName.Text = CParseEncoderPCInf.m_sProcessorName;

				// "-" marks an unknown spec and is shown as-is. Otherwise memory is divided by
				// 1048576 and rounded to a whole number, so 8388608 gives "8". Clock is divided by
				// 1000, so 3400 gives "3.4".
				if(CParseEncoderPCInf.m_sMemorySize.CompareTo("-") != 0)
				{
					m_TotalVisibleMemory = Convert.ToUInt32(CParseEncoderPCInf.m_sMemorySize);
					memoryGB = Math.Round((decimal.Parse(CParseEncoderPCInf.m_sMemorySize))/(decimal)1048576);
					m_TotalClock = Convert.ToUInt32(CParseEncoderPCInf.m_sClock);
					clockGHz = (decimal.Parse(CParseEncoderPCInf.m_sClock))/(decimal)1000;

					this.customNumTex_Memory.Text = memoryGB.ToString();
					this.customNumTex_Clock.Text = clockGHz.ToString();
				}
				else
				{
					this.customNumTex_Memory.Text = CParseEncoderPCInf.m_sMemorySize;
					this.customNumTex_Clock.Text = "-";
				}

				this.numTextBox_Processor.Text = CParseEncoderPCInf.m_sProcessorNum;

				//AutoSetting
				if(CParseEncoderPCInf.m_sAutoSetting == "1")
				{
					checkBox_Auto.Checked = true;
				}
				else
				{
					checkBox_Auto.Checked = false;
				}

				//Get Setting Check
				if(CParseEncoderPCInf.m_sGetInformation == "1")
				{
					checkBox_Auto.Enabled = true;
				}
			}
			else
			{
				radioButton_Address.Checked = true;
				inputIPAddress2.Enabled = true;
				textBox_Host.Enabled = false;
			}
			
		}

		public static string EncryptString(string str, string key)
		{
			// 입력받은 문자열을 바이트 배열로 변환
			byte[] byteStr = System.Text.Encoding.UTF8.GetBytes(str);

			// 암호화 서비스 프로바이더 설정(대칭 암호화 : 키 설정 및 바이트 설정)
			System.Security.Cryptography.DESCryptoServiceProvider cryptoProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
			byte[] key_byte = System.Text.Encoding.UTF8.GetBytes(key);
			cryptoProvider.Key = ResizeBytesArray(key_byte, cryptoProvider.Key.Length);
			cryptoProvider.IV = ResizeBytesArray(key_byte, cryptoProvider.IV.Length);

			// 암호화된 결과를 저장할 스트림과 스트림 기록기 생성
			System.IO.MemoryStream memStream = new System.IO.MemoryStream();
			System.Security.Cryptography.ICryptoTransform ct = cryptoProvider.CreateEncryptor();
			System.Security.Cryptography.CryptoStream cyptStream = new System.Security.Cryptography.CryptoStream(memStream, ct, System.Security.Cryptography.CryptoStreamMode.Write);

			// 암호화 해서 cyptStream에 기록
			cyptStream.Write(byteStr, 0, byteStr.Length);
			cyptStream.FlushFinalBlock();

			// 암호화 된 결과 변환
			byte[] result_byte= memStream.ToArray();
			cyptStream.Close();
			memStream.Close();

			// 암호화 결과를 리턴
			return System.Convert.ToBase64String(result_byte);
		}

		/// <summary>
		/// Fits a key to the provider's block sizes. A shorter input is zero-padded, so 5 bytes
		/// into 8 leaves bytes 5 to 7 at zero. A longer input is XOR-folded cyclically, so for 10
		/// bytes into 8, input bytes 8 and 9 are XORed into result bytes 0 and 1.
		/// </summary>
		private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
		{
			byte[] result = new byte[newSize];

			if (bytes.Length <= newSize)
			{
				for (int idx = 0; idx < bytes.Length; ++idx)
				{
					result[idx] = bytes[idx];
				}
			}
			else
			{
				int result_idx = 0;
				for (int idx = 0; idx < bytes.Length; ++idx)
				{
					result[result_idx++] ^= bytes[idx];

					if (result_idx >= result.Length) 
						result_idx = 0;
				}
			}
			return result;
		}
		/// <summary>
		/// Inverse of EncryptString: it needs the same key string and Base64 text produced by it.
		/// Malformed Base64 or the wrong key makes FromBase64String or the decrypting read throw.
		/// </summary>
		public static string DecryptString(string str, string key)
		{
			// 암호화 서비스 프로 바이더 설정
			System.Security.Cryptography.DESCryptoServiceProvider cryptoProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
			byte[] key_byte = System.Text.Encoding.UTF8.GetBytes(key);
			cryptoProvider.Key = ResizeBytesArray(key_byte, cryptoProvider.Key.Length);
			cryptoProvider.IV = ResizeBytesArray(key_byte, cryptoProvider.IV.Length);

			// 입력 받은 문자 byte 배열 변환
			byte[] byteStr = System.Convert.FromBase64String(str);

			// 복호화된 결과를 저장할 스트림과 스트림 기록기 생성
			System.IO.MemoryStream memStream = new System.IO.MemoryStream(byteStr);
			System.Security.Cryptography.ICryptoTransform ct = cryptoProvider.CreateDecryptor();
			System.Security.Cryptography.CryptoStream cyptStream = new System.Security.Cryptography.CryptoStream(memStream, ct, System.Security.Cryptography.CryptoStreamMode.Read);

			System.IO.StreamReader sr = new System.IO.StreamReader(cyptStream, System.Text.Encoding.UTF8);

			// 복호화 수행
			string result = sr.ReadToEnd();

			sr.Close();
			cyptStream.Close();
			memStream.Close();

			// 복호화 결과를 리턴
			return result;
		}


		/// <summary>
		/// Checks run in order and stop at the first failure, shown by error code: missing address,
		/// empty host name, empty priority, priority under 50, then empty process count. Nothing is
		/// written to the record until all of them pass.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			string m_HostForEncodePC;
			//GetProperty
			if(radioButton_Address.Checked == true)
			{
				// An untouched address control reports only its three separators, so "..." means
				// no octet was entered.
				if(inputIPAddress2.Text == "...")
				{
					CErrorMessage.Show("ER_12009");
					return;
				}
				m_HostForEncodePC = inputIPAddress2.Text;
			}
			else
			{
				if(textBox_Host.Text.Trim().Length == 0)
				{
					CErrorMessage.Show("ER_12001");
					return;
				}
				m_HostForEncodePC = textBox_Host.Text;
			}
			//우선도
			if(this.numTextBox_Priority.Text.Trim().Length == 0)
			{
				CErrorMessage.Show("ER_12002");
				return;
			}
			else
			{
				if(Int32.Parse(this.numTextBox_Priority.Text) < 50)
				{
					CErrorMessage.Show("ER_12008");
					return;
				}
			}
			//Processes
			if(this.numTextBox_Process.Text.Trim().Length == 0)
			{
				CErrorMessage.Show("ER_12007");
				return;
			}

			CParseEncoderPCInf.m_sEncodePC = m_HostForEncodePC;
			//우선도
			CParseEncoderPCInf.m_sPriority = this.numTextBox_Priority.Text;
			//Processes
			CParseEncoderPCInf.m_sProcesses = this.numTextBox_Process.Text;
			//사용자명
			CParseEncoderPCInf.m_sUserName = this.textBox_User.Text;
			//암호
			if(this.textBox_Password.Text.Trim().Length != 0)
			{
				// A blank password is stored as an empty string rather than encrypted, which
				// matches the empty-check in SetProperty.
				CParseEncoderPCInf.m_sPassword = EncryptString(textBox_Password.Text,"BAE-VX1000");
			}
			else
			{
				CParseEncoderPCInf.m_sPassword = "";
			}

			//Memory Size
			if(this.customNumTex_Memory.Text.Trim().Length == 0)
			{
				// An empty or unparseable memory entry falls back to "1000000". Otherwise the text
				// is multiplied by 1000000, so "8" is stored as "8000000".
				CParseEncoderPCInf.m_sMemorySize = "1000000";
			}
			else
			{
				try
				{
					CParseEncoderPCInf.m_sMemorySize = ((Double.Parse(customNumTex_Memory.Text))*1000000).ToString();
				}
				catch
				{
					CParseEncoderPCInf.m_sMemorySize = "1000000";
				}

			}
			//Processor
			if(this.numTextBox_Processor.Text.Trim().Length == 0)
			{
				CParseEncoderPCInf.m_sProcessorNum = "1";
			}
			else
			{
				try
				{
					// Parsing through decimal normalises the text, so "04" is stored as "4".
					CParseEncoderPCInf.m_sProcessorNum = (decimal.Parse(numTextBox_Processor.Text)).ToString();
				}
				catch
				{
					CParseEncoderPCInf.m_sProcessorNum = "1";
				}
			}
			//Clock
			if(this.customNumTex_Clock.Text.Trim().Length == 0)
			{
				// Clock entered in the GHz box is stored multiplied by 1000, so "3.4" becomes
				// "3400". An empty or unparseable entry becomes "4000".
				CParseEncoderPCInf.m_sClock = "4000";
			}
			else
			{
				try
				{
					CParseEncoderPCInf.m_sClock= ((Double.Parse(customNumTex_Clock.Text))*1000).ToString();
				}
				catch
				{
					CParseEncoderPCInf.m_sClock = "4000";
				}
			}
			//ProcessorName
			CParseEncoderPCInf.m_sProcessorName = textBox_ProcessorName.Text;
			//Information
			CParseEncoderPCInf.m_sGetInformation = "1";

			//Auto Setting
			if(checkBox_Auto.Checked == true)
			{
				CParseEncoderPCInf.m_sAutoSetting = "1";
			}
			else
			{
				CParseEncoderPCInf.m_sAutoSetting = "0";
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Only the three fields snapshotted in SetProperty are restored, because those are the
		/// only ones button_Update_Click writes before OK.
		/// </summary>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			CParseEncoderPCInf.m_sClock = back_m_sClock;
			CParseEncoderPCInf.m_sMemorySize = back_m_sMemorySize;
			CParseEncoderPCInf.m_sProcesses = back_m_sProcesses;
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void radioButton_Address_CheckedChanged(object sender, System.EventArgs e)
		{
			textBox_Host.Enabled = false;
			inputIPAddress2.Enabled = true;
		}

		private void radioButton_name_CheckedChanged(object sender, System.EventArgs e)
		{
			textBox_Host.Enabled = true;
			inputIPAddress2.Enabled = false;
		}

		/// <summary>
		/// Cancellation is enabled here, but DoWork only checks the flag after Connect_EncoderPC
		/// returns.
		/// </summary>
		private void InitializeBackgoundWorker()
		{
			backgroundWorker_Connect.WorkerSupportsCancellation = true;
			backgroundWorker_Connect.DoWork += new DoWorkEventHandler(backgroundWorker_Connect_DoWork);
			backgroundWorker_Connect.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_Connect_RunWorkerCompleted);
		}
		
		/// <summary>
		/// Runs on the UI thread after DoWork ends, whether it succeeded or threw. This re-enables
		/// the buttons, which also lets FormClosing allow closing again.
		/// </summary>
		private void backgroundWorker_Connect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			SetEnabled(true);
			this.toolStripStatusLabel1.Text = "";
		}

		/// <summary>
		/// Runs on the worker thread. It reads the inputs through Invoke, initialises the
		/// performance library, connects and queries, then releases the library with
		/// ECMDeleteMachinePerformanceInfo. A connect result of 0 counts as success. If
		/// initialisation fails it returns false at once, and the Auto box keeps its earlier state.
		/// </summary>
		private bool Connect_EncoderPC()
		{
			bool bPossibilityOK = true;
			
			ECM_PerformanceData = new CallUnManagedLib.ECM_MPI_PERFOMANCE(); 

			// The controls belong to the UI thread, and this runs on the worker's thread.
			this.Invoke(new MethodInvoker(ReadConnectInput));


			StringBuilder processorName = new StringBuilder(520);


			//ECM_MPI_SVR 초기화
			if(CallUnManagedLib.ECMInitMachinePerformanceInfo())
			{
				if ( (CallUnManagedLib.ECMConnectAyncMachine(m_sConnectAddress,m_sConnectUser, m_sConnectPassword)) == 0)
				{
					if(CallUnManagedLib.ECMGetMachinePerformanceInfo(ref ECM_PerformanceData, processorName) == true)
					{
						this.Invoke(new ShowPerformanceInfoHandler(ShowPerformanceInfo), processorName.ToString());
						
						
					}
					else
					{
						CErrorMessage.Show("ER_12003");
						bPossibilityOK = false;
					}
				}
				else
				{
					CErrorMessage.Show("ER_12004");
					bPossibilityOK = false;
				}

				// The Auto box is checked and enabled only when both connect and query succeeded.
				this.Invoke(new SetAutoSettingHandler(SetAutoSetting), bPossibilityOK);

				CallUnManagedLib.ECMDeleteMachinePerformanceInfo();
				
			}
			else
			{
				bPossibilityOK = false;
				return bPossibilityOK;
			}
			
			
			return bPossibilityOK;
		}


		/// <summary>
		/// Written on the UI thread by ReadConnectInput through Invoke, then read by the worker for
		/// ECMConnectAyncMachine.
		/// </summary>
		private string m_sConnectAddress;
		private string m_sConnectUser;
		private string m_sConnectPassword;

		/// <summary>
		/// Copies whichever host control the radio buttons select. A blank user or password becomes
		/// null instead of an empty string. The spec boxes are then reset, so a failed query leaves
		/// "-" and zeros on screen rather than stale values.
		/// </summary>
		private void ReadConnectInput()
		{
			if(radioButton_Address.Checked == true)
			{
				m_sConnectAddress = inputIPAddress2.Text;
			}
			else
			{
				m_sConnectAddress = this.textBox_Host.Text;
			}

			if(this.textBox_User.Text.Trim().Length != 0)
			{
				m_sConnectUser = textBox_User.Text;
			}
			else
			{
				m_sConnectUser = null;
			}

			if(this.textBox_Password.Text.Trim().Length != 0)
			{
				m_sConnectPassword = textBox_Password.Text;
			}
			else
			{
				m_sConnectPassword = null;
			}

			//초기화
			this.textBox_ProcessorName.Text = "-";
			this.customNumTex_Memory.Text = "0";
			this.customNumTex_Clock.Text = "0";
			this.numTextBox_Processor.Text = "0";
		}

		private delegate void ShowPerformanceInfoHandler(string sProcessorName);

		/// <summary>
		/// Invoked on the UI thread after a successful query. Memory is shown divided by 1048576
		/// and clock divided by 1000, both rounded to two places away from zero; 3456 gives "3.46".
		/// </summary>
		private void ShowPerformanceInfo(string sProcessorName)
		{
			this.textBox_ProcessorName.Text = sProcessorName;
			this.m_TotalVisibleMemory = ECM_PerformanceData.TotalVisibleMemory;
			decimal Memory = Math.Round(((decimal)ECM_PerformanceData.TotalVisibleMemory/(decimal)1048576), 2, MidpointRounding.AwayFromZero);
			this.customNumTex_Memory.Text = Memory.ToString();
			m_TotalClock = ECM_PerformanceData.TotalClock;
			decimal Clock = Math.Round(((decimal)ECM_PerformanceData.TotalClock/(decimal)1000), 2, MidpointRounding.AwayFromZero);
			this.customNumTex_Clock.Text = Clock.ToString();
			this.numTextBox_Processor.Text = ECM_PerformanceData.iProcessorNum.ToString();

			// The process count is capped at 10 to match numTextBox_Process's range. 16 processors
			// give "10", while 4 give "4".
			if(ECM_PerformanceData.iProcessorNum > 10)
			{
				this.numTextBox_Process.Text = "10";
			}
			else
			{
				this.numTextBox_Process.Text = ECM_PerformanceData.iProcessorNum.ToString();
			}
		}

		private delegate void SetAutoSettingHandler(bool bPossibilityOK);

		private void SetAutoSetting(bool bPossibilityOK)
		{
			checkBox_Auto.Checked = bPossibilityOK;
			checkBox_Auto.Enabled = bPossibilityOK;
		}

		private ErrorMessage CErrorMessage = new ErrorMessage();

		private CommonCtrlLib.ParseEncoderPC.EncoderPCInf CParseEncoderPCInf = new CommonCtrlLib.ParseEncoderPC.EncoderPCInf();
		/// <summary>
		/// Exceptions are caught here and shown as ER_9999, so RunWorkerCompleted still runs
		/// normally and re-enables the buttons.
		/// </summary>
		private void backgroundWorker_Connect_DoWork(object sender, DoWorkEventArgs e)
		{
            try
            {
                BackgroundWorker worker = sender as BackgroundWorker;

                Connect_EncoderPC();
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                CErrorMessage.Show("ER_9999", "backgroundWorker_PreProcessBatch_DoWork : " + ex.Message);
                
            }	
			
		}

		private void button_Connect_Click(object sender, System.EventArgs e)
		{
			// The two password boxes must match exactly, with no trimming, before a connection
			// starts.
			if(textBox_Confirm_Password.Text.CompareTo(textBox_Password.Text) != 0)
			{
				CErrorMessage.Show("ER_12005");
				return;
			}
			// Disabling Connect doubles as the "busy" flag that FormClosing checks. RunWorkerAsync
			// would throw if called again while the worker is still busy.
			SetEnabled(false);
			this.toolStripStatusLabel1.Text = "Connecting...";
			backgroundWorker_Connect.RunWorkerAsync(10);
		}

		/// <summary>
		/// Switches the dialog's buttons as a group. The text inputs stay editable during a
		/// connect.
		/// </summary>
		private void SetEnabled(bool bVlaue)
		{
			button_Update.Enabled = bVlaue;
			button_Connect.Enabled = bVlaue;
			button_OK.Enabled = bVlaue;
			button_Cancel.Enabled = bVlaue;
		}

		/// <summary>
		/// Raw values from the record or the last query, kept alongside the rounded display text.
		/// </summary>
		private uint m_TotalVisibleMemory;
		private uint m_TotalClock;

		private string back_m_sClock = "";
		private string back_m_sMemorySize = "";
		private string back_m_sProcesses = "";
		private void button_Update_Click(object sender, System.EventArgs e)
		{
			CParseEncoderPCInf.m_sClock = this.customNumTex_Clock.Text;
			CParseEncoderPCInf.m_sMemorySize = this.customNumTex_Memory.Text;
			CParseEncoderPCInf.m_sProcesses = this.numTextBox_Processor.Text;
		}

		private void SettingEncoderPCInfo_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing is refused while a connect is running, because the worker still uses the
			// controls through Invoke.
			if(button_Connect.Enabled == false)
			{
				CErrorMessage.Show("ER_12006");
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Keeps the box to digits, backspace and at most one point, and the point cannot be the
		/// first character. Other control keys, such as Ctrl+V, are blocked too, but pasting by
		/// menu is not.
		/// </summary>
		private void customNumTex1_KeyPress(object sender, KeyPressEventArgs e)
		{
			string text = ((Control)sender).Text;
			if(e.KeyChar == 0x2E)//포인트일때
			{
				if(text.IndexOf(".")>= 0 || text.Length == 0)//이미 포인트가 들어있을때
				{
					e.Handled = true;
					return;
				}
			}
			else if((e.KeyChar < 0x30 ||e.KeyChar > 0x39)&& e.KeyChar != 0x08)//숫자또는 백스페이스
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Same filter as the clock box, attached to the memory box.
		/// </summary>
		private void customNumTex_Memory_KeyPress(object sender, KeyPressEventArgs e)
		{
			string text = ((Control)sender).Text;
			if(e.KeyChar == 0x2E)//포인트일때
			{
				if(text.IndexOf(".")>= 0 || text.Length == 0)//이미 포인트가 들어있을때
				{
					e.Handled = true;
					return;
				}
			}
			else if((e.KeyChar < 0x30 ||e.KeyChar > 0x39)&& e.KeyChar != 0x08)//숫자또는 백스페이스
			{
				e.Handled = true;
			}
		}
	}
}
