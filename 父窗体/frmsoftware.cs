namespace 父窗体
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Windows.Forms;

	/// <summary>
	/// 软件信息：第一页录入（或保存修改），第二页列出全部软件并修改、删除。
	/// </summary>
	public class frmsoftware : Form
	{
		public System.Windows.Forms.TabControl tcSoftware;
		private System.Windows.Forms.TabPage tpAdd;
		private System.Windows.Forms.TabPage tpOperate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtSoftwareID;
		private System.Windows.Forms.TextBox txtSoftwareName;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.ComboBox cboDepart;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.DataGrid dgSoftware;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.Button btnDelete;
		private string strSql="select SoftwareID as 软件编号,SoftwareName as 软件名称,Version as 版本,DepartName as 所属部门 from software";
		private DataSet ds;

		public frmsoftware()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tcSoftware = new System.Windows.Forms.TabControl();
			this.tpAdd = new System.Windows.Forms.TabPage();
			this.tpOperate = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtSoftwareID = new System.Windows.Forms.TextBox();
			this.txtSoftwareName = new System.Windows.Forms.TextBox();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.cboDepart = new System.Windows.Forms.ComboBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.dgSoftware = new System.Windows.Forms.DataGrid();
			this.btnModify = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.tcSoftware.SuspendLayout();
			this.tpAdd.SuspendLayout();
			this.tpOperate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSoftware)).BeginInit();
			this.SuspendLayout();
			// 
			// tcSoftware
			// 
			this.tcSoftware.Controls.Add(this.tpAdd);
			this.tcSoftware.Controls.Add(this.tpOperate);
			this.tcSoftware.Location = new System.Drawing.Point(8, 8);
			this.tcSoftware.Name = "tcSoftware";
			this.tcSoftware.SelectedIndex = 0;
			this.tcSoftware.Size = new System.Drawing.Size(640, 344);
			// 
			// tpAdd
			// 
			this.tpAdd.Controls.Add(this.label1);
			this.tpAdd.Controls.Add(this.label2);
			this.tpAdd.Controls.Add(this.label3);
			this.tpAdd.Controls.Add(this.label4);
			this.tpAdd.Controls.Add(this.txtSoftwareID);
			this.tpAdd.Controls.Add(this.txtSoftwareName);
			this.tpAdd.Controls.Add(this.txtVersion);
			this.tpAdd.Controls.Add(this.cboDepart);
			this.tpAdd.Controls.Add(this.btnSave);
			this.tpAdd.Name = "tpAdd";
			this.tpAdd.Text = "软件信息录入";
			// 
			// tpOperate
			// 
			this.tpOperate.Controls.Add(this.dgSoftware);
			this.tpOperate.Controls.Add(this.btnModify);
			this.tpOperate.Controls.Add(this.btnDelete);
			this.tpOperate.Name = "tpOperate";
			this.tpOperate.Text = "软件信息操作";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 24);
			this.label1.Text = "软件编号";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 24);
			this.label2.Text = "软件名称";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 24);
			this.label3.Text = "版本";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 24);
			this.label4.Text = "所属部门";
			// 
			// txtSoftwareID
			// 
			this.txtSoftwareID.Location = new System.Drawing.Point(88, 16);
			this.txtSoftwareID.Name = "txtSoftwareID";
			this.txtSoftwareID.Size = new System.Drawing.Size(160, 21);
			// 
			// txtSoftwareName
			// 
			this.txtSoftwareName.Location = new System.Drawing.Point(88, 56);
			this.txtSoftwareName.Name = "txtSoftwareName";
			this.txtSoftwareName.Size = new System.Drawing.Size(160, 21);
			// 
			// txtVersion
			// 
			this.txtVersion.Location = new System.Drawing.Point(88, 96);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.Size = new System.Drawing.Size(160, 21);
			// 
			// cboDepart
			// 
			this.cboDepart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDepart.Location = new System.Drawing.Point(88, 136);
			this.cboDepart.Name = "cboDepart";
			this.cboDepart.Size = new System.Drawing.Size(160, 20);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(88, 216);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// dgSoftware
			// 
			this.dgSoftware.AllowSorting = false;
			this.dgSoftware.DataMember = "";
			this.dgSoftware.Location = new System.Drawing.Point(8, 48);
			this.dgSoftware.Name = "dgSoftware";
			this.dgSoftware.ReadOnly = true;
			this.dgSoftware.Size = new System.Drawing.Size(616, 256);
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point(8, 12);
			this.btnModify.Name = "btnModify";
			this.btnModify.Text = "修改";
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(96, 12);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Text = "删除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// frmsoftware
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(656, 360);
			this.Controls.Add(this.tcSoftware);
			this.Name = "frmsoftware";
			this.Text = "软件信息管理";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmsoftware_Load);
			this.tcSoftware.ResumeLayout(false);
			this.tpAdd.ResumeLayout(false);
			this.tpOperate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgSoftware)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmsoftware_Load(object sender, System.EventArgs e)
		{
			OleDbConnection oleConnection1=frmMain.getConnection();
			OleDbDataReader reader=new OleDbCommand("select DepartName from depart",oleConnection1).ExecuteReader();
			while(reader.Read()) cboDepart.Items.Add(reader.GetString(0));
			reader.Close();
			oleConnection1.Close();
			ds=frmMain.FillDataGrid(strSql,"software",dgSoftware);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// cboDepart is a DropDownList, so empty text means no department is picked.
			if(txtSoftwareID.Text.Trim()==""||txtSoftwareName.Text.Trim()==""||txtVersion.Text.Trim()==""||cboDepart.Text=="")
			{
				MessageBox.Show("请填写完整信息","提示");
				return;
			}
			OleDbConnection oleConnection1=frmMain.getConnection();
			// 编号锁定时保存的是第二页选中的软件，否则新增一条
			bool modify=txtSoftwareID.ReadOnly;
			// OleDb binds "?" placeholders by position, not by name. SoftwareID comes last in both
			// statements so the same four parameters, added in this order, fit either one.
			OleDbCommand myCommand=new OleDbCommand(modify?"update software set SoftwareName=?,Version=?,DepartName=? where SoftwareID=?":"insert into software(SoftwareName,Version,DepartName,SoftwareID) values (?,?,?,?)",oleConnection1);
			myCommand.Parameters.AddWithValue("@SoftwareName",txtSoftwareName.Text.Trim());
			myCommand.Parameters.AddWithValue("@Version",txtVersion.Text.Trim());
			myCommand.Parameters.AddWithValue("@DepartName",cboDepart.Text);
			myCommand.Parameters.AddWithValue("@SoftwareID",txtSoftwareID.Text.Trim());
			try
			{
				myCommand.ExecuteNonQuery();
				MessageBox.Show(modify?"修改成功":"添加成功","提示");
				// Add mode comes back only after a successful save. On failure the ID stays locked
				// and the next save retries the update.
				txtSoftwareID.ReadOnly=false;
				txtSoftwareID.Text=txtSoftwareName.Text=txtVersion.Text="";
				cboDepart.SelectedIndex=-1;
				// ds is replaced on every reload so the row indexes used by modify and delete
				// match what the grid shows.
				ds=frmMain.FillDataGrid(strSql,"software",dgSoftware);
			}
			catch(Exception myException)
			{
				MessageBox.Show("保存失败："+myException.Message,"提示");
			}
			finally
			{
				oleConnection1.Close();
			}
		}

		private void btnModify_Click(object sender, System.EventArgs e)
		{
			// CurrentRowIndex is -1 on an empty grid. Sorting is off, so a grid row index is also
			// the row index in ds.
			if(dgSoftware.CurrentRowIndex<0||dgSoftware.CurrentRowIndex>=ds.Tables["software"].Rows.Count)
				return;
			DataRow row=ds.Tables["software"].Rows[dgSoftware.CurrentRowIndex];
			txtSoftwareID.Text=row[0].ToString();
			txtSoftwareName.Text=row[1].ToString();
			txtVersion.Text=row[2].ToString();
			cboDepart.Text=row[3].ToString();
			txtSoftwareID.ReadOnly=true;
			tcSoftware.SelectedIndex=0;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(dgSoftware.CurrentRowIndex<0||dgSoftware.CurrentRowIndex>=ds.Tables["software"].Rows.Count)
				return;
			OleDbConnection oleConnection1=frmMain.getConnection();
			OleDbCommand myCommand=new OleDbCommand("delete * from software where SoftwareID=?",oleConnection1);
			// The ID comes from the cached row, so the delete targets what the grid shows, not a
			// fresh read.
			myCommand.Parameters.AddWithValue("@SoftwareID",ds.Tables["software"].Rows[dgSoftware.CurrentRowIndex][0]);
			myCommand.ExecuteNonQuery();
			oleConnection1.Close();
			MessageBox.Show("删除成功","提示");
			ds=frmMain.FillDataGrid(strSql,"software",dgSoftware);
		}
	}
}
