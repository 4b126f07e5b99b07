namespace ProjectMonitor
{
    partial class ProjectMonitorParent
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
            this.components = new System.ComponentModel.Container();
            this.listView_JobList = new System.Windows.Forms.ListView();
            this.columnHeader_Status = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Process = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_File = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Registration = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Start = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_End = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Processing = new System.Windows.Forms.ColumnHeader();
            this.timer_Refresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // listView_JobList
            //
            this.listView_JobList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Status,
            this.columnHeader_Process,
            this.columnHeader_File,
            this.columnHeader_Registration,
            this.columnHeader_Start,
            this.columnHeader_End,
            this.columnHeader_Processing});
            this.listView_JobList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_JobList.FullRowSelect = true;
            this.listView_JobList.GridLines = true;
            this.listView_JobList.Name = "listView_JobList";
            this.listView_JobList.View = System.Windows.Forms.View.Details;
            this.columnHeader_Status.Text = "Status";
            this.columnHeader_Status.Width = 90;
            this.columnHeader_Process.Text = "Process";
            this.columnHeader_Process.Width = 80;
            this.columnHeader_File.Text = "Project file";
            this.columnHeader_File.Width = 260;
            this.columnHeader_Registration.Text = "Registration time";
            this.columnHeader_Registration.Width = 120;
            this.columnHeader_Start.Text = "Start time";
            this.columnHeader_Start.Width = 120;
            this.columnHeader_End.Text = "End time";
            this.columnHeader_End.Width = 120;
            this.columnHeader_Processing.Text = "Processing time";
            this.columnHeader_Processing.Width = 100;
            //
            // timer_Refresh
            //
            this.timer_Refresh.Interval = 1000;
            this.timer_Refresh.Tick += new System.EventHandler(this.timer_Refresh_Tick);
            //
            // ProjectMonitorParent
            //
            this.ClientSize = new System.Drawing.Size(900, 300);
            this.Controls.Add(this.listView_JobList);
            this.Name = "ProjectMonitorParent";
            this.Text = "BAE-VX1000 Project Monitor";
            this.Load += new System.EventHandler(this.ProjectMonitorParent_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectMonitorParent_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listView_JobList;
        private System.Windows.Forms.ColumnHeader columnHeader_Status;
        private System.Windows.Forms.ColumnHeader columnHeader_Process;
        private System.Windows.Forms.ColumnHeader columnHeader_File;
        private System.Windows.Forms.ColumnHeader columnHeader_Registration;
        private System.Windows.Forms.ColumnHeader columnHeader_Start;
        private System.Windows.Forms.ColumnHeader columnHeader_End;
        private System.Windows.Forms.ColumnHeader columnHeader_Processing;
        private System.Windows.Forms.Timer timer_Refresh;
    }
}
