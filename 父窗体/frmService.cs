/*
 * Maintains the service table with the same two-page layout as the asset form: an entry page with
 * Save, and a read-only grid with Modify and Delete. The ds field holds the DataSet returned by
 * frmMain.FillDataGrid, and the grid's current row indexes into it. The read-only ServiceID box is
 * the mode switch: Modify fills it from the picked row, a successful Save clears it, and Save
 * updates when it holds text and inserts when it is empty. Each handler opens its own connection
 * through frmMain.getConnection and closes it.
 */
namespace 父窗体
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Windows.Forms;

	/// <summary>
	/// 服务记录：第一页录入（或保存修改），第二页列出全部服务记录并修改、删除。
	/// </summary>
	public class frmService : Form
	{
		public System.Windows.Forms.TabControl tcService;
		private System.Windows.Forms.TabPage tpAdd;
		private System.Windows.Forms.TabPage tpOperate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtServiceID;
		private System.Windows.Forms.ComboBox cboAsset;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.TextBox txtContent;
		private System.Windows.Forms.TextBox txtPerson;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.DataGrid dgService;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// Columns 0 to 4 are read by position in btnModify, and column 0 is used as the key in
		/// btnDelete.
		/// </summary>
		private string strSql="select ServiceID as 服务编号,AssetID as 资产编号,ServiceDate as 服务日期,Content as 服务内容,Person as 服务人员 from service";
		private DataSet ds;

		public frmService()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tcService = new System.Windows.Forms.TabControl();
			this.tpAdd = new System.Windows.Forms.TabPage();
			this.tpOperate = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtServiceID = new System.Windows.Forms.TextBox();
			this.cboAsset = new System.Windows.Forms.ComboBox();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.txtContent = new System.Windows.Forms.TextBox();
			this.txtPerson = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.dgService = new System.Windows.Forms.DataGrid();
			this.btnModify = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.tcService.SuspendLayout();
			this.tpAdd.SuspendLayout();
			this.tpOperate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgService)).BeginInit();
			this.SuspendLayout();
			// 
			// tcService
			// 
			this.tcService.Controls.Add(this.tpAdd);
			this.tcService.Controls.Add(this.tpOperate);
			this.tcService.Location = new System.Drawing.Point(8, 8);
			this.tcService.Name = "tcService";
			this.tcService.SelectedIndex = 0;
			this.tcService.Size = new System.Drawing.Size(640, 344);
			// 
			// tpAdd
			// 
			this.tpAdd.Controls.Add(this.label1);
			this.tpAdd.Controls.Add(this.label2);
			this.tpAdd.Controls.Add(this.label3);
			this.tpAdd.Controls.Add(this.label4);
			this.tpAdd.Controls.Add(this.label5);
			this.tpAdd.Controls.Add(this.txtServiceID);
			this.tpAdd.Controls.Add(this.cboAsset);
			this.tpAdd.Controls.Add(this.dtpDate);
			this.tpAdd.Controls.Add(this.txtContent);
			this.tpAdd.Controls.Add(this.txtPerson);
			this.tpAdd.Controls.Add(this.btnSave);
			this.tpAdd.Name = "tpAdd";
			this.tpAdd.Text = "服务记录录入";
			// 
			// tpOperate
			// 
			this.tpOperate.Controls.Add(this.dgService);
			this.tpOperate.Controls.Add(this.btnModify);
			this.tpOperate.Controls.Add(this.btnDelete);
			this.tpOperate.Name = "tpOperate";
			this.tpOperate.Text = "服务记录操作";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 24);
			this.label1.Text = "服务编号";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 24);
			this.label2.Text = "资产编号";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 24);
			this.label3.Text = "服务日期";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 24);
			this.label4.Text = "服务内容";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 176);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 24);
			this.label5.Text = "服务人员";
			// 
			// txtServiceID
			// 
			this.txtServiceID.Location = new System.Drawing.Point(88, 16);
			this.txtServiceID.Name = "txtServiceID";
			this.txtServiceID.ReadOnly = true;
			this.txtServiceID.Size = new System.Drawing.Size(160, 21);
			// 
			// cboAsset
			// 
			this.cboAsset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAsset.Location = new System.Drawing.Point(88, 56);
			this.cboAsset.Name = "cboAsset";
			this.cboAsset.Size = new System.Drawing.Size(160, 20);
			// 
			// dtpDate
			// 
			this.dtpDate.CustomFormat = "yyyy-MM-dd";
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDate.Location = new System.Drawing.Point(88, 96);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(160, 21);
			// 
			// txtContent
			// 
			this.txtContent.Location = new System.Drawing.Point(88, 136);
			this.txtContent.Name = "txtContent";
			this.txtContent.Size = new System.Drawing.Size(320, 21);
			// 
			// txtPerson
			// 
			this.txtPerson.Location = new System.Drawing.Point(88, 176);
			this.txtPerson.Name = "txtPerson";
			this.txtPerson.Size = new System.Drawing.Size(160, 21);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(88, 216);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// dgService
			// 
			this.dgService.AllowSorting = false;
			this.dgService.DataMember = "";
			this.dgService.Location = new System.Drawing.Point(8, 48);
			this.dgService.Name = "dgService";
			this.dgService.ReadOnly = true;
			this.dgService.Size = new System.Drawing.Size(616, 256);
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
			// frmService
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(656, 360);
			this.Controls.Add(this.tcService);
			this.Name = "frmService";
			this.Text = "服务记录管理";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmService_Load);
			this.tcService.ResumeLayout(false);
			this.tpAdd.ResumeLayout(false);
			this.tpOperate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgService)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmService_Load(object sender, System.EventArgs e)
		{
			OleDbConnection oleConnection1=frmMain.getConnection();
			// Only IDs present in asset when the form loads are offered; reader.GetString requires
			// AssetID to be a text column.
			OleDbDataReader reader=new OleDbCommand("select AssetID from asset",oleConnection1).ExecuteReader();
			while(reader.Read()) cboAsset.Items.Add(reader.GetString(0));
			reader.Close();
			oleConnection1.Close();
			ds=frmMain.FillDataGrid(strSql,"service",dgService);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The date is not checked because the picker always holds a value.
			if(cboAsset.Text==""||txtContent.Text.Trim()==""||txtPerson.Text.Trim()=="")
			{
				MessageBox.Show("请填写完整信息","提示");
				return;
			}
			OleDbConnection oleConnection1=frmMain.getConnection();
			// 服务编号由数据库给出，有编号时保存的是第二页选中的记录，否则新增一条
			bool modify=txtServiceID.Text!="";
			// The update has five ? markers with ServiceID last, and the insert has four, so the
			// ServiceID parameter below is added only for the update, keeping the positional count
			// equal.
			OleDbCommand myCommand=new OleDbCommand(modify?"update service set AssetID=?,ServiceDate=?,Content=?,Person=? where ServiceID=?":"insert into service(AssetID,ServiceDate,Content,Person) values (?,?,?,?)",oleConnection1);
			myCommand.Parameters.AddWithValue("@AssetID",cboAsset.Text);
			// The picker's custom format yyyy-MM-dd makes Text a date string in that form.
			myCommand.Parameters.AddWithValue("@ServiceDate",dtpDate.Text);
			myCommand.Parameters.AddWithValue("@Content",txtContent.Text.Trim());
			myCommand.Parameters.AddWithValue("@Person",txtPerson.Text.Trim());
			if(modify)
				myCommand.Parameters.AddWithValue("@ServiceID",txtServiceID.Text);
			try
			{
				myCommand.ExecuteNonQuery();
				MessageBox.Show(modify?"修改成功":"添加成功","提示");
				// Clearing txtServiceID returns the page to insert mode; the date picker keeps its
				// last value.
				txtServiceID.Text=txtContent.Text=txtPerson.Text="";
				cboAsset.SelectedIndex=-1;
				ds=frmMain.FillDataGrid(strSql,"service",dgService);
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
			// Returns when the index is outside the table, for example -1 with no records.
			if(dgService.CurrentRowIndex<0||dgService.CurrentRowIndex>=ds.Tables["service"].Rows.Count)
				return;
			DataRow row=ds.Tables["service"].Rows[dgService.CurrentRowIndex];
			txtServiceID.Text=row[0].ToString();
			cboAsset.Text=row[1].ToString();
			// Setting Text makes the picker parse the stored date string.
			dtpDate.Text=row[2].ToString();
			txtContent.Text=row[3].ToString();
			txtPerson.Text=row[4].ToString();
			tcService.SelectedIndex=0;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(dgService.CurrentRowIndex<0||dgService.CurrentRowIndex>=ds.Tables["service"].Rows.Count)
				return;
			OleDbConnection oleConnection1=frmMain.getConnection();
			OleDbCommand myCommand=new OleDbCommand("delete * from service where ServiceID=?",oleConnection1);
			// The key comes from column 0 of the kept DataSet at the grid's current row;
			// AllowSorting is off, so grid order matches table order.
			myCommand.Parameters.AddWithValue("@ServiceID",ds.Tables["service"].Rows[dgService.CurrentRowIndex][0]);
			myCommand.ExecuteNonQuery();
			oleConnection1.Close();
			MessageBox.Show("删除成功","提示");
			ds=frmMain.FillDataGrid(strSql,"service",dgService);
		}
	}
}
