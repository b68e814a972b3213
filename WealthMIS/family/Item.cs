/*
 * Maintains two lists of income and expense item names, each on its own tab with a grid, a text
 * box and a row of buttons. On load both grids are filled from the inItem and outItem tables
 * through MainForm.FillDataGrid. The returned DataSets ds1 and ds2 are kept so handlers can map
 * the grid's current row to a name (column 0) and an ID (column 1). Add, delete and update run
 * parameterized OleDb commands on one connection, fetched from MainForm on first use and shared by
 * all handlers, and then refill the grid. Editing takes two steps: the first modify button copies
 * the selected row into the text box and keeps its ID, the second writes it back, and visible or
 * visibleO restore the normal buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MainForm = 父窗体.frmMain;

namespace WealthMIS.family
{
	/// <summary>
	/// The income tab's controls and handlers are mirrored on the expense tab, whose names carry an
	/// O suffix.
	/// </summary>
	public class Item : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabPage tabInItem;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btModify2;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button btDel;
		private System.Windows.Forms.Button btModify;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.TabPage tabOutItem;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.DataGrid dataGrid2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textOut;
		private System.Windows.Forms.TextBox textIn;
		private System.Windows.Forms.Button btCancelO;
		private System.Windows.Forms.Button btModifyO2;
		private System.Windows.Forms.Button btCloseO;
		private System.Windows.Forms.Button btDelO;
		private System.Windows.Forms.Button btModifyO;
		private System.Windows.Forms.Button btAddO;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Fetched from MainForm.getConnection by whichever handler first needs it, then reused by
		/// all later commands.
		/// </summary>
		private System.Data.OleDb.OleDbConnection oleConnection1=null;
		private string strSql1;
		private string strSql2;
		/// <summary>
		/// Table names used both when filling the grids and when reading rows back from ds1 and
		/// ds2, so each pair must stay the same string.
		/// </summary>
		private string dataName1="dataName1",dataName2="dataName2";
		private System.Data.DataSet ds1;//数据集,
		private System.Data.DataSet ds2;//数据集
		/// <summary>
		/// Set by the first modify step to the ID of the row being edited, or to null when no valid
		/// row was selected; the second step refuses to run while it is null.
		/// </summary>
		private object inID,outID;//修改时选中项目的编号
		public Item()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.tabInItem = new System.Windows.Forms.TabPage();
			this.btCancel = new System.Windows.Forms.Button();
			this.btModify2 = new System.Windows.Forms.Button();
			this.btClose = new System.Windows.Forms.Button();
			this.btDel = new System.Windows.Forms.Button();
			this.btModify = new System.Windows.Forms.Button();
			this.btAdd = new System.Windows.Forms.Button();
			this.textIn = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.tabOutItem = new System.Windows.Forms.TabPage();
			this.btCancelO = new System.Windows.Forms.Button();
			this.btModifyO2 = new System.Windows.Forms.Button();
			this.btCloseO = new System.Windows.Forms.Button();
			this.btDelO = new System.Windows.Forms.Button();
			this.btModifyO = new System.Windows.Forms.Button();
			this.btAddO = new System.Windows.Forms.Button();
			this.textOut = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dataGrid2 = new System.Windows.Forms.DataGrid();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabInItem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.tabOutItem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabInItem
			// 
			this.tabInItem.BackColor = System.Drawing.Color.SeaShell;
			this.tabInItem.Controls.Add(this.btCancel);
			this.tabInItem.Controls.Add(this.btModify2);
			this.tabInItem.Controls.Add(this.btClose);
			this.tabInItem.Controls.Add(this.btDel);
			this.tabInItem.Controls.Add(this.btModify);
			this.tabInItem.Controls.Add(this.btAdd);
			this.tabInItem.Controls.Add(this.textIn);
			this.tabInItem.Controls.Add(this.label1);
			this.tabInItem.Controls.Add(this.dataGrid1);
			this.tabInItem.Location = new System.Drawing.Point(4, 21);
			this.tabInItem.Name = "tabInItem";
			this.tabInItem.Size = new System.Drawing.Size(352, 287);
			this.tabInItem.TabIndex = 0;
			this.tabInItem.Text = "收入项目";
			// 
			// btCancel
			// 
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btCancel.Location = new System.Drawing.Point(208, 48);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 9;
			this.btCancel.Text = "取消";
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btModify2
			// 
			this.btModify2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btModify2.Location = new System.Drawing.Point(64, 48);
			this.btModify2.Name = "btModify2";
			this.btModify2.TabIndex = 8;
			this.btModify2.Text = "修改";
			this.btModify2.Click += new System.EventHandler(this.btModify2_Click);
			// 
			// btClose
			// 
			this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btClose.Location = new System.Drawing.Point(272, 48);
			this.btClose.Name = "btClose";
			this.btClose.TabIndex = 7;
			this.btClose.Text = "退出";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btDel
			// 
			this.btDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btDel.Location = new System.Drawing.Point(184, 48);
			this.btDel.Name = "btDel";
			this.btDel.TabIndex = 6;
			this.btDel.Text = "删除";
			this.btDel.Click += new System.EventHandler(this.btDel_Click);
			// 
			// btModify
			// 
			this.btModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btModify.Location = new System.Drawing.Point(96, 48);
			this.btModify.Name = "btModify";
			this.btModify.TabIndex = 5;
			this.btModify.Text = "修改";
			this.btModify.Click += new System.EventHandler(this.btModify_Click);
			// 
			// btAdd
			// 
			this.btAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btAdd.Location = new System.Drawing.Point(8, 48);
			this.btAdd.Name = "btAdd";
			this.btAdd.TabIndex = 2;
			this.btAdd.Text = "添加";
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			// 
			// textIn
			// 
			this.textIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textIn.Location = new System.Drawing.Point(104, 16);
			this.textIn.Name = "textIn";
			this.textIn.TabIndex = 1;
			this.textIn.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(48, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "项  目";
			// 
			// dataGrid1
			// 
			this.dataGrid1.AlternatingBackColor = System.Drawing.Color.LightGray;
			this.dataGrid1.BackColor = System.Drawing.SystemColors.Control;
			this.dataGrid1.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGrid1.CaptionBackColor = System.Drawing.Color.White;
			this.dataGrid1.CaptionFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataGrid1.CaptionForeColor = System.Drawing.Color.Navy;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.ForeColor = System.Drawing.Color.Black;
			this.dataGrid1.GridLineColor = System.Drawing.Color.Black;
			this.dataGrid1.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dataGrid1.HeaderBackColor = System.Drawing.Color.Silver;
			this.dataGrid1.HeaderForeColor = System.Drawing.Color.Black;
			this.dataGrid1.LinkColor = System.Drawing.Color.Navy;
			this.dataGrid1.Location = new System.Drawing.Point(8, 80);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ParentRowsBackColor = System.Drawing.Color.White;
			this.dataGrid1.ParentRowsForeColor = System.Drawing.Color.Black;
			this.dataGrid1.SelectionBackColor = System.Drawing.Color.Navy;
			this.dataGrid1.SelectionForeColor = System.Drawing.Color.White;
			this.dataGrid1.Size = new System.Drawing.Size(336, 200);
			this.dataGrid1.TabIndex = 1;
			// 
			// tabOutItem
			// 
			this.tabOutItem.BackColor = System.Drawing.Color.SeaShell;
			this.tabOutItem.Controls.Add(this.btCancelO);
			this.tabOutItem.Controls.Add(this.btModifyO2);
			this.tabOutItem.Controls.Add(this.btCloseO);
			this.tabOutItem.Controls.Add(this.btDelO);
			this.tabOutItem.Controls.Add(this.btModifyO);
			this.tabOutItem.Controls.Add(this.btAddO);
			this.tabOutItem.Controls.Add(this.textOut);
			this.tabOutItem.Controls.Add(this.label2);
			this.tabOutItem.Controls.Add(this.dataGrid2);
			this.tabOutItem.Location = new System.Drawing.Point(4, 21);
			this.tabOutItem.Name = "tabOutItem";
			this.tabOutItem.Size = new System.Drawing.Size(352, 287);
			this.tabOutItem.TabIndex = 1;
			this.tabOutItem.Text = "支出项目";
			// 
			// btCancelO
			// 
			this.btCancelO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btCancelO.Location = new System.Drawing.Point(208, 48);
			this.btCancelO.Name = "btCancelO";
			this.btCancelO.TabIndex = 17;
			this.btCancelO.Text = "取消";
			this.btCancelO.Click += new System.EventHandler(this.btCancelO_Click);
			// 
			// btModifyO2
			// 
			this.btModifyO2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btModifyO2.Location = new System.Drawing.Point(64, 48);
			this.btModifyO2.Name = "btModifyO2";
			this.btModifyO2.TabIndex = 16;
			this.btModifyO2.Text = "修改";
			this.btModifyO2.Click += new System.EventHandler(this.btModifyO2_Click);
			// 
			// btCloseO
			// 
			this.btCloseO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btCloseO.Location = new System.Drawing.Point(272, 48);
			this.btCloseO.Name = "btCloseO";
			this.btCloseO.TabIndex = 15;
			this.btCloseO.Text = "退出";
			this.btCloseO.Click += new System.EventHandler(this.btCloseO_Click);
			// 
			// btDelO
			// 
			this.btDelO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btDelO.Location = new System.Drawing.Point(184, 48);
			this.btDelO.Name = "btDelO";
			this.btDelO.TabIndex = 14;
			this.btDelO.Text = "删除";
			this.btDelO.Click += new System.EventHandler(this.btDelO_Click);
			// 
			// btModifyO
			// 
			this.btModifyO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btModifyO.Location = new System.Drawing.Point(96, 48);
			this.btModifyO.Name = "btModifyO";
			this.btModifyO.TabIndex = 13;
			this.btModifyO.Text = "修改";
			this.btModifyO.Click += new System.EventHandler(this.btModifyO_Click);
			// 
			// btAddO
			// 
			this.btAddO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btAddO.Location = new System.Drawing.Point(8, 48);
			this.btAddO.Name = "btAddO";
			this.btAddO.TabIndex = 12;
			this.btAddO.Text = "添加";
			this.btAddO.Click += new System.EventHandler(this.btAddO_Click);
			// 
			// textOut
			// 
			this.textOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textOut.Location = new System.Drawing.Point(104, 16);
			this.textOut.Name = "textOut";
			this.textOut.TabIndex = 11;
			this.textOut.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(48, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 10;
			this.label2.Text = "项  目";
			// 
			// dataGrid2
			// 
			this.dataGrid2.AlternatingBackColor = System.Drawing.Color.LightGray;
			this.dataGrid2.BackColor = System.Drawing.SystemColors.Control;
			this.dataGrid2.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGrid2.CaptionBackColor = System.Drawing.Color.White;
			this.dataGrid2.CaptionFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataGrid2.CaptionForeColor = System.Drawing.Color.Navy;
			this.dataGrid2.DataMember = "";
			this.dataGrid2.ForeColor = System.Drawing.Color.Black;
			this.dataGrid2.GridLineColor = System.Drawing.Color.Black;
			this.dataGrid2.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dataGrid2.HeaderBackColor = System.Drawing.Color.Silver;
			this.dataGrid2.HeaderForeColor = System.Drawing.Color.Black;
			this.dataGrid2.LinkColor = System.Drawing.Color.Navy;
			this.dataGrid2.Location = new System.Drawing.Point(8, 80);
			this.dataGrid2.Name = "dataGrid2";
			this.dataGrid2.ParentRowsBackColor = System.Drawing.Color.White;
			this.dataGrid2.ParentRowsForeColor = System.Drawing.Color.Black;
			this.dataGrid2.SelectionBackColor = System.Drawing.Color.Navy;
			this.dataGrid2.SelectionForeColor = System.Drawing.Color.White;
			this.dataGrid2.Size = new System.Drawing.Size(336, 200);
			this.dataGrid2.TabIndex = 2;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabInItem);
			this.tabControl1.Controls.Add(this.tabOutItem);
			this.tabControl1.ItemSize = new System.Drawing.Size(60, 17);
			this.tabControl1.Location = new System.Drawing.Point(16, 16);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(360, 312);
			this.tabControl1.TabIndex = 0;
			// 
			// Item
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.SeaShell;
			this.ClientSize = new System.Drawing.Size(384, 342);
			this.Controls.Add(this.tabControl1);
			this.Name = "Item";
			this.Text = "日常收支";
			this.Load += new System.EventHandler(this.Item_Load);
			this.tabInItem.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.tabOutItem.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Item_Load(object sender, System.EventArgs e)
		{
			// Column order matters: handlers read the name from index 0 and the ID from index 1,
			// while the aliases only set the grid headings.
			strSql1="select inItem as 收入项目,inID as 项目编号 from inItem";
			strSql2="select outItem as 支出项目,outID as 项目编号 from outItem";
			
			// The returned DataSets are kept so later handlers can look up names and IDs by row;
			// every refresh replaces them.
			ds1=MainForm.FillDataGrid(strSql1,dataName1,dataGrid1);
			ds2=MainForm.FillDataGrid(strSql2,dataName2,dataGrid2);
			// FillDataGrid returns a DataSet holding a table named dataName1.
			dataGrid1.CaptionText="共有"+ds1.Tables[dataName1].Rows.Count+"条记录";
			dataGrid2.CaptionText="共有"+ds2.Tables[dataName2].Rows.Count+"条记录";
			
			this.btModify2.Visible=false;//用于分离两种操作不同时显示
			this.btCancel.Visible=false;

			this.btModifyO2.Visible=false;//用于分离两种操作不同时显示
			this.btCancelO.Visible=false;
			
		}

		private void btAdd_Click(object sender, System.EventArgs e)
		{
			if(textIn.Text.Trim()=="")
				MessageBox.Show("请填写项目名称","提示");
			else
			{
				if(oleConnection1==null)
					oleConnection1=MainForm.getConnection();
				// OleDb binds ? placeholders by position, so the parameter name given below is
				// only a label.
				string sqlString="insert into inItem(inItem) values (?)";
				System.Data.OleDb.OleDbCommand myCommand1 = new System.Data.OleDb.OleDbCommand("", oleConnection1);  //通道命令
            
				myCommand1.CommandText = sqlString;
				myCommand1.Parameters.AddWithValue("@inItem", textIn.Text.Trim());
            
				try
				{   //使用try   catch捕捉异常
					myCommand1.ExecuteNonQuery();   //执行通道命令
					MessageBox.Show("添加成功","提示");
					textIn.Text="";
					// Reassigning ds1 keeps later row lookups in step with the refreshed grid.
					ds1=MainForm.FillDataGrid(strSql1,dataName1,dataGrid1);
				}
				catch (Exception myException)
				{
					// Failures are shown to the user, and the grid is not refreshed.
					Console.WriteLine (myException.ToString());
					MessageBox.Show("添加失败："+myException.Message,"提示");
				}
				finally
				{
					myCommand1.Dispose();
				}
			}
		}

		/// <summary>
		/// Expense-tab copy of btAdd_Click, writing to outItem and refreshing ds2.
		/// </summary>
		private void btAddO_Click(object sender, System.EventArgs e)
		{
			if(textOut.Text.Trim()=="")
				MessageBox.Show("请填写项目名称","提示");
			else
			{
				if(oleConnection1==null)
					oleConnection1=MainForm.getConnection();
				string sqlString="insert into outItem(outItem) values (?)";
				System.Data.OleDb.OleDbCommand myCommand1 = new System.Data.OleDb.OleDbCommand("", oleConnection1);  //通道命令
            
				myCommand1.CommandText = sqlString;
				myCommand1.Parameters.AddWithValue("@outItem", textOut.Text.Trim());
            
				try
				{   //使用try   catch捕捉异常
					myCommand1.ExecuteNonQuery();   //执行通道命令
					MessageBox.Show("添加成功","提示");
					textOut.Text="";
					ds2=MainForm.FillDataGrid(strSql2,dataName2,dataGrid2);
				}
				catch (Exception myException)
				{
					Console.WriteLine (myException.ToString());
					MessageBox.Show("添加失败："+myException.Message,"提示");
				}
				finally
				{
					myCommand1.Dispose();
				}
			}
		}

		private void btModify_Click(object sender, System.EventArgs e)
		{
			inID=null;
			// The guard skips the grid's empty append row: with 3 records, selecting it gives
			// RowNumber 3, which fails 3 < 3, so inID stays null.
			if(dataGrid1.CurrentRowIndex>=0&&dataGrid1.DataSource!=null&&dataGrid1.CurrentCell.RowNumber<ds1.Tables[dataName1].Rows.Count)
			{
				textIn.Text=ds1.Tables[dataName1].Rows[dataGrid1.CurrentCell.RowNumber][0].ToString().Trim();
				inID=ds1.Tables[dataName1].Rows[dataGrid1.CurrentCell.RowNumber][1];
			}
			// The buttons switch to edit mode even when nothing valid was selected;
			// btModify2_Click then reports the missing selection because inID is null.
			this.btModify.Visible=false;
			this.btModify2.Visible=true;
			this.btCancel.Visible=true;
			this.btDel.Visible=false;
			this.btAdd.Visible=false;
			this.btClose.Visible=false;
		}

		/// <summary>
		/// Expense-tab copy of btModify_Click, filling textOut and outID from ds2.
		/// </summary>
		private void btModifyO_Click(object sender, System.EventArgs e)
		{
			outID=null;
			if(dataGrid2.CurrentRowIndex>=0&&dataGrid2.DataSource!=null&&dataGrid2.CurrentCell.RowNumber<ds2.Tables[dataName2].Rows.Count)
			{
				textOut.Text=ds2.Tables[dataName2].Rows[dataGrid2.CurrentCell.RowNumber][0].ToString().Trim();
				outID=ds2.Tables[dataName2].Rows[dataGrid2.CurrentCell.RowNumber][1];
			}
			this.btModifyO.Visible=false;
			this.btModifyO2.Visible=true;
			this.btCancelO.Visible=true;
			this.btDelO.Visible=false;
			this.btAddO.Visible=false;
			this.btCloseO.Visible=false;
		}

		private void btDel_Click(object sender, System.EventArgs e)
		{
			if(dataGrid1.CurrentRowIndex>=0&&dataGrid1.DataSource!=null&&dataGrid1.CurrentCell.RowNumber<ds1.Tables[dataName1].Rows.Count)
			{
				if(oleConnection1==null)
					oleConnection1=MainForm.getConnection();
				// The ID comes from column 1 of the row selected at the moment of the click, and
				// the delete runs without asking for confirmation.
				string sqlString="delete * from inItem where inID=?";
				System.Data.OleDb.OleDbCommand myCommand1 = new System.Data.OleDb.OleDbCommand(sqlString, oleConnection1);  //通道命令
				myCommand1.Parameters.AddWithValue("@inID", ds1.Tables[dataName1].Rows[dataGrid1.CurrentCell.RowNumber][1]);
				try
				{   //使用try   catch捕捉异常
					myCommand1.ExecuteNonQuery();   //执行通道命令
					MessageBox.Show("删除成功","提示");
					ds1=MainForm.FillDataGrid(strSql1,dataName1,dataGrid1);
				}
				catch (Exception myException)
				{
					Console.WriteLine (myException.ToString());
					MessageBox.Show("删除失败："+myException.Message,"提示");
				}
				finally
				{
					myCommand1.Dispose();
				}
			}
		}

		/// <summary>
		/// Expense-tab copy of btDel_Click, deleting from outItem by outID.
		/// </summary>
		private void btDelO_Click(object sender, System.EventArgs e)
		{
			if(dataGrid2.CurrentRowIndex>=0&&dataGrid2.DataSource!=null&&dataGrid2.CurrentCell.RowNumber<ds2.Tables[dataName2].Rows.Count)
			{
				if(oleConnection1==null)
					oleConnection1=MainForm.getConnection();
				string sqlString="delete * from outItem where outID=?";
				System.Data.OleDb.OleDbCommand myCommand1 = new System.Data.OleDb.OleDbCommand(sqlString, oleConnection1);  //通道命令
				myCommand1.Parameters.AddWithValue("@outID", ds2.Tables[dataName2].Rows[dataGrid2.CurrentCell.RowNumber][1]);
				try
				{   //使用try   catch捕捉异常
					myCommand1.ExecuteNonQuery();   //执行通道命令
					MessageBox.Show("删除成功","提示");
					ds2=MainForm.FillDataGrid(strSql2,dataName2,dataGrid2);
				}
				catch (Exception myException)
				{
					Console.WriteLine (myException.ToString());
					MessageBox.Show("删除失败："+myException.Message,"提示");
				}
				finally
				{
					myCommand1.Dispose();
				}
			}
		}

		/// <summary>
		/// Either tab's exit button closes the whole form.
		/// </summary>
		private void btClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btCloseO_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btModify2_Click(object sender, System.EventArgs e)
		{
			if(textIn.Text.Trim()=="")
				MessageBox.Show("请填写收入项目","提示");
			else if(inID==null)
				MessageBox.Show("请选择要修改的收入项目","提示");
			else
			{
				if(oleConnection1==null)
					oleConnection1=MainForm.getConnection();
				// The two placeholders are filled in order: the new name first, then the ID that
				// btModify_Click kept from the row selected then, so another selection since
				// changes nothing.
				string sqlString="update inItem set inItem=? where inID=?";
				// CreateCommand ties the command to the shared connection, as the constructor
				// argument does in the add and delete handlers.
				System.Data.OleDb.OleDbCommand myCommand1 = oleConnection1.CreateCommand();
				myCommand1.CommandText = sqlString;
				myCommand1.Parameters.AddWithValue("@inItem", textIn.Text.Trim());
				myCommand1.Parameters.AddWithValue("@inID", inID);
				try
				{   //使用try   catch捕捉异常
					myCommand1.ExecuteNonQuery();   //执行通道命令
					MessageBox.Show("修改成功","提示");
					ds1=MainForm.FillDataGrid(strSql1,dataName1,dataGrid1);
					// Runs only after a successful update; on failure the form stays in edit mode,
					// so the user can retry or cancel.
					visible();
				}
				catch (Exception myException)
				{
					Console.WriteLine (myException.ToString());
					MessageBox.Show("修改失败："+myException.Message,"提示");
				}
				finally
				{
					myCommand1.Dispose();
				}
			}
		}
		/// <summary>
		/// Restores the income tab's normal buttons and clears the text box, for both a successful
		/// update and cancel. inID is left as it is, but the next btModify_Click resets it before
		/// use.
		/// </summary>
		private void visible()
		{
			this.btModify.Visible=true;
			this.btModify2.Visible=false;
			this.btCancel.Visible=false;
			this.btDel.Visible=true;
			this.btAdd.Visible=true;
			this.btClose.Visible=true;
			this.textIn.Text="";
		}

		/// <summary>
		/// Expense-tab copy of btModify2_Click, updating outItem by the kept outID.
		/// </summary>
		private void btModifyO2_Click(object sender, System.EventArgs e)
		{
			if(textOut.Text.Trim()=="")
				MessageBox.Show("请填写支出项目","提示");
			else if(outID==null)
				MessageBox.Show("请选择要修改的支出项目","提示");
			else
			{
				if(oleConnection1==null)
					oleConnection1=MainForm.getConnection();
				string sqlString="update outItem set outItem=? where outID=?";
				System.Data.OleDb.OleDbCommand myCommand1 = oleConnection1.CreateCommand();
				myCommand1.CommandText = sqlString;
				myCommand1.Parameters.AddWithValue("@outItem", textOut.Text.Trim());
				myCommand1.Parameters.AddWithValue("@outID", outID);
				try
				{   //使用try   catch捕捉异常
					myCommand1.ExecuteNonQuery();   //执行通道命令
					MessageBox.Show("修改成功","提示");
					ds2=MainForm.FillDataGrid(strSql2,dataName2,dataGrid2);
					visibleO();
				}
				catch (Exception myException)
				{
					Console.WriteLine (myException.ToString());
					MessageBox.Show("修改失败："+myException.Message,"提示");
				}
				finally
				{
					myCommand1.Dispose();
				}
			}
		}
		/// <summary>
		/// Expense-tab copy of visible, leaving outID unchanged.
		/// </summary>
		private void visibleO()
		{
			this.btModifyO.Visible=true;
			this.btModifyO2.Visible=false;
			this.btCancelO.Visible=false;
			this.btDelO.Visible=true;
			this.btAddO.Visible=true;
			this.btCloseO.Visible=true;
			this.textOut.Text="";
		}

		/// <summary>
		/// Leaves the database untouched; only the buttons and the text box are reset.
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			visible();
		}

		private void btCancelO_Click(object sender, System.EventArgs e)
		{
			visibleO();
		}
	}
}
