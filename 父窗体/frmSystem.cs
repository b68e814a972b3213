/*
 * Runs the system-management screen, with tabs for users, departments and the login log. On Load
 * the form takes the connection shared by all instances from frmMain and fills the log grid. The
 * search handlers reuse that connection, so they depend on Load having run first. Each search
 * loads a whole table into its grid. The edit buttons open modal dialogs, and a tab change
 * rewrites the header label.
 */
namespace 父窗体
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for frmSystem.
	/// </summary>
	public class frmSystem : Form
	{
		public System.Windows.Forms.TabControl tcSystem;
		private System.Windows.Forms.TabPage tpUnit;
		private System.Windows.Forms.TabPage tpEuser;
		private System.Windows.Forms.TabPage tpLog;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.TextBox UnitNo;
		private System.Windows.Forms.DataGrid dgUnit;
		private System.Windows.Forms.TextBox Unit;
		private System.Windows.Forms.TextBox TUSERID;
		private System.Windows.Forms.Button btnFindU;
		private System.Windows.Forms.TextBox UserName;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.DataGrid dgTuser;
		/// <summary>
		/// Starts with no text, because neither the designer code nor Load sets it; only a tab
		/// change fills it in.
		/// </summary>
		public System.Windows.Forms.Label lblTop;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btDepart;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSystem()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call, so the designer components are
			// released only then. The static connection is not touched here and outlives each
			// form.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tcSystem = new System.Windows.Forms.TabControl();
			this.tpUnit = new System.Windows.Forms.TabPage();
			this.tpEuser = new System.Windows.Forms.TabPage();
			this.tpLog = new System.Windows.Forms.TabPage();
			this.btnFind = new System.Windows.Forms.Button();
			this.UnitNo = new System.Windows.Forms.TextBox();
			this.dgUnit = new System.Windows.Forms.DataGrid();
			this.Unit = new System.Windows.Forms.TextBox();
			this.TUSERID = new System.Windows.Forms.TextBox();
			this.btnFindU = new System.Windows.Forms.Button();
			this.UserName = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.dgTuser = new System.Windows.Forms.DataGrid();
			this.lblTop = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btDepart = new System.Windows.Forms.Button();
			this.tcSystem.SuspendLayout();
			this.tpEuser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgTuser)).BeginInit();
			this.tpUnit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgUnit)).BeginInit();
			this.tpLog.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// tcSystem
			// 
			this.tcSystem.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tcSystem.Controls.Add(this.tpEuser);
			this.tcSystem.Controls.Add(this.tpUnit);
			this.tcSystem.Controls.Add(this.tpLog);
			this.tcSystem.ItemSize = new System.Drawing.Size(96, 26);
			this.tcSystem.Location = new System.Drawing.Point(0, 40);
			this.tcSystem.Name = "tcSystem";
			this.tcSystem.SelectedIndex = 0;
			this.tcSystem.Size = new System.Drawing.Size(640, 344);
			this.tcSystem.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tcSystem.TabIndex = 0;
			this.tcSystem.SelectedIndexChanged += new System.EventHandler(this.tcSystem_SelectedIndexChanged);
			// 
			// tpUnit
			// 
			this.tpUnit.Controls.Add(this.btDepart);
			this.tpUnit.Controls.Add(this.dgUnit);
			this.tpUnit.Controls.Add(this.btnFind);
			this.tpUnit.Controls.Add(this.label49);
			this.tpUnit.Controls.Add(this.label51);
			this.tpUnit.Controls.Add(this.UnitNo);
			this.tpUnit.Controls.Add(this.Unit);
			this.tpUnit.Location = new System.Drawing.Point(4, 30);
			this.tpUnit.Name = "tpUnit";
			this.tpUnit.Size = new System.Drawing.Size(632, 310);
			this.tpUnit.TabIndex = 0;
			this.tpUnit.Text = "部门管理";
			// 
			// tpEuser
			// 
			this.tpEuser.Controls.Add(this.btnAdd);
			this.tpEuser.Controls.Add(this.dgTuser);
			this.tpEuser.Controls.Add(this.btnFindU);
			this.tpEuser.Controls.Add(this.label29);
			this.tpEuser.Controls.Add(this.TUSERID);
			this.tpEuser.Controls.Add(this.label1);
			this.tpEuser.Controls.Add(this.UserName);
			this.tpEuser.Location = new System.Drawing.Point(4, 30);
			this.tpEuser.Name = "tpEuser";
			this.tpEuser.Size = new System.Drawing.Size(632, 310);
			this.tpEuser.TabIndex = 1;
			this.tpEuser.Text = "用户管理";
			// 
			// tpLog
			// 
			this.tpLog.Controls.Add(this.dataGrid1);
			this.tpLog.Location = new System.Drawing.Point(4, 30);
			this.tpLog.Name = "tpLog";
			this.tpLog.Size = new System.Drawing.Size(632, 310);
			this.tpLog.TabIndex = 2;
			this.tpLog.Text = "查看日志";
			// 
			// btnFind
			// 
			this.btnFind.Location = new System.Drawing.Point(424, 16);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(64, 23);
			this.btnFind.TabIndex = 61;
			this.btnFind.Text = "查询";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// UnitNo
			// 
			this.UnitNo.Location = new System.Drawing.Point(64, 16);
			this.UnitNo.Name = "UnitNo";
			this.UnitNo.Size = new System.Drawing.Size(120, 21);
			this.UnitNo.TabIndex = 59;
			this.UnitNo.Text = "";
			// 
			// dgUnit
			// 
			this.dgUnit.DataMember = "";
			this.dgUnit.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgUnit.Location = new System.Drawing.Point(8, 56);
			this.dgUnit.Name = "dgUnit";
			this.dgUnit.Size = new System.Drawing.Size(616, 248);
			this.dgUnit.TabIndex = 62;
			// 
			// Unit
			// 
			this.Unit.Location = new System.Drawing.Point(248, 16);
			this.Unit.Name = "Unit";
			this.Unit.Size = new System.Drawing.Size(120, 21);
			this.Unit.TabIndex = 58;
			this.Unit.Text = "";
			// 
			// TUSERID
			// 
			this.TUSERID.Location = new System.Drawing.Point(56, 16);
			this.TUSERID.Name = "TUSERID";
			this.TUSERID.Size = new System.Drawing.Size(128, 21);
			this.TUSERID.TabIndex = 68;
			this.TUSERID.Text = "";
			// 
			// btnFindU
			// 
			this.btnFindU.Location = new System.Drawing.Point(384, 16);
			this.btnFindU.Name = "btnFindU";
			this.btnFindU.Size = new System.Drawing.Size(64, 24);
			this.btnFindU.TabIndex = 69;
			this.btnFindU.Text = "查询";
			this.btnFindU.Click += new System.EventHandler(this.btnFindU_Click);
			// 
			// UserName
			// 
			this.UserName.Location = new System.Drawing.Point(248, 16);
			this.UserName.Name = "UserName";
			this.UserName.Size = new System.Drawing.Size(128, 21);
			this.UserName.TabIndex = 68;
			this.UserName.Text = "";
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(8, 16);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(56, 24);
			this.label49.TabIndex = 56;
			this.label49.Text = "部门编号";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point(192, 16);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(56, 24);
			this.label51.TabIndex = 57;
			this.label51.Text = "部门名称";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(8, 16);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(48, 24);
			this.label29.TabIndex = 66;
			this.label29.Text = "用户ID";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(192, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 24);
			this.label1.TabIndex = 66;
			this.label1.Text = "真实姓名";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dataGrid1
			// 
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(8, 16);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(616, 280);
			this.dataGrid1.TabIndex = 0;
			// 
			// dgTuser
			// 
			this.dgTuser.DataMember = "";
			this.dgTuser.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTuser.Location = new System.Drawing.Point(8, 56);
			this.dgTuser.Name = "dgTuser";
			this.dgTuser.Size = new System.Drawing.Size(616, 248);
			this.dgTuser.TabIndex = 70;
			// 
			// lblTop
			// 
			this.lblTop.Location = new System.Drawing.Point(8, 8);
			this.lblTop.Name = "lblTop";
			this.lblTop.Size = new System.Drawing.Size(624, 24);
			this.lblTop.TabIndex = 1;
			this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(480, 16);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 71;
			this.btnAdd.Text = "用户编辑";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btDepart
			// 
			this.btDepart.Location = new System.Drawing.Point(520, 16);
			this.btDepart.Name = "btDepart";
			this.btDepart.TabIndex = 72;
			this.btDepart.Text = "部门编辑";
			this.btDepart.Click += new System.EventHandler(this.btDepart_Click);
			// 
			// frmSystem
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(720, 397);
			this.Controls.Add(this.lblTop);
			this.Controls.Add(this.tcSystem);
			this.Name = "frmSystem";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmSystem_Load);
			this.tcSystem.ResumeLayout(false);
			this.tpEuser.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgTuser)).EndInit();
			this.tpUnit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgUnit)).EndInit();
			this.tpLog.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shared by every instance of this form and opened once, on the first Load; later
		/// instances reuse it.
		/// </summary>
		static OleDbConnection oleConnection1 = null;

		private void btnFindU_Click(object sender, System.EventArgs e)
		{
			// Lists every row of userinfo; the ID and name boxes do not filter the query.
			OleDbCommand myCommand = new OleDbCommand("Select * from userinfo",oleConnection1);
			// Each click builds a new adapter and DataSet, so the grid always gets a fresh copy,
			// and earlier results are dropped rather than merged.
			OleDbDataAdapter myDataAdapter = new OleDbDataAdapter(myCommand);
			DataSet myDataSet = new DataSet();
			// Fill opens and closes the connection itself if it is closed, so the shared
			// connection need not be open here.
			myDataAdapter.Fill(myDataSet, "userinfo");
			// Binding a DataSet needs DataMember to pick the table; the name must match the one
			// passed to Fill.
			dgTuser.DataSource = myDataSet;
			dgTuser.DataMember = "userinfo";
		}
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			// Only the DepartName column is listed, so the grid shows names and no key; the search
			// text boxes are not used.
			OleDbCommand myCommand = new OleDbCommand("Select DepartName from depart",oleConnection1);
			OleDbDataAdapter myDataAdapter = new OleDbDataAdapter(myCommand);
			DataSet myDataSet = new DataSet();
			myDataAdapter.Fill(myDataSet, "depart");
			// As with the user grid, DataMember must match the table name "depart" given to Fill,
			// or the grid shows no rows.
			dgUnit.DataSource = myDataSet;
			dgUnit.DataMember = "depart";
		}

		private void frmSystem_Load(object sender, System.EventArgs e)
		{
			// Null check keeps a second opened form from replacing the connection the first one
			// uses.
			if (oleConnection1 == null)
				oleConnection1 = frmMain.getConnection();
			// The AS aliases rename the columns in the query result. The log is read only here, so
			// new entries appear only when the form is opened again.
			frmMain.FillDataGrid("select UserID as 用户ID,LoginTime as 登录时间 from log","log",dataGrid1);
		}

		private void tcSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tab order matches the Controls.Add order: 0 is the user tab, 1 the department tab, 2
			// the log tab. TabIndex values on the pages do not decide it.
			if(tcSystem.SelectedIndex == 0)
			{
				this.lblTop.Text = "系统管理--用户管理";
			}
			else if(tcSystem.SelectedIndex == 1)
			{
				this.lblTop.Text = "系统管理--部门管理";
			}
			else if(tcSystem.SelectedIndex == 2)
			{
				this.lblTop.Text = "系统管理--查看日志";
			}
		}

		/// <summary>
		/// Modal; the grid is not refreshed after the dialog closes, so edits show only after
		/// another search.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			frmTuserAC frmAC = new frmTuserAC();
			frmAC.ShowDialog(this);
			// A form shown with ShowDialog is hidden, not disposed, when it closes, so it must be
			// disposed explicitly to release its handle.
			frmAC.Dispose();
		}

		private void btDepart_Click(object sender, System.EventArgs e)
		{
			// Uses the same modal open-then-dispose pattern as the user editor; the department
			// grid keeps its old rows until the next search.
			frmAddDepartment frmAC = new frmAddDepartment();
			frmAC.ShowDialog(this);
			frmAC.Dispose();
		}
	}
}
