/*
 * The main window of a Windows Forms IT asset program, acting as the MDI container for most of its
 * screens. Main runs it, and its Load handler first shows a modal login dialog. The main menu, the
 * toolbar and the toolbar drop-down menus all lead into one set of menu handlers, most of which
 * close the active MDI child and open a fresh child form on a chosen tab. Two static helpers open
 * an OLE DB connection to a Jet database file in the program folder, building its schema from a
 * script when the file is missing, and load query results into a DataGrid.
 */
namespace 父窗体
{
	/// <summary>
	/// “父窗体”的摘要说明。
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imageListForToolBar;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem miAsset;
		private System.Windows.Forms.MenuItem miService;
		private System.Windows.Forms.MenuItem menuReport;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem miHelp;
		private System.Windows.Forms.MenuItem miSoftware;
		private System.Windows.Forms.MenuItem miExit;
		private System.Windows.Forms.MenuItem miServiceReport;
		private System.Windows.Forms.MenuItem miAssetReport;
		private System.Windows.Forms.MenuItem miAbout;
		private System.Windows.Forms.ContextMenu cMenuAsset;
		private System.Windows.Forms.ToolBarButton tbAsset;
		private System.Windows.Forms.ToolBarButton tbSoftware;
		private System.Windows.Forms.ContextMenu cMenuSoftware;
		private System.Windows.Forms.ToolBarButton tbService;
		private System.Windows.Forms.ContextMenu cMenuService;
		private System.Windows.Forms.ToolBarButton tbAssetReport;
		private System.Windows.Forms.ToolBarButton tbServiceReport;
		private System.Windows.Forms.ToolBarButton tbSystem;
		private System.Windows.Forms.ToolBarButton tbHelp;
		private System.Windows.Forms.ToolBarButton tbExit;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.StatusBarPanel pnl;
		private System.Windows.Forms.StatusBarPanel pnlTime;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.ContextMenu cMenuHelp;
		private System.Windows.Forms.ContextMenu cMenuSystem;
		private System.Windows.Forms.MenuItem miSystem;
		private System.Windows.Forms.MenuItem miEuser;
		private System.Windows.Forms.MenuItem miUnit;
		private System.Windows.Forms.MenuItem miLog;
		private System.Windows.Forms.MenuItem miSoftwareA;
		private System.Windows.Forms.MenuItem miSoftwareC;
		private System.Windows.Forms.MenuItem miServiceA;
		private System.Windows.Forms.MenuItem miServiceC;
		private System.Windows.Forms.MenuItem miAssetA;
		private System.Windows.Forms.MenuItem miAssetC;
		private System.Windows.Forms.MenuItem cmiAssetA;
		private System.Windows.Forms.MenuItem cmiAssetC;
		private System.Windows.Forms.MenuItem cmiSoftwareA;
		private System.Windows.Forms.MenuItem cmiSoftwareC;
		private System.Windows.Forms.MenuItem cmiServiceA;
		private System.Windows.Forms.MenuItem cmiServiceC;
		private System.Windows.Forms.MenuItem cmiEUser;
		private System.Windows.Forms.MenuItem cmiUnit;
		private System.Windows.Forms.MenuItem cmiLog;
		private System.Windows.Forms.MenuItem cmiHelp;
		private System.Windows.Forms.MenuItem cmiAbout;
		private System.Windows.Forms.MenuItem menuWealth;
		private System.Windows.Forms.MenuItem miItem;
		private System.Windows.Forms.MenuItem miFix;
		private System.Windows.Forms.MenuItem miReport;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// These public fields start at -1.
		/// </summary>
		public int intAsset=-1;
		public int intSoftware=-1;
		public int intService=-1;
		public int intSystem=-1;

		private System.Data.OleDb.OleDbConnection oleConnection1=null;
	
