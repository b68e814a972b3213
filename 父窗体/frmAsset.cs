/*
 * Maintains the asset table in two tab pages: the first page holds the entry fields and saves
 * them, and the second page lists every asset in a read-only grid for picking one to edit or
 * delete. The ds field holds the DataSet that frmMain.FillDataGrid returned for the grid. Modify
 * and Delete index that DataSet by the grid's current row. Pressing Modify copies the picked row
 * into the first page and locks the ID box, and this ReadOnly flag is how Save decides between
 * update and insert. Each handler takes a connection from frmMain.getConnection and closes it
 * itself.
 */
namespace 父窗体
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Windows.Forms;

	/// <summary>
	/// 资产信息：第一页录入（或保存修改），第二页列出全部资产并修改、删除。
	/// </summary>
	public class frmAsset : Form
	{
		public System.Windows.Forms.TabControl tcAsset;
		private System.Windows.Forms.TabPage tpAdd;
		private System.Windows.Forms.TabPage tpOperate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtAssetID;
		private System.Windows.Forms.TextBox txtAssetName;
		private System.Windows.Forms.TextBox txtModel;
		private System.Windows.Forms.ComboBox cboDepart;
		private System.Windows.Forms.TextBox txtPrice;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.DataGrid dgAsset;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// Column order matters: btnModify reads row[0] to row[4] and btnDelete reads row[0] as the
		/// ID, so a change here must keep ID, name, model, department and price in that order.
		/// </summary>
		private string strSql="select AssetID as 资产编号,AssetName as 资产名称,Model as 型号,DepartName as 所属部门,Price as 价格 from asset";
		private DataSet ds;

		public frmAsset()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tcAsset = new System.Windows.Forms.TabControl();
			this.tpAdd = new System.Windows.Forms.TabPage();
			this.tpOperate = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtAssetID = new System.Windows.Forms.TextBox();
			this.txtAssetName = new System.Windows.Forms.TextBox();
			this.txtModel = new System.Windows.Forms.TextBox();
			this.cboDepart = new System.Windows.Forms.ComboBox();
			this.txtPrice = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.dgAsset = new System.Windows.Forms.DataGrid();
			this.btnModify = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.tcAsset.SuspendLayout();
			this.tpAdd.SuspendLayout();
			this.tpOperate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAsset)).BeginInit();
			this.SuspendLayout();
			// 
			// tcAsset
			// 
			this.tcAsset.Controls.Add(this.tpAdd);
			this.tcAsset.Controls.Add(this.tpOperate);
			this.tcAsset.Location = new System.Drawing.Point(8, 8);
			this.tcAsset.Name = "tcAsset";
			this.tcAsset.SelectedIndex = 0;
			this.tcAsset.Size = new System.Drawing.Size(640, 344);
			// 
			// tpAdd
			// 
			this.tpAdd.Controls.Add(this.label1);
			this.tpAdd.Controls.Add(this.label2);
			this.tpAdd.Controls.Add(this.label3);
			this.tpAdd.Controls.Add(this.label4);
			this.tpAdd.Controls.Add(this.label5);
			this.tpAdd.Controls.Add(this.txtAssetID);
			this.tpAdd.Controls.Add(this.txtAssetName);
			this.tpAdd.Controls.Add(this.txtModel);
			this.tpAdd.Controls.Add(this.cboDepart);
			this.tpAdd.Controls.Add(this.txtPrice);
			this.tpAdd.Controls.Add(this.btnSave);
			this.tpAdd.Name = "tpAdd";
			this.tpAdd.Text = "资产信息录入";
			// 
			// tpOperate
			// 
			this.tpOperate.Controls.Add(this.dgAsset);
			this.tpOperate.Controls.Add(this.btnModify);
			this.tpOperate.Controls.Add(this.btnDelete);
			this.tpOperate.Name = "tpOperate";
			this.tpOperate.Text = "资产信息操作";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 24);
			this.label1.Text = "资产编号";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 24);
			this.label2.Text = "资产名称";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 24);
			this.label3.Text = "型号";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 24);
			this.label4.Text = "所属部门";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 176);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 24);
			this.label5.Text = "价格";
			// 
			// txtAssetID
			// 
			this.txtAssetID.Location = new System.Drawing.Point(88, 16);
			this.txtAssetID.Name = "txtAssetID";
			this.txtAssetID.Size = new System.Drawing.Size(160, 21);
			// 
			// txtAssetName
			// 
			this.txtAssetName.Location = new System.Drawing.Point(88, 56);
			this.txtAssetName.Name = "txtAssetName";
			this.txtAssetName.Size = new System.Drawing.Size(160, 21);
			// 
			// txtModel
			// 
			this.txtModel.Location = new System.Drawing.Point(88, 96);
			this.txtModel.Name = "txtModel";
			this.txtModel.Size = new System.Drawing.Size(160, 21);
			// 
			// cboDepart
			// 
			this.cboDepart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDepart.Location = new System.Drawing.Point(88, 136);
			this.cboDepart.Name = "cboDepart";
			this.cboDepart.Size = new System.Drawing.Size(160, 20);
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point(88, 176);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(160, 21);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(88, 216);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// dgAsset
			// 
			this.dgAsset.AllowSorting = false;
			this.dgAsset.DataMember = "";
			this.dgAsset.Location = new System.Drawing.Point(8, 48);
			this.dgAsset.Name = "dgAsset";
			this.dgAsset.ReadOnly = true;
			this.dgAsset.Size = new System.Drawing.Size(616, 256);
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
			// frmAsset
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(656, 360);
			this.Controls.Add(this.tcAsset);
			this.Name = "frmAsset";
			this.Text = "资产信息管理";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmAsset_Load);
			this.tcAsset.ResumeLayout(false);
			this.tpAdd.ResumeLayout(false);
			this.tpOperate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgAsset)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAsset_Load(object sender, System.EventArgs e)
		{
			OleDbConnection oleConnection1=frmMain.getConnection();
			// cboDepart is a DropDownList, so the department saved can only be one of the names
			// loaded here when the form opens.
			OleDbDataReader reader=new OleDbCommand("select DepartName from depart",oleConnection1).ExecuteReader();
			while(reader.Read()) cboDepart.Items.Add(reader.GetString(0));
			reader.Close();
			oleConnection1.Close();
			ds=frmMain.FillDataGrid(strSql,"asset",dgAsset);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The department text is not trimmed because it can only come from the loaded list.
			if(txtAssetID.Text.Trim()==""||txtAssetName.Text.Trim()==""||txtModel.Text.Trim()==""||cboDepart.Text==""||txtPrice.Text.Trim()=="")
			{
				MessageBox.Show("请填写完整信息","提示");
				return;
			}
			OleDbConnection oleConnection1=frmMain.getConnection();
			// 编号锁定时保存的是第二页选中的资产，否则新增一条
			bool modify=txtAssetID.ReadOnly;
			// OleDb binds ? markers by position, not by parameter name, so both statements put
			// AssetID last to match the Add order below: in the update it fills the WHERE clause,
			// and in the insert it fills the fifth column.
			OleDbCommand myCommand=new OleDbCommand(modify?"update asset set AssetName=?,Model=?,DepartName=?,Price=? where AssetID=?":"insert into asset(AssetName,Model,DepartName,Price,AssetID) values (?,?,?,?,?)",oleConnection1);
			myCommand.Parameters.AddWithValue("@AssetName",txtAssetName.Text.Trim());
			myCommand.Parameters.AddWithValue("@Model",txtModel.Text.Trim());
			myCommand.Parameters.AddWithValue("@DepartName",cboDepart.Text);
			myCommand.Parameters.AddWithValue("@Price",txtPrice.Text.Trim());
			myCommand.Parameters.AddWithValue("@AssetID",txtAssetID.Text.Trim());
			try
			{
				myCommand.ExecuteNonQuery();
				MessageBox.Show(modify?"修改成功":"添加成功","提示");
				// ReadOnly is cleared only after a successful save; on failure the lock stays, so
				// saving again still updates the same asset.
				txtAssetID.ReadOnly=false;
				txtAssetID.Text=txtAssetName.Text=txtModel.Text=txtPrice.Text="";
				cboDepart.SelectedIndex=-1;
				ds=frmMain.FillDataGrid(strSql,"asset",dgAsset);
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
			// Stops on an index outside the table, for example -1 when the list is empty.
			if(dgAsset.CurrentRowIndex<0||dgAsset.CurrentRowIndex>=ds.Tables["asset"].Rows.Count)
				return;
			DataRow row=ds.Tables["asset"].Rows[dgAsset.CurrentRowIndex];
			txtAssetID.Text=row[0].ToString();
			txtAssetName.Text=row[1].ToString();
			txtModel.Text=row[2].ToString();
			cboDepart.Text=row[3].ToString();
			txtPrice.Text=row[4].ToString();
			// The lock also keeps the user from changing the key that the update's WHERE clause
			// matches on.
			txtAssetID.ReadOnly=true;
			tcAsset.SelectedIndex=0;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(dgAsset.CurrentRowIndex<0||dgAsset.CurrentRowIndex>=ds.Tables["asset"].Rows.Count)
				return;
			OleDbConnection oleConnection1=frmMain.getConnection();
			OleDbCommand myCommand=new OleDbCommand("delete * from asset where AssetID=?",oleConnection1);
			// The key is read from column 0 of the kept DataSet at the grid's current row;
			// designer AllowSorting is off, so grid order stays the table's order.
			myCommand.Parameters.AddWithValue("@AssetID",ds.Tables["asset"].Rows[dgAsset.CurrentRowIndex][0]);
			myCommand.ExecuteNonQuery();
			oleConnection1.Close();
			MessageBox.Show("删除成功","提示");
			ds=frmMain.FillDataGrid(strSql,"asset",dgAsset);
		}
	}
}
