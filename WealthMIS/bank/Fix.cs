/*
 * Maintains the fixAccount table through one form. Fix_Load fills the grid with every row under
 * Chinese column aliases and loads the role choices from the family table. Add inserts the input
 * fields as a new row, and Delete removes rows by the fixID of the grid's selected row. Modify
 * copies the selected row into the inputs and switches to an edit mode where only btModify2 and
 * btCancel show. btModify2 writes the edits back and, like Cancel, returns to browse mode through
 * visible(). Each successful write refills the grid from the select held in the strSql field, and
 * all commands share the connection from MainForm.getConnection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MainForm = 父窗体.frmMain;
namespace WealthMIS.bank
{
	/// <summary>
	/// fix 的摘要说明。
	/// </summary>
	public partial class Fix : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox check1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox textMoney;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox textAccount;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textAddress;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		//建立OleDb类
		private System.Data.OleDb.OleDbConnection oleConnection1=null;
		//SQL语句
		private string strSql;
		//数据源（数据集）
		private System.Data.DataSet ds;
		/// <summary>
		/// Name of the table inside ds that holds the grid rows; Load, each refill and the row
		/// reads in Modify and Delete all go through it.
		/// </summary>
		private string dataName="dataName";
		private System.Windows.Forms.ComboBox comboRole;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btModify2;
		private System.Windows.Forms.DateTimePicker date1;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button btDel;
		private System.Windows.Forms.Button btModify;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.TextBox textLimit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label10;

		public Fix()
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//-------------------
		//--加载Fix数据表*--
		//-------------------
		private void Fix_Load(object sender, System.EventArgs e)
		{
			if(oleConnection1==null)oleConnection1=MainForm.getConnection();
			//SQL语句
			strSql="select fixID as 银行账号,fixName as 银行名称,fixAddress as 银行地址,fixDate as 开户日期,fixMoney as 开户金额,role as 开户人,limit as 期限,take as 是否已取 from fixAccount";
			//调用DataGrid设置方法
			ds=MainForm.FillDataGrid(strSql,dataName,dataGrid1);
			dataGrid1.CaptionText="共有"+ds.Tables[dataName].Rows.Count+"条记录";

			// Each role in the family table becomes a choice in comboRole; items are appended on
			// every load, without clearing the list first.
			string strName="select role from family";
			System.Data.OleDb.OleDbCommand comName=new System.Data.OleDb.OleDbCommand(strName,oleConnection1);
			System.Data.OleDb.OleDbDataReader reader=comName.ExecuteReader();
			while(reader.Read()) comboRole.Items.Add(reader.GetString(0));
			// Closing the reader frees the connection for the later commands, which cannot run on
			// it while a reader is still open.
			reader.Close();
			comName.Dispose();


			// The form starts in browse mode: the confirm-edit and cancel buttons stay hidden
			// until Modify is clicked.
			btModify2.Visible=false;
			btCancel.Visible=false;

		}

		//-------------------
		//--实现添加功能*----
		//-------------------
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			// Name and address may be left blank; the date, amount, term, role and account must be
			// non-blank after trimming.
			if(date1.Text.Trim()==""||textMoney.Text.Trim()==""||textLimit.Text.Trim()==""||comboRole.Text.Trim()==""||textAccount.Text.Trim()=="")
				MessageBox.Show("请填写完整信息","提示");
			else
			{
				//连接保证：1.调用MainForm 2.不为空
				if(oleConnection1==null)oleConnection1=MainForm.getConnection();
				// This local strSql hides the field, so the refill below names this.strSql to get
				// Load's select. With no column list, values bind to the table's columns in stored
				// order, which the eight parameters follow: account, name, address, date, amount,
				// role, term, taken.
				string strSql="insert into fixAccount values (?,?,?,?,?,?,?,?)";
				System.Data.OleDb.OleDbCommand oleCommand=new System.Data.OleDb.OleDbCommand("",oleConnection1);
				oleCommand.CommandText=strSql;
				// OleDb binds ? placeholders by position, not by name, so the order of these
				// AddWithValue calls decides which column each value lands in.
				oleCommand.Parameters.AddWithValue("?",textAccount.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",textName.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",textAddress.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",date1.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",textMoney.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",comboRole.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",textLimit.Text.Trim());
				// The check box is stored as the text True or False, which Modify later reads back
				// with Convert.ToBoolean.
				oleCommand.Parameters.AddWithValue("?",check1.Checked.ToString().Trim());
				try
				{
					oleCommand.ExecuteNonQuery();
					MessageBox.Show("添加成功","提示");
					// Refilling replaces ds, so later row reads by grid position use the refreshed
					// rows.
					ds=MainForm.FillDataGrid(this.strSql,dataName,dataGrid1);
				}
				catch (Exception e2)
				{
					// On failure the user gets the exception's message.
					Console.WriteLine(e2.ToString());
					MessageBox.Show("添加失败："+e2.Message,"提示");
				}
				finally
				{
					oleCommand.Dispose();
				}
			}	

		}
		

		//-------------------
		//--实现修改功能*----
		//-------------------
		private void btModify_Click(object sender, System.EventArgs e)
		{
			// The row-count test keeps out the grid's empty new-row line, whose index equals the
			// number of rows. Columns 0 to 7 follow the alias order in Load's select.
			if(dataGrid1.CurrentRowIndex>=0&&dataGrid1.DataSource!=null&&dataGrid1.CurrentCell.RowNumber<ds.Tables[dataName].Rows.Count)
			{
				textAccount.Text=ds.Tables[dataName].Rows[dataGrid1.CurrentCell.RowNumber][0].ToString().Trim();
				textName.Text=ds.Tables[dataName].Rows[dataGrid1.CurrentCell.RowNumber][1].ToString().Trim();
				textAddress.Text=ds.Tables[dataName].Rows[dataGrid1.CurrentCell.RowNumber][2].ToString().Trim();
				date1.Text=ds.Tables[dataName].Rows[dataGrid1.CurrentCell.RowNumber][3].ToString().Trim();
				textMoney.Text=ds.Tables[dataName].Rows[dataGrid1.CurrentCell.RowNumber][4].ToString().Trim();
				comboRole.Text=ds.Tables[dataName].Rows[dataGrid1.CurrentCell.RowNumber][5].ToString().Trim();
				textLimit.Text=ds.Tables[dataName].Rows[dataGrid1.CurrentCell.RowNumber][6].ToString().Trim();
				check1.Checked=System.Convert.ToBoolean(ds.Tables[dataName].Rows[dataGrid1.CurrentCell.RowNumber][7].ToString().Trim());
			}
			// The switch to edit mode runs whether or not a row was copied; locking textAccount
			// keeps the key that btModify2 uses in its where clause fixed.
			btModify.Visible=false;
			btModify2.Visible=true;
			btCancel.Visible=true;
			btDel.Visible=false;
			btAdd.Visible=false;
			btClose.Visible=false;
			textAccount.ReadOnly=true;

		}
		//-------------------
		//--实现删除功能*----
		//-------------------
		private void btDel_Click(object sender, System.EventArgs e)
		{
			// Same selection test as Modify; with no valid row selected the click does nothing.
			if(dataGrid1.CurrentRowIndex>=0&&dataGrid1.DataSource!=null&&dataGrid1.CurrentCell.RowNumber<ds.Tables[dataName].Rows.Count)
			{
				if(oleConnection1==null)oleConnection1=MainForm.getConnection();
				// Deletes the rows whose fixID equals column 0 of the selected row.
				string strSql="delete * from fixAccount where fixID=?";
				System.Data.OleDb.OleDbCommand oleCommand=new System.Data.OleDb.OleDbCommand(strSql,oleConnection1);
				oleCommand.Parameters.AddWithValue("?",ds.Tables[dataName].Rows[dataGrid1.CurrentCell.RowNumber][0].ToString().Trim());
				try
				{
					oleCommand.ExecuteNonQuery();
					MessageBox.Show("删除成功","提示");
					ds=MainForm.FillDataGrid(this.strSql,dataName,dataGrid1);
				}
				catch (Exception e2)
				{
					Console.WriteLine(e2.ToString());
					MessageBox.Show("删除失败："+e2.Message,"提示");
				}
				finally
				{
					oleCommand.Dispose();
				}
			}

		}

		private void btClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		
		private void btModify2_Click(object sender, System.EventArgs e)
		{
			if(date1.Text.Trim()==""||textMoney.Text.Trim()==""||textLimit.Text.Trim()==""||comboRole.Text.Trim()==""||textAccount.Text.Trim()=="")
				MessageBox.Show("请填写完整信息","提示");
			else
			{
				if(oleConnection1==null)oleConnection1=MainForm.getConnection();
				// Parameter order must match the placeholders: the seven set values first, then
				// the fixID for the where clause last.
				string strSql="update fixAccount set fixName=?,fixAddress=?,fixDate=?,fixMoney=?,role=?,limit=?,take=? where fixID=?";
				System.Data.OleDb.OleDbCommand oleCommand=oleConnection1.CreateCommand();
				oleCommand.CommandText=strSql;
				oleCommand.Parameters.AddWithValue("?",textName.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",textAddress.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",date1.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",textMoney.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",comboRole.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",textLimit.Text.Trim());
				oleCommand.Parameters.AddWithValue("?",check1.Checked.ToString().Trim());
				// The key is taken from textAccount, which Modify filled from the row selected then
				// and locked, so another selection since changes nothing.
				oleCommand.Parameters.AddWithValue("?",textAccount.Text.Trim());
				
				try
				{
					oleCommand.ExecuteNonQuery();
					MessageBox.Show("修改成功","提示");
					ds=MainForm.FillDataGrid(this.strSql,dataName,dataGrid1);
					// Browse mode returns only when the update succeeded, so a failed edit stays.
					this.visible();
				}
				catch (Exception e2)
				{
					Console.WriteLine(e2.ToString());
					MessageBox.Show("修改失败："+e2.Message,"提示");
				}
				finally
				{
					oleCommand.Dispose();
				}
			}
		}
		//-------Button---------
		//----取消-----CheckBox--
		//----放开文本编辑框 + CheckBox不选中---------------
		//----BUtton---- 修改12可见 修改不可见----111回到原来状态
		//-------------------=================------------
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.visible();
		}
		/// <summary>
		/// Returns the form to browse mode: restores the normal buttons, unlocks textAccount and
		/// blanks every input so the next Add starts empty.
		/// </summary>
		private void visible()
		{
			btModify.Visible=true;
			btModify2.Visible=false;
			btCancel.Visible=false;
			btDel.Visible=true;
			btAdd.Visible=true;
			btClose.Visible=true;
			textAccount.ReadOnly=false;
			textAccount.Text="";
			textName.Text="";
			textMoney.Text="";
			textLimit.Text="";
			comboRole.Text="";
			textAddress.Text="";
			date1.Text="";
			check1.Checked=false;
		}
	}
}