		public frmMain()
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
			// components owns the toolbar image list, so disposing it releases the images.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs whether or not disposing is true, so the form's own window
			// resources are released on both paths.
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.miAsset = new System.Windows.Forms.MenuItem();
			this.miAssetA = new System.Windows.Forms.MenuItem();
			this.miAssetC = new System.Windows.Forms.MenuItem();
			this.miSoftware = new System.Windows.Forms.MenuItem();
			this.miSoftwareA = new System.Windows.Forms.MenuItem();
			this.miSoftwareC = new System.Windows.Forms.MenuItem();
			this.miService = new System.Windows.Forms.MenuItem();
			this.miServiceA = new System.Windows.Forms.MenuItem();
			this.miServiceC = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.miSystem = new System.Windows.Forms.MenuItem();
			this.miEuser = new System.Windows.Forms.MenuItem();
			this.miUnit = new System.Windows.Forms.MenuItem();
			this.miLog = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.menuReport = new System.Windows.Forms.MenuItem();
			this.miServiceReport = new System.Windows.Forms.MenuItem();
			this.miAssetReport = new System.Windows.Forms.MenuItem();
			this.menuWealth = new System.Windows.Forms.MenuItem();
			this.miItem = new System.Windows.Forms.MenuItem();
			this.miFix = new System.Windows.Forms.MenuItem();
			this.miReport = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.miHelp = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			this.cMenuAsset = new System.Windows.Forms.ContextMenu();
			this.cmiAssetA = new System.Windows.Forms.MenuItem();
			this.cmiAssetC = new System.Windows.Forms.MenuItem();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbAsset = new System.Windows.Forms.ToolBarButton();
			this.tbSoftware = new System.Windows.Forms.ToolBarButton();
			this.cMenuSoftware = new System.Windows.Forms.ContextMenu();
			this.cmiSoftwareA = new System.Windows.Forms.MenuItem();
			this.cmiSoftwareC = new System.Windows.Forms.MenuItem();
			this.tbService = new System.Windows.Forms.ToolBarButton();
			this.cMenuService = new System.Windows.Forms.ContextMenu();
			this.cmiServiceA = new System.Windows.Forms.MenuItem();
			this.cmiServiceC = new System.Windows.Forms.MenuItem();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.tbAssetReport = new System.Windows.Forms.ToolBarButton();
			this.tbServiceReport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.tbSystem = new System.Windows.Forms.ToolBarButton();
			this.cMenuSystem = new System.Windows.Forms.ContextMenu();
			this.cmiEUser = new System.Windows.Forms.MenuItem();
			this.cmiUnit = new System.Windows.Forms.MenuItem();
			this.cmiLog = new System.Windows.Forms.MenuItem();
			this.tbHelp = new System.Windows.Forms.ToolBarButton();
			this.cMenuHelp = new System.Windows.Forms.ContextMenu();
			this.cmiHelp = new System.Windows.Forms.MenuItem();
			this.cmiAbout = new System.Windows.Forms.MenuItem();
			this.tbExit = new System.Windows.Forms.ToolBarButton();
			this.imageListForToolBar = new System.Windows.Forms.ImageList(this.components);
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.pnl = new System.Windows.Forms.StatusBarPanel();
			this.pnlTime = new System.Windows.Forms.StatusBarPanel();
			((System.ComponentModel.ISupportInitialize)(this.pnl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTime)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuFile,
																					 this.menuReport,
																					 this.menuWealth,
																					 this.menuHelp});
			// 
			// menuFile
			// 
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.miAsset,
																					 this.miSoftware,
																					 this.miService,
																					 this.menuItem8,
																					 this.miSystem,
																					 this.menuItem1,
																					 this.miExit});
			this.menuFile.Text = "文件(&F)";
			// 
			// miAsset
			// 
			this.miAsset.Index = 0;
			this.miAsset.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.miAssetA,
																					this.miAssetC});
			this.miAsset.Text = "资产信息管理";
			// 
			// miAssetA
			// 
			this.miAssetA.Index = 0;
			this.miAssetA.Text = "资产信息录入";
			this.miAssetA.Click += new System.EventHandler(this.miAssetA_Click);
			// 
			// miAssetC
			// 
			this.miAssetC.Index = 1;
			this.miAssetC.Text = "资产信息操作";
			this.miAssetC.Click += new System.EventHandler(this.miAssetC_Click);
			// 
			// miSoftware
			// 
			this.miSoftware.Index = 1;
			this.miSoftware.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.miSoftwareA,
																					   this.miSoftwareC});
			this.miSoftware.Text = "软件信息管理";
			// 
			// miSoftwareA
			// 
			this.miSoftwareA.Index = 0;
			this.miSoftwareA.Text = "软件信息录入";
			this.miSoftwareA.Click += new System.EventHandler(this.miSoftwareA_Click);
			// 
			// miSoftwareC
			// 
			this.miSoftwareC.Index = 1;
			this.miSoftwareC.Text = "软件信息操作";
			this.miSoftwareC.Click += new System.EventHandler(this.miSoftwareC_Click);
			// 
			// miService
			// 
			this.miService.Index = 2;
			this.miService.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.miServiceA,
																					  this.miServiceC});
			this.miService.Text = "服务记录管理";
			// 
			// miServiceA
			// 
			this.miServiceA.Index = 0;
			this.miServiceA.Text = "服务记录录入";
			this.miServiceA.Click += new System.EventHandler(this.miServiceA_Click);
			// 
			// miServiceC
			// 
			this.miServiceC.Index = 1;
			this.miServiceC.Text = "服务记录操作";
			this.miServiceC.Click += new System.EventHandler(this.miServiceC_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 3;
			this.menuItem8.Text = "-";
			// 
			// miSystem
			// 
			this.miSystem.Index = 4;
			this.miSystem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.miEuser,
																					 this.miUnit,
																					 this.miLog});
			this.miSystem.Text = "系统管理";
			// 
			// miEuser
			// 
			this.miEuser.Index = 0;
			this.miEuser.Text = "用户管理";
			this.miEuser.Click += new System.EventHandler(this.miEuser_Click);
			// 
			// miUnit
			// 
			this.miUnit.Index = 1;
			this.miUnit.Text = "部门管理";
			this.miUnit.Click += new System.EventHandler(this.miUnit_Click);
			// 
			// miLog
			// 
			this.miLog.Index = 2;
			this.miLog.Text = "查看日志";
			this.miLog.Click += new System.EventHandler(this.miLog_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 5;
			this.menuItem1.Text = "-";
			// 
			// miExit
			// 
			this.miExit.Index = 6;
			this.miExit.Text = "退出(&X)";
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// menuReport
			// 
			this.menuReport.Index = 1;
			this.menuReport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.miServiceReport,
																					   this.miAssetReport});
			this.menuReport.Text = "报表(&R)";
			// 
			// miServiceReport
			// 
			this.miServiceReport.Index = 0;
			this.miServiceReport.Text = "服务记录报表";
			this.miServiceReport.Click += new System.EventHandler(this.miServiceReport_Click);
			// 
			// miAssetReport
			// 
			this.miAssetReport.Index = 1;
			this.miAssetReport.Text = "资产统计报表";
			this.miAssetReport.Click += new System.EventHandler(this.miAssetReport_Click);
			// 
			// menuWealth
			// 
			this.menuWealth.Index = 2;
			this.menuWealth.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.miItem,
																					   this.miFix,
																					   this.miReport});
			this.menuWealth.Text = "家庭理财(&W)";
			// 
			// miItem
			// 
			this.miItem.Index = 0;
			this.miItem.Text = "日常收支";
			this.miItem.Click += new System.EventHandler(this.miItem_Click);
			// 
			// miFix
			// 
			this.miFix.Index = 1;
			this.miFix.Text = "定期存款";
			this.miFix.Click += new System.EventHandler(this.miFix_Click);
			// 
			// miReport
			// 
			this.miReport.Index = 2;
			this.miReport.Text = "理财报告";
			this.miReport.Click += new System.EventHandler(this.miReport_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 3;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.miHelp,
																					 this.miAbout});
			this.menuHelp.Text = "帮助(&H)";
			// 
			// miHelp
			// 
			this.miHelp.Index = 0;
			this.miHelp.Text = "帮助(&H)";
			this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
			// 
			// miAbout
			// 
			this.miAbout.Index = 1;
			this.miAbout.Text = "关于(&A)";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// cMenuAsset
			// 
			this.cMenuAsset.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.cmiAssetA,
																					   this.cmiAssetC});
			// 
			// cmiAssetA
			// 
			this.cmiAssetA.Index = 0;
			this.cmiAssetA.Text = "资产信息录入";
			this.cmiAssetA.Click += new System.EventHandler(this.cmiAssetA_Click);
			// 
			// cmiAssetC
			// 
			this.cmiAssetC.Index = 1;
			this.cmiAssetC.Text = "资产信息操作";
			this.cmiAssetC.Click += new System.EventHandler(this.cmiAssetC_Click);
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.tbAsset,
																					   this.tbSoftware,
																					   this.tbService,
																					   this.toolBarButton4,
																					   this.tbAssetReport,
																					   this.tbServiceReport,
																					   this.toolBarButton7,
																					   this.tbSystem,
																					   this.tbHelp,
																					   this.tbExit});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListForToolBar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(792, 44);
			this.toolBar.TabIndex = 0;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// tbAsset
			// 
			this.tbAsset.DropDownMenu = this.cMenuAsset;
			this.tbAsset.ImageIndex = 1;
			this.tbAsset.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbAsset.Text = "资产";
			this.tbAsset.ToolTipText = "资产信息管理";
			// 
			// tbSoftware
			// 
			this.tbSoftware.DropDownMenu = this.cMenuSoftware;
			this.tbSoftware.ImageIndex = 0;
			this.tbSoftware.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbSoftware.Text = "软件";
			this.tbSoftware.ToolTipText = "软件信息管理";
			// 
			// cMenuSoftware
			// 
			this.cMenuSoftware.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.cmiSoftwareA,
																						 this.cmiSoftwareC});
			// 
			// cmiSoftwareA
			// 
			this.cmiSoftwareA.Index = 0;
			this.cmiSoftwareA.Text = "软件信息录入";
			this.cmiSoftwareA.Click += new System.EventHandler(this.cmiSoftwareA_Click);
			// 
			// cmiSoftwareC
			// 
			this.cmiSoftwareC.Index = 1;
			this.cmiSoftwareC.Text = "软件信息操作";
			this.cmiSoftwareC.Click += new System.EventHandler(this.cmiSoftwareC_Click);
			// 
			// tbService
			// 
			this.tbService.DropDownMenu = this.cMenuService;
			this.tbService.ImageIndex = 8;
			this.tbService.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbService.Text = "服务";
			this.tbService.ToolTipText = "服务信息管理";
			// 
			// cMenuService
			// 
			this.cMenuService.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.cmiServiceA,
																						 this.cmiServiceC});
			// 
			// cmiServiceA
			// 
			this.cmiServiceA.Index = 0;
			this.cmiServiceA.Text = "服务记录录入";
			this.cmiServiceA.Click += new System.EventHandler(this.cmiServiceA_Click);
			// 
			// cmiServiceC
			// 
			this.cmiServiceC.Index = 1;
			this.cmiServiceC.Text = "服务记录操作";
			this.cmiServiceC.Click += new System.EventHandler(this.cmiServiceC_Click);
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbAssetReport
			// 
			this.tbAssetReport.ImageIndex = 10;
			this.tbAssetReport.Text = "资产统计报表";
			this.tbAssetReport.ToolTipText = "资产统计报表";
			// 
			// tbServiceReport
			// 
			this.tbServiceReport.ImageIndex = 9;
			this.tbServiceReport.Text = "服务统计报表";
			this.tbServiceReport.ToolTipText = "服务统计报表";
			// 
			// toolBarButton7
			// 
			this.toolBarButton7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbSystem
			// 
			this.tbSystem.DropDownMenu = this.cMenuSystem;
			this.tbSystem.ImageIndex = 14;
			this.tbSystem.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbSystem.Text = "系统";
			this.tbSystem.ToolTipText = "系统管理";
			// 
			// cMenuSystem
			// 
			this.cMenuSystem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                          this.cmiEUser,
                                                                                                          this.cmiUnit,
                                                                                                          this.cmiLog});
			// 
			// cmiEUser
			// 
			this.cmiEUser.Index = 0;
			this.cmiEUser.Text = "用户管理";
			this.cmiEUser.Click += new System.EventHandler(this.cmiEUser_Click);
			// 
			// cmiUnit
			// 
			this.cmiUnit.Index = 1;
			this.cmiUnit.Text = "部门管理";
			this.cmiUnit.Click += new System.EventHandler(this.cmiUnit_Click);
			// 
			// cmiLog
			// 
			this.cmiLog.Index = 2;
			this.cmiLog.Text = "查看日记";
			this.cmiLog.Click += new System.EventHandler(this.cmiLog_Click);
			// 
			// tbHelp
			// 
			this.tbHelp.DropDownMenu = this.cMenuHelp;
			this.tbHelp.ImageIndex = 6;
			this.tbHelp.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbHelp.Text = "帮助";
			this.tbHelp.ToolTipText = "帮助";
			// 
			// cMenuHelp
			// 
			this.cMenuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.cmiHelp,
																					  this.cmiAbout});
			// 
			// cmiHelp
			// 
			this.cmiHelp.Index = 0;
			this.cmiHelp.Text = "帮助(&H)";
			this.cmiHelp.Click += new System.EventHandler(this.cmiHelp_Click);
			// 
			// cmiAbout
			// 
			this.cmiAbout.Index = 1;
			this.cmiAbout.Text = "关于(&A)";
			this.cmiAbout.Click += new System.EventHandler(this.cmiAbout_Click);
			// 
			// tbExit
			// 
			this.tbExit.ImageIndex = 7;
			this.tbExit.Text = "退出";
			this.tbExit.ToolTipText = "退出";
			// 
			// imageListForToolBar
			// 
			this.imageListForToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListForToolBar.ImageSize = new System.Drawing.Size(32, 32);
			this.imageListForToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForToolBar.ImageStream")));
			this.imageListForToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 523);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.pnl,
																						 this.pnlTime});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(792, 22);
			this.statusBar.TabIndex = 2;
			// 
			// pnl
			// 
			this.pnl.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.pnl.Width = 388;
			// 
			// pnlTime
			// 
			this.pnlTime.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.pnlTime.Width = 388;
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(792, 545);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.toolBar);
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu;
			this.Name = "frmMain";
			this.Text = "IT资产管理系统";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.pnl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTime)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[System.STAThread]
		static void Main() 
		{
			// The main form is the message-loop form, and closing it ends the application.
			System.Windows.Forms.Application.Run(new frmMain());
		}

		/// <summary>
		/// 打开程序目录下的数据库，数据库文件不存在时按schema.sql建立。
		/// </summary>
		public static System.Data.OleDb.OleDbConnection getConnection()
		{
			// BaseDirectory is the program's folder rather than the working directory, so the
			// database is found wherever the program is started from.
			string dir=System.AppDomain.CurrentDomain.BaseDirectory;
			// Whether the file exists is recorded before Open, so the schema step further down
			// knows if the file was present before this call.
			bool isNew=!System.IO.File.Exists(System.IO.Path.Combine(dir,"IT.db"));
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+System.IO.Path.Combine(dir,"IT.db"));
			// The connection is returned still open and the caller owns it; FillDataGrid closes it
			// through a using block, and other callers have to close it themselves.
			conn.Open();
			// The whole text of schema.sql is sent as a single command, and only when the database
			// file was absent at the check above.
			if(isNew)
				new System.Data.OleDb.OleDbCommand(System.IO.File.ReadAllText(System.IO.Path.Combine(dir,"schema.sql")),conn).ExecuteNonQuery();
			return conn;
		}

		/// <summary>
		/// 把查询结果装入名为dataName的表，绑定到dataGrid并在标题上显示记录数。
		/// </summary>
		public static System.Data.DataSet FillDataGrid(string strSql,string dataName,System.Windows.Forms.DataGrid dataGrid)
		{
			System.Data.DataSet ds=new System.Data.DataSet();
			using(System.Data.OleDb.OleDbConnection conn=getConnection())
				new System.Data.OleDb.OleDbDataAdapter(new System.Data.OleDb.OleDbCommand(strSql,conn)).Fill(ds,dataName);
			// The grid is bound to the named table rather than to the DataSet, so it shows the
			// rows straight away without a table link to click. A dataName that differs from the
			// one passed to Fill would make the table lookup return null.
			dataGrid.DataSource=ds.Tables[dataName];
			// The caption reports the loaded row count. For example, a query returning 3 rows sets
			// it to 共有3条记录.
			dataGrid.CaptionText="共有"+ds.Tables[dataName].Rows.Count+"条记录";
			// The DataSet is returned so the caller can reach the bound table again, for example
			// to read the selected row.
			return ds;
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			// The login dialog is modal and owned by the main form. Load runs before the main
			// window first appears, so the dialog blocks until it is closed.
			frmLogin login = new frmLogin();
			login.ShowDialog(this);
		}

			#region 该区域为子窗口封闭，母窗口变量重初始化
			//该区域为子窗口封闭，母窗口变量重初始化
			private void miExit_Click(object sender, System.EventArgs e)
			{
				// This is the form passed to Application.Run, so closing it also closes its MDI
				// children and ends the message loop.
				this.Close();
			}

			/// <summary>
			/// The connection field starts as null, so it is closed only when something has
			/// assigned it.
			/// </summary>
			private void MainForm_Closed(object sender, System.EventArgs e)
			{
				if (oleConnection1 != null)
					oleConnection1.Close();
			}
			#endregion

			#region 该区域用于共同工具栏实现
			//该区域用于共同工具栏实现
			private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
			{
				// The case numbers are positions in toolBar.Buttons, so they follow the order of
				// the AddRange call in InitializeComponent. Inserting, removing or reordering a
				// button shifts every later case. Positions 3 and 6 are separators and fall
				// through to default. Clicking the body of a drop-down button runs the same
				// handler as its first menu entry; for example, position 0 opens the asset screen
				// on its entry tab.
				switch(toolBar.Buttons.IndexOf(e.Button))
				{
					case 0:
						miAssetA_Click(sender,e);
						break;
					case 1:
						miSoftwareA_Click(sender,e);
						break;
					case 2:
						miServiceA_Click(sender,e);
						break;
					// Positions 4 and 5 are plain buttons with no drop-down menu, so this switch
					// is their only action; they open the asset and service reports.
					case 4:
						miAssetReport_Click(sender,e);
						break;
					case 5:
						miServiceReport_Click(sender,e);
						break;
					// Position 7 is the system drop-down button. Its body opens user management,
					// the first item of cMenuSystem.
					case 7:
						miEuser_Click(sender,e);
						break;
					// The help button's body opens the modal help window, the same as the first
					// entry of its drop-down.
					case 8:
						miHelp_Click(sender,e);
						break;
					// The exit button at the last position goes through the same handler as the
					// File menu's exit item and closes the main form.
					case 9:
						miExit_Click(sender,e);
						break;
					default:
						break;
				}
			}
			private void miAbout_Click(object sender, System.EventArgs e)
			{
				// The about window is modeless. Each click opens another instance.
				frmAbout fm=new frmAbout();
				// Show is called without MdiParent or owner, so the about window sits outside the
				// MDI area and can stay open while other screens are used.
				fm.Show();
			}
			#endregion

		#region 该区域用于资产处理与菜单栏、资产右键菜单实现
		//该区域用于资产处理与菜单栏实现
		private void miAssetA_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			// Every screen opener first closes only the active MDI child and then creates a fresh
			// child form. Other open children, if any, stay open.
			frmAsset frmasset = new frmAsset();
			// MdiParent is set before Show, so the child opens inside the parent's client area
			// instead of as a separate top-level window.
			frmasset.MdiParent = this;
			// Tab 0 is the entry page. The operation handler below selects tab 1 on the same form
			// type instead.
			frmasset.tcAsset.SelectedIndex =0;
			frmasset.Show();
		}

		private void miAssetC_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			frmAsset frmasset = new frmAsset();
			frmasset.MdiParent = this;
			// Tab 1 is the operation page of the asset form; only the chosen tab differs from the
			// entry handler above.
			frmasset.tcAsset.SelectedIndex = 1;
			frmasset.Show();
		}

		/// <summary>
		/// This opens the same tab as miAssetC_Click.
		/// </summary>
		private void miAssetF_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			frmAsset frmasset = new frmAsset();
			frmasset.MdiParent = this;
			frmasset.tcAsset.SelectedIndex = 1;
			frmasset.Show();
		}
		#endregion

		#region 该区域用于软件处理与菜单栏、软件右键菜单实现
		//该区域用于软件处理与菜单栏实现

		private void miSoftwareA_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			// The software screen uses the same pattern as the asset screen: close the active
			// child, create a new form, choose tab 0 for entry.
			frmsoftware frmsoft = new frmsoftware();
			frmsoft.MdiParent = this;
			frmsoft.tcSoftware.SelectedIndex = 0;
			frmsoft.Show();
		}

		private void miSoftwareC_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			frmsoftware frmsoft = new frmsoftware();
			// Tab 1 is the operation page of the software form.
			frmsoft.MdiParent = this;
			frmsoft.tcSoftware.SelectedIndex = 1;
			frmsoft.Show();
		}
		/// <summary>
		/// This opens the same tab as miSoftwareC_Click.
		/// </summary>
		private void miSoftwareF_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			frmsoftware frmsoft = new frmsoftware();
			frmsoft.MdiParent = this;
			frmsoft.tcSoftware.SelectedIndex = 1;
			frmsoft.Show();
		}
		#endregion

		#region 该区域用于服务记录处理与菜单栏、服务右键菜单实现
		//该区域用于服务处理与菜单栏实现
		private void miServiceA_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			// The service screen also starts on tab 0, the entry page.
			frmService frmserv = new frmService();
			frmserv.MdiParent = this;
			frmserv.tcService.SelectedIndex =0;
			frmserv.Show();
		}

		private void miServiceC_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			frmService frmserv = new frmService();
			frmserv.MdiParent = this;
			// Tab 1 is the operation page of the service form.
			frmserv.tcService.SelectedIndex = 1;
			frmserv.Show();
		}

		private void miServiceF_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			frmService frmserv = new frmService();
			frmserv.MdiParent = this;
			// This selects tab index 2, so tcService must have at least three pages.
			frmserv.tcService.SelectedIndex = 2;
			frmserv.Show();
		}
		#endregion

		#region 该区域用于系统维护处理与菜单栏、系统维护右键菜单实现
		//该区域用于系统维护与菜单栏实现
		//用户管理
		private void miEuser_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			// The user, department and log handlers all create frmSystem and differ only in the
			// selected tab (0, 1 or 2) and the heading text.
			frmSystem frmsys = new frmSystem();
			frmsys.MdiParent = this;
			frmsys.tcSystem.SelectedIndex = 0;
			// The heading is set before Show, so the form opens already labelled for the chosen
			// page. The same label is set again for pages 1 and 2 below.
			frmsys.lblTop.Text = "系统管理--用户管理";
			frmsys.Show();
		}
		//部门管理
		private void miUnit_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			frmSystem frmsys = new frmSystem();
			frmsys.MdiParent = this;
			frmsys.tcSystem.SelectedIndex = 1;
			frmsys.lblTop.Text = "系统管理--部门管理";
			frmsys.Show();
		}
		//查看日志
		private void miLog_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			frmSystem frmsys = new frmSystem();
			frmsys.MdiParent = this;
			frmsys.tcSystem.SelectedIndex = 2;
			frmsys.lblTop.Text = "系统管理--查看日志";
			frmsys.Show();
		}


		//====================================================
		//右键菜单项实现
		//====================================================
		private void cmiAssetA_Click(object sender, System.EventArgs e)
		{
			// The context-menu handlers pass sender and e through unchanged. The menu handlers
			// they call never read these arguments, so the same code runs whether the command
			// comes from the menu bar or from a toolbar drop-down.
			miAssetA_Click(sender,e);
		}

		private void cmiAssetC_Click(object sender, System.EventArgs e)
		{
			miAssetC_Click(sender,e);
		}

		private void cmiAssetF_Click(object sender, System.EventArgs e)
		{
			miAssetF_Click(sender,e);
		}

		private void cmiSoftwareA_Click(object sender, System.EventArgs e)
		{
			miSoftwareA_Click(sender,e);
		}

		private void cmiSoftwareC_Click(object sender, System.EventArgs e)
		{
			miSoftwareC_Click(sender,e);
		}

		private void cmiSoftwareF_Click(object sender, System.EventArgs e)
		{
			miSoftwareF_Click(sender,e);
		}

		private void cmiServiceA_Click(object sender, System.EventArgs e)
		{
			miServiceA_Click(sender,e);
		}

		private void cmiServiceC_Click(object sender, System.EventArgs e)
		{
			miServiceC_Click(sender,e);
		}

		private void cmiServiceF_Click(object sender, System.EventArgs e)
		{
			miServiceF_Click(sender,e);
		}
		/// <summary>
		/// The system drop-down items map one to one onto the user, department and log handlers, in
		/// the same order as cMenuSystem.
		/// </summary>
		private void cmiEUser_Click(object sender, System.EventArgs e)
		{
			miEuser_Click(sender,e);
		}

		private void cmiUnit_Click(object sender, System.EventArgs e)
		{
			miUnit_Click(sender,e);
		}

		private void cmiLog_Click(object sender, System.EventArgs e)
		{
			miLog_Click(sender,e);
		}
		private void cmiAbout_Click(object sender, System.EventArgs e)
		{
			miAbout_Click(sender,e);
		}

		#endregion

		#region 该区域用于报表处理与菜单栏实现
		//该区域用于报表体统与菜单栏实现
		private void miServiceReport_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			// Report forms get no tab selection; the child is simply opened in place of the active
			// one.
			frmServiceReport frmservRept = new frmServiceReport();
			frmservRept.MdiParent = this;
			frmservRept.Show();
		}
	
		private void miAssetReport_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			// Like the service report, the asset report is reached from both the Report menu and
			// toolbar position 4.
			frmAssetReport frmasset = new frmAssetReport();
			frmasset.MdiParent = this;
			frmasset.Show();
		}

		#endregion

		#region 该区域用于家庭理财菜单实现
		private void miItem_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			// The home finance screens come from the WealthMIS namespaces but follow the same
			// replace-the-active-child pattern.
			WealthMIS.family.Item frmItem = new WealthMIS.family.Item();
			frmItem.MdiParent = this;
			frmItem.Show();
		}

		private void miFix_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			// The fixed-deposit form is hosted as an MDI child in the same way as the
			// daily-entries form above.
			WealthMIS.bank.Fix frmFix = new WealthMIS.bank.Fix();
			frmFix.MdiParent = this;
			frmFix.Show();
		}

		private void miReport_Click(object sender, System.EventArgs e)
		{
			//关闭已打开的子窗体
			if (this.ActiveMdiChild != null)
				this.ActiveMdiChild.Close();
			// The finance report form, too, replaces whatever child is active.
			WealthMIS.analyse.Report frmReport = new WealthMIS.analyse.Report();
			frmReport.MdiParent = this;
			frmReport.Show();
		}
		#endregion

		#region 该区域用于帮助菜单处理
		//该区域用于帮助菜单处理
		private void miHelp_Click(object sender, System.EventArgs e)
		{
			// The help window is modal and owned by the main form, unlike the about window.
			frmHelp fmHelp=new frmHelp();
			// ShowDialog blocks until the help window is closed, so the Dispose call after it runs
			// only once the user is done with the window.
			fmHelp.ShowDialog(this);
			// A form shown with ShowDialog is hidden, not disposed, when it closes, so it has to
			// be disposed explicitly here.
			fmHelp.Dispose();
		}

		private void cmiHelp_Click(object sender, System.EventArgs e)
		{
			// The help drop-down item forwards to the same modal help handler as the Help menu.
			miHelp_Click(sender, e);
		}
		#endregion
}
}
