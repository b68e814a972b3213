/*
 * Adds departments from a small dialog: the name is inserted and the box cleared, and the dialog
 * stays open for further adds until Close.
 */
namespace 父窗体
{
	using System;
	using System.Data.OleDb;
	using System.Windows.Forms;

	/// <summary>
	/// 部门编辑：添加部门，部门编号由数据库给出。
	/// </summary>
	public class frmAddDepartment : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtDepartName;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnClose;

		public frmAddDepartment()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtDepartName = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 24);
			this.label1.Text = "部门名称";
			// 
			// txtDepartName
			// 
			this.txtDepartName.Location = new System.Drawing.Point(96, 24);
			this.txtDepartName.Name = "txtDepartName";
			this.txtDepartName.Size = new System.Drawing.Size(160, 21);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(56, 64);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "添加";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(152, 64);
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "关闭";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmAddDepartment
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(288, 104);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtDepartName);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddDepartment";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "部门编辑";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// A name of only spaces counts as empty and inserts nothing.
			if(txtDepartName.Text.Trim()=="")
			{
				MessageBox.Show("请填写部门名称","提示");
				return;
			}
			OleDbConnection oleConnection1=frmMain.getConnection();
			// The ? placeholder binds by position, so the parameter name passed below plays no
			// part.
			OleDbCommand myCommand=new OleDbCommand("insert into depart(DepartName) values (?)",oleConnection1);
			myCommand.Parameters.AddWithValue("@DepartName",txtDepartName.Text.Trim());
			myCommand.ExecuteNonQuery();
			oleConnection1.Close();
			MessageBox.Show("添加成功","提示");
			txtDepartName.Text="";
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
