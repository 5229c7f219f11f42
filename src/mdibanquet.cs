/*
 * Serves as the main MDI window of the banquet application: on load it opens the shared connection
 * through global, sets the sub-module to "B" and shows frmstart inside itself. Each menu item and
 * toolbar button either creates a new form, as a non-modal MDI child or as a modal dialog, or
 * forwards to a method on global.objmain. The report and reprint items reuse frmDocReprint and
 * frmSalesReport and choose what each shows by setting its rpflag letter before ShowDialog. The
 * connection is closed by the exit handlers and again when the form closes. A separate rebuild
 * path drives a progress bar from a flag shared with a worker thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
namespace Banquet
{
	public partial class mdibanquet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editMenu;
		private System.Windows.Forms.ToolStripMenuItem viewMenu;
		private System.Windows.Forms.ToolStripMenuItem toolsMenu;
		private System.Windows.Forms.ToolStripMenuItem windowsMenu;
		private System.Windows.Forms.ToolStripMenuItem helpMenu;
		private System.Windows.Forms.ToolStripButton newToolStripButton;
		private System.Windows.Forms.ToolStripButton openToolStripButton;
		private System.Windows.Forms.ToolStripButton saveToolStripButton;
		private System.Windows.Forms.ToolStripButton printToolStripButton;
		private System.Windows.Forms.ToolStripButton printPreviewToolStripButton;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// The Window menu. InitializeComponent makes it the MdiWindowListItem, so WinForms fills
		/// it with the open MDI children at run time.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem toolwindow;
		private System.Windows.Forms.ToolStripMenuItem venueMasterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem functionMasterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem accessoriesOpenItemMasterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem guestMasterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem companyMasterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem banquetMenuMasterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem enquaryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bookingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem billingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem receiptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reservationChartToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem calculatorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem microsoftWordToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem microsoftExcelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolconfigsetting;
		private System.Windows.Forms.ToolStripMenuItem miscelleneousMasterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem taxMasterToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem geographyMasterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reprintToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem functionProspectusToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem functionBookingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem functionBillingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem receiptToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem saleReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collectionReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem taxCollectionReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bookingReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem functionProspectusReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settlementDaybookMasterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem guestReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem assesoriesOpenItemSaleReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem billPendingReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem billCancelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem functionprospectuschart;
		private System.Windows.Forms.ToolStripMenuItem tooltaxtemplatemaster;
	/// <summary>
	/// Handshake between updatethread on a worker thread and the Progressthread loop on the UI
	/// thread. While it is false the loop keeps polling, and true ends the loop.
	/// </summary>
	public bool threadresponse=false;
	/// <summary>
	/// Holds designer components such as toolTip that need disposing, and Dispose releases it.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	public mdibanquet()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Adds WS_EX_COMPOSITED to the window style. Windows then paints this window and its
		/// children bottom-to-top with double buffering, which cuts flicker when many MDI children
		/// redraw.
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams 
		{
			get
			{
				System.Windows.Forms.CreateParams cp = base.CreateParams; cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
				return cp;			}
		}
		
		/// <summary>
		/// Order matters here: the shared connection opens and the sub-module is set to "B" before
		/// frmstart, the first MDI child, is created and shown.
		/// </summary>
		private void mdibanquet_Load(object sender, System.EventArgs e)
		{
			 global.ConnectionOpen();
			global.objmain.Set_SubModule("B");     
			frmstart frm=new frmstart();
			frm.MdiParent=this;
			frm.Show();
		}
	
	/// <summary>
	/// Starts the calculator and blocks the UI until its message loop is idle. A failure to start,
	/// or an exception from WaitForInputIdle, is shown as a message instead of escaping the
	/// handler.
	/// </summary>
	private void calculatorToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		try
		{
		System.Diagnostics.Process calc = System.Diagnostics.Process.Start("calc.exe");
		calc.WaitForInputIdle();
		}
		catch(Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Starts the program by executable name only, leaving Windows to find it. Any failure, such as
	/// the program not being installed, is reported in a message box, and the Excel handler below
	/// works the same way.
	/// </summary>
	private void microsoftWordToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		try
		{
		System.Diagnostics.ProcessStartInfo info=new System.Diagnostics.ProcessStartInfo();
		info.FileName="WINWORD.EXE";
		System.Diagnostics.Process.Start(info);
		}
		catch(Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private void microsoftExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		try
		{
		System.Diagnostics.ProcessStartInfo info=new System.Diagnostics.ProcessStartInfo();
		info.FileName="EXCEL.EXE";
		System.Diagnostics.Process.Start(info);
		}
		catch(Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Master forms open with ShowDialog, so they are modal, sit outside the MDI area and block
	/// this window until closed. A new form object is built on every click.
	/// </summary>
	private void venueMasterToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmVenueMaster frm=new frmVenueMaster();
		frm.ShowDialog();
	}

	private void functionMasterToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmfunctionmaster frm=new frmfunctionmaster();
		frm.ShowDialog();
	}
	/// <summary>
	/// Runs on the calling thread and polls threadresponse every 200 ms, stepping the progress bar
	/// each time, so a worker that takes about one second gives about five steps. It returns only
	/// after the flag turns true, then removes the bar.
	/// </summary>
	private void Progressthread()
	{
		while( threadresponse==false)
		{
			System.Threading.Thread.Sleep(200);
				global.objmain.incProgressBar();
		}
		global.objmain.CancelProgressBar();
	}


	/// <summary>
	/// Shows a progress bar of 100 and clears threadresponse before starting the worker, so the
	/// loop below waits for it. It then runs Progressthread on the UI thread, which blocks input
	/// until the worker sets the flag. The DoEvents calls let pending window messages through
	/// before and after that blocking loop.
	/// </summary>
	private void toolrebuilddatabase_Click(object sender, System.EventArgs e)
	{
		try
		{
		Application.DoEvents();
		Application.DoEvents();    
		global.objmain.showProgressBar(100);
		threadresponse=false;
		System.Threading.Thread thr=new System.Threading.Thread(new System.Threading.ThreadStart( updatethread));
		thr.Priority=System.Threading.ThreadPriority.Highest;
		thr.Start();			
		Progressthread();
		threadresponse=true;
		Application.DoEvents();  
		MessageBox.Show("Process Completed","Rebuild Database");
		}
		catch(Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// The rebuild worker. It ends the progress loop by setting threadresponse.
	/// </summary>
	private void updatethread()
	{
		threadresponse=true;
	}

	private void accessoriesOpenItemMasterToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmassessries frm=new frmassessries();
		frm.ShowDialog();
		
	}

	/// <summary>
	/// Transaction forms open as MDI children with Show, so several can be open at once inside this
	/// window. Each click creates a new instance, even if one is already open.
	/// </summary>
	private void enquaryToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmenquary frm=new frmenquary();
		frm.MdiParent=this;
		frm.Show();
	}

	private void bookingToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmBooking frm=new frmBooking();
		frm.MdiParent=this;
		frm.Show();
	}

	private void billingToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmBilling frm=new frmBilling();
		frm.MdiParent=this;
		frm.Show();

	}

	/// <summary>
	/// Hands the configuration screen whatever Get_MdiBNQ returns as its target.
	/// </summary>
	private void toolconfigsetting_Click(object sender, System.EventArgs e)
	{
		global.objmain.ShowConfig(global.objmain.Get_MdiBNQ());
	}

	private void guestMasterToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmGuestMaster frm=new frmGuestMaster();
		frm.ShowDialog();
	}

	private void companyMasterToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmCompanyMaster frm=new frmCompanyMaster();
		frm.MdiParent=this;
		frm.Show();
	}

	private void taxMasterToolStripMenuItem_Click(object sender, System.EventArgs e)
	{

	}

	/// <summary>
	/// Empty. Clicking this item only opens its submenu of tax, tax template, geography and payment
	/// mode masters.
	/// </summary>
	private void miscelleneousMasterToolStripMenuItem_Click(object sender, System.EventArgs e)
	{

	}

	/// <summary>
	/// The tax, geography, settlement and tax-template screens are opened by global.objmain rather
	/// than constructed here.
	/// </summary>
	private void taxMasterToolStripMenuItem1_Click(object sender, System.EventArgs e)
	{
		global.objmain.ShowTaxCodeMaster();
	}

	private void geographyMasterToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		global.objmain.showGeography();
	}

	private void banquetMenuMasterToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmMenuType frm=new frmMenuType();
		frm.ShowDialog();

	}

	private void reservationChartToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmReservationChart frm=new frmReservationChart();
		frm.MdiParent=this;
		frm.Show();

	}

	private void receiptToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmReceipt frm=new frmReceipt();
		frm.MdiParent=this;
		frm.Show();
	
	}

	private void billSettlementToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmBillSettlement frm=new frmBillSettlement();
		frm.MdiParent=this;
		frm.Show();
	}

	private void functionProspectusChartToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmfpchart frm=new frmfpchart();
		frm.MdiParent=this;
		frm.Show();

	}

	/// <summary>
	/// Closes the shared connection, then finds this window by its Name "mdibanquet" in
	/// Application.OpenForms and closes it. If the form is renamed in the designer, the lookup
	/// returns null and Close throws. Closing raises FormClosed, whose handler calls
	/// ConnectionClose a second time.
	/// </summary>
	private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		global.ConnectionClose();
		mdibanquet mainForm=(mdibanquet)Application.OpenForms["mdibanquet"];
		mainForm.Close();

	}

	private void settlementDaybookMasterToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		global.objmain.showSettlementMaster();
	}

	/// <summary>
	/// frmDocReprint serves every item of the Reprint submenu, and rpflag is set before ShowDialog.
	/// The four items differ only in the letter: "E" prospectus, "O" booking, "B" bill and "R"
	/// receipt.
	/// </summary>
	private void functionProspectusToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmDocReprint frm=new Banquet.Report.frmDocReprint();
		frm.rpflag="E";
		frm.ShowDialog();
	}

	private void functionBookingToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmDocReprint frm=new Banquet.Report.frmDocReprint();
		frm.rpflag="O";
		frm.ShowDialog();
	}

	private void functionBillingToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Banquet.Report.frmDocReprint frm=new Banquet.Report.frmDocReprint();
			frm.rpflag="B";
			frm.ShowDialog();
		}

	private void receiptToolStripMenuItem1_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmDocReprint frm=new Banquet.Report.frmDocReprint();
		frm.rpflag="R";
		frm.ShowDialog();
	}

	/// <summary>
	/// The five report items share frmSalesReport and differ only in rpflag: "S" sale, "C" receipt,
	/// "T" tax collection, "B" booking and "E" function prospectus. Each form reads its own
	/// letters, so "B" here is set by Booking Report, not by Bill Print.
	/// </summary>
	private void saleReportToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmSalesReport frm= new Banquet.Report.frmSalesReport();
		frm.rpflag="S";
		frm.ShowDialog();
	}

	private void collectionReportToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmSalesReport frm= new Banquet.Report.frmSalesReport();
		frm.rpflag="C";
		frm.ShowDialog();
	}

	private void taxCollectionReportToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmSalesReport frm= new Banquet.Report.frmSalesReport();
		frm.rpflag="T";
		frm.ShowDialog();
	}

	private void bookingReportToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmSalesReport frm= new Banquet.Report.frmSalesReport();
		frm.rpflag="B";
		frm.ShowDialog();
	}

	private void functionProspectusReportToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmSalesReport frm= new Banquet.Report.frmSalesReport();
		frm.rpflag="E";
		frm.ShowDialog();
	}

	private void guestReportToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmCustomerReport frm=new Banquet.Report.frmCustomerReport();
		frm.ShowDialog();
	}

	/// <summary>
	/// Runs however the window closes, including the title-bar button, so the connection is closed
	/// even when the exit handlers are bypassed.
	/// </summary>
	private void mdibanquet_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
	{
		global.ConnectionClose();
	}

	/// <summary>
	/// The toolbar button wired here is captioned Exit, and it repeats exitToolStripMenuItem_Click
	/// step for step.
	/// </summary>
	private void newToolStripButton_Click(object sender, System.EventArgs e)
	{
		global.ConnectionClose();
		mdibanquet mainForm=(mdibanquet)Application.OpenForms["mdibanquet"];
		mainForm.Close();

	}

	/// <summary>
	/// Toolbar shortcuts: these buttons are captioned Enquiry, Booking, Billing and Advance
	/// Receipt. They open the same MDI child forms as the matching Transaction menu items.
	/// </summary>
	private void openToolStripButton_Click(object sender, System.EventArgs e)
	{
		frmenquary frm=new frmenquary();
		frm.MdiParent=this;
		frm.Show();
	}

	private void saveToolStripButton_Click(object sender, System.EventArgs e)
	{
		frmBooking frm=new frmBooking();
		frm.MdiParent=this;
		frm.Show();
	}

	private void printToolStripButton_Click(object sender, System.EventArgs e)
	{
		frmBilling frm=new frmBilling();
		frm.MdiParent=this;
		frm.Show();
	}

	private void printPreviewToolStripButton_Click(object sender, System.EventArgs e)
	{
		frmReceipt frm=new frmReceipt();
		frm.MdiParent=this;
		frm.Show();
	}

	/// <summary>
	/// Opens frmBillSettlement as an MDI child, the same way billCancelToolStripMenuItem_Click does
	/// for the Bill Cancel menu item.
	/// </summary>
	private void helpToolStripButton_Click(object sender, System.EventArgs e)
	{
		frmBillSettlement frm=new frmBillSettlement();
		frm.MdiParent=this;
		frm.Show();
	}

	private void billCancelToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		frmBillSettlement frm=new frmBillSettlement();
		frm.MdiParent=this;
		frm.Show();
	}
   private void billPendingReportToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmPendingBillReport frm=new Banquet.Report.frmPendingBillReport();
		frm.ShowDialog();
	}

	private void assesoriesOpenItemSaleReportToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		Banquet.Report.frmvenueaccessories frm=new Banquet.Report.frmvenueaccessories();
		frm.ShowDialog();
	}


		/// <summary>
		/// Its body matches functionProspectusChartToolStripMenuItem_Click. This is the handler
		/// that the View menu's Function Prospectus Chart item is wired to.
		/// </summary>
		private void functionprospectuschart_Click(object sender, System.EventArgs e)
		{
			frmfpchart frm=new frmfpchart();
			frm.MdiParent=this;
			frm.Show();
		}

		private void tooltaxtemplatemaster_Click(object sender, System.EventArgs e)
		{
			global.objmain.ShowTaxStructureMaster("E");
		}

		/// <summary>
		/// Standard dispose pattern: the components container is released only on an explicit
		/// Dispose, not during finalization, and the base form then frees its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the menus and toolbar and wires each Click to its handler. Field names do not
		/// match captions: fileMenu shows Admin, editMenu Master, viewMenu Transaction, toolsMenu
		/// View, windowsMenu Report, helpMenu Tools, and newToolStripButton Exit. The form is an
		/// MDI container that starts maximized. Its Name must stay "mdibanquet" for the OpenForms
		/// lookups in the exit handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdibanquet));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolconfigsetting = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.venueMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.functionMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.accessoriesOpenItemMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.banquetMenuMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.guestMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.companyMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.miscelleneousMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.taxMasterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tooltaxtemplatemaster = new System.Windows.Forms.ToolStripMenuItem();
			this.geographyMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settlementDaybookMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.enquaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bookingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.billingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.receiptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.billCancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.functionprospectuschart = new System.Windows.Forms.ToolStripMenuItem();
			this.reservationChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.reprintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.functionProspectusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.functionBookingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.functionBillingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.receiptToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.saleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collectionReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.billPendingReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.taxCollectionReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bookingReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.functionProspectusReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.guestReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.assesoriesOpenItemSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.calculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.microsoftWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.microsoftExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolwindow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.BackColor = System.Drawing.Color.White;
			this.menuStrip.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.viewMenu,
            this.toolsMenu,
            this.windowsMenu,
            this.helpMenu,
            this.toolwindow});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.MdiWindowListItem = this.toolwindow;
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(916, 25);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "MenuStrip";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolconfigsetting,
            this.exitToolStripMenuItem});
			this.fileMenu.ForeColor = System.Drawing.Color.Blue;
			this.fileMenu.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(57, 21);
			this.fileMenu.Text = "&Admin";
			// 
			// toolconfigsetting
			// 
			this.toolconfigsetting.Name = "toolconfigsetting";
			this.toolconfigsetting.Size = new System.Drawing.Size(116, 22);
			this.toolconfigsetting.Text = "Setting";
			this.toolconfigsetting.Click += new System.EventHandler(this.toolconfigsetting_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editMenu
			// 
			this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.venueMasterToolStripMenuItem,
            this.functionMasterToolStripMenuItem,
            this.accessoriesOpenItemMasterToolStripMenuItem,
            this.banquetMenuMasterToolStripMenuItem,
            this.guestMasterToolStripMenuItem,
            this.companyMasterToolStripMenuItem,
            this.miscelleneousMasterToolStripMenuItem});
			this.editMenu.ForeColor = System.Drawing.Color.Blue;
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new System.Drawing.Size(61, 21);
			this.editMenu.Text = "&Master";
			// 
			// venueMasterToolStripMenuItem
			// 
			this.venueMasterToolStripMenuItem.Name = "venueMasterToolStripMenuItem";
			this.venueMasterToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.venueMasterToolStripMenuItem.Text = "Venue Master";
			this.venueMasterToolStripMenuItem.Click += new System.EventHandler(this.venueMasterToolStripMenuItem_Click);
			// 
			// functionMasterToolStripMenuItem
			// 
			this.functionMasterToolStripMenuItem.Name = "functionMasterToolStripMenuItem";
			this.functionMasterToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.functionMasterToolStripMenuItem.Text = "Function Master";
			this.functionMasterToolStripMenuItem.Click += new System.EventHandler(this.functionMasterToolStripMenuItem_Click);
			// 
			// accessoriesOpenItemMasterToolStripMenuItem
			// 
			this.accessoriesOpenItemMasterToolStripMenuItem.Name = "accessoriesOpenItemMasterToolStripMenuItem";
			this.accessoriesOpenItemMasterToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.accessoriesOpenItemMasterToolStripMenuItem.Text = "Accessories/Item Master";
			this.accessoriesOpenItemMasterToolStripMenuItem.Click += new System.EventHandler(this.accessoriesOpenItemMasterToolStripMenuItem_Click);
			// 
			// banquetMenuMasterToolStripMenuItem
			// 
			this.banquetMenuMasterToolStripMenuItem.Name = "banquetMenuMasterToolStripMenuItem";
			this.banquetMenuMasterToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.banquetMenuMasterToolStripMenuItem.Text = "Banquet Menu Master";
			this.banquetMenuMasterToolStripMenuItem.Click += new System.EventHandler(this.banquetMenuMasterToolStripMenuItem_Click);
			// 
			// guestMasterToolStripMenuItem
			// 
			this.guestMasterToolStripMenuItem.Name = "guestMasterToolStripMenuItem";
			this.guestMasterToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.guestMasterToolStripMenuItem.Text = "Guest Master";
			this.guestMasterToolStripMenuItem.Click += new System.EventHandler(this.guestMasterToolStripMenuItem_Click);
			// 
			// companyMasterToolStripMenuItem
			// 
			this.companyMasterToolStripMenuItem.Name = "companyMasterToolStripMenuItem";
			this.companyMasterToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.companyMasterToolStripMenuItem.Text = "Company Master";
			this.companyMasterToolStripMenuItem.Click += new System.EventHandler(this.companyMasterToolStripMenuItem_Click);
			// 
			// miscelleneousMasterToolStripMenuItem
			// 
			this.miscelleneousMasterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.taxMasterToolStripMenuItem1,
            this.tooltaxtemplatemaster,
            this.geographyMasterToolStripMenuItem,
            this.settlementDaybookMasterToolStripMenuItem});
			this.miscelleneousMasterToolStripMenuItem.Name = "miscelleneousMasterToolStripMenuItem";
			this.miscelleneousMasterToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.miscelleneousMasterToolStripMenuItem.Text = "Miscelleneous Master";
			this.miscelleneousMasterToolStripMenuItem.Click += new System.EventHandler(this.miscelleneousMasterToolStripMenuItem_Click);
			// 
			// taxMasterToolStripMenuItem1
			// 
			this.taxMasterToolStripMenuItem1.Name = "taxMasterToolStripMenuItem1";
			this.taxMasterToolStripMenuItem1.Size = new System.Drawing.Size(209, 22);
			this.taxMasterToolStripMenuItem1.Text = "Tax Master";
			this.taxMasterToolStripMenuItem1.Click += new System.EventHandler(this.taxMasterToolStripMenuItem1_Click);
			// 
			// tooltaxtemplatemaster
			// 
			this.tooltaxtemplatemaster.Name = "tooltaxtemplatemaster";
			this.tooltaxtemplatemaster.Size = new System.Drawing.Size(209, 22);
			this.tooltaxtemplatemaster.Text = "Tax Template Master";
			this.tooltaxtemplatemaster.Click += new System.EventHandler(this.tooltaxtemplatemaster_Click);
			// 
			// geographyMasterToolStripMenuItem
			// 
			this.geographyMasterToolStripMenuItem.Name = "geographyMasterToolStripMenuItem";
			this.geographyMasterToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.geographyMasterToolStripMenuItem.Text = "Geography Master";
			this.geographyMasterToolStripMenuItem.Click += new System.EventHandler(this.geographyMasterToolStripMenuItem_Click);
			// 
			// settlementDaybookMasterToolStripMenuItem
			// 
			this.settlementDaybookMasterToolStripMenuItem.Name = "settlementDaybookMasterToolStripMenuItem";
			this.settlementDaybookMasterToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.settlementDaybookMasterToolStripMenuItem.Text = "Payment Mode Master";
			this.settlementDaybookMasterToolStripMenuItem.Click += new System.EventHandler(this.settlementDaybookMasterToolStripMenuItem_Click);
			// 
			// viewMenu
			// 
			this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enquaryToolStripMenuItem,
            this.bookingToolStripMenuItem,
            this.billingToolStripMenuItem,
            this.receiptToolStripMenuItem,
            this.billCancelToolStripMenuItem});
			this.viewMenu.ForeColor = System.Drawing.Color.Blue;
			this.viewMenu.Name = "viewMenu";
			this.viewMenu.Size = new System.Drawing.Size(86, 21);
			this.viewMenu.Text = "&Transaction";
			// 
			// enquaryToolStripMenuItem
			// 
			this.enquaryToolStripMenuItem.Name = "enquaryToolStripMenuItem";
			this.enquaryToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.enquaryToolStripMenuItem.Text = "Function Prospectus";
			this.enquaryToolStripMenuItem.Click += new System.EventHandler(this.enquaryToolStripMenuItem_Click);
			// 
			// bookingToolStripMenuItem
			// 
			this.bookingToolStripMenuItem.Name = "bookingToolStripMenuItem";
			this.bookingToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.bookingToolStripMenuItem.Text = "Event Booking";
			this.bookingToolStripMenuItem.Click += new System.EventHandler(this.bookingToolStripMenuItem_Click);
			// 
			// billingToolStripMenuItem
			// 
			this.billingToolStripMenuItem.Name = "billingToolStripMenuItem";
			this.billingToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.billingToolStripMenuItem.Text = "Event Billing";
			this.billingToolStripMenuItem.Click += new System.EventHandler(this.billingToolStripMenuItem_Click);
			// 
			// receiptToolStripMenuItem
			// 
			this.receiptToolStripMenuItem.Name = "receiptToolStripMenuItem";
			this.receiptToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.receiptToolStripMenuItem.Text = "Receipt";
			this.receiptToolStripMenuItem.Click += new System.EventHandler(this.receiptToolStripMenuItem_Click);
			// 
			// billCancelToolStripMenuItem
			// 
			this.billCancelToolStripMenuItem.Name = "billCancelToolStripMenuItem";
			this.billCancelToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.billCancelToolStripMenuItem.Text = "Bill Cancel";
			this.billCancelToolStripMenuItem.Click += new System.EventHandler(this.billCancelToolStripMenuItem_Click);
			// 
			// toolsMenu
			// 
			this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.functionprospectuschart,
            this.reservationChartToolStripMenuItem});
			this.toolsMenu.ForeColor = System.Drawing.Color.Blue;
			this.toolsMenu.Name = "toolsMenu";
			this.toolsMenu.Size = new System.Drawing.Size(47, 21);
			this.toolsMenu.Text = "&View";
			// 
			// functionprospectuschart
			// 
			this.functionprospectuschart.Name = "functionprospectuschart";
			this.functionprospectuschart.Size = new System.Drawing.Size(227, 22);
			this.functionprospectuschart.Text = "Function Prospectus Chart";
			this.functionprospectuschart.Click += new System.EventHandler(this.functionprospectuschart_Click);
			// 
			// reservationChartToolStripMenuItem
			// 
			this.reservationChartToolStripMenuItem.Name = "reservationChartToolStripMenuItem";
			this.reservationChartToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this.reservationChartToolStripMenuItem.Text = "Reservation Chart";
			this.reservationChartToolStripMenuItem.Click += new System.EventHandler(this.reservationChartToolStripMenuItem_Click);
			// 
			// windowsMenu
			// 
			this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reprintToolStripMenuItem,
            this.saleReportToolStripMenuItem,
            this.collectionReportToolStripMenuItem,
            this.billPendingReportToolStripMenuItem,
            this.taxCollectionReportToolStripMenuItem,
            this.bookingReportToolStripMenuItem,
            this.functionProspectusReportToolStripMenuItem,
            this.guestReportToolStripMenuItem,
            this.assesoriesOpenItemSaleReportToolStripMenuItem});
			this.windowsMenu.ForeColor = System.Drawing.Color.Blue;
			this.windowsMenu.Name = "windowsMenu";
			this.windowsMenu.Size = new System.Drawing.Size(60, 21);
			this.windowsMenu.Text = "&Report";
			// 
			// reprintToolStripMenuItem
			// 
			this.reprintToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.functionProspectusToolStripMenuItem,
            this.functionBookingToolStripMenuItem,
            this.functionBillingToolStripMenuItem,
            this.receiptToolStripMenuItem1});
			this.reprintToolStripMenuItem.Name = "reprintToolStripMenuItem";
			this.reprintToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.reprintToolStripMenuItem.Text = "Reprint";
			// 
			// functionProspectusToolStripMenuItem
			// 
			this.functionProspectusToolStripMenuItem.Name = "functionProspectusToolStripMenuItem";
			this.functionProspectusToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
			this.functionProspectusToolStripMenuItem.Text = "Function Prospectus Print ";
			this.functionProspectusToolStripMenuItem.Click += new System.EventHandler(this.functionProspectusToolStripMenuItem_Click);
			// 
			// functionBookingToolStripMenuItem
			// 
			this.functionBookingToolStripMenuItem.Name = "functionBookingToolStripMenuItem";
			this.functionBookingToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
			this.functionBookingToolStripMenuItem.Text = "Booking Print";
			this.functionBookingToolStripMenuItem.Click += new System.EventHandler(this.functionBookingToolStripMenuItem_Click);
			// 
			// functionBillingToolStripMenuItem
			// 
			this.functionBillingToolStripMenuItem.Name = "functionBillingToolStripMenuItem";
			this.functionBillingToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
			this.functionBillingToolStripMenuItem.Text = "Bill Print";
			this.functionBillingToolStripMenuItem.Click += new System.EventHandler(this.functionBillingToolStripMenuItem_Click);
			// 
			// receiptToolStripMenuItem1
			// 
			this.receiptToolStripMenuItem1.Name = "receiptToolStripMenuItem1";
			this.receiptToolStripMenuItem1.Size = new System.Drawing.Size(226, 22);
			this.receiptToolStripMenuItem1.Text = "Receipt Print";
			this.receiptToolStripMenuItem1.Click += new System.EventHandler(this.receiptToolStripMenuItem1_Click);
			// 
			// saleReportToolStripMenuItem
			// 
			this.saleReportToolStripMenuItem.Name = "saleReportToolStripMenuItem";
			this.saleReportToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.saleReportToolStripMenuItem.Text = "Sale Report";
			this.saleReportToolStripMenuItem.Click += new System.EventHandler(this.saleReportToolStripMenuItem_Click);
			// 
			// collectionReportToolStripMenuItem
			// 
			this.collectionReportToolStripMenuItem.Name = "collectionReportToolStripMenuItem";
			this.collectionReportToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.collectionReportToolStripMenuItem.Text = "Receipt Report";
			this.collectionReportToolStripMenuItem.Click += new System.EventHandler(this.collectionReportToolStripMenuItem_Click);
			// 
			// billPendingReportToolStripMenuItem
			// 
			this.billPendingReportToolStripMenuItem.Name = "billPendingReportToolStripMenuItem";
			this.billPendingReportToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.billPendingReportToolStripMenuItem.Text = "Pending Bill Report";
			this.billPendingReportToolStripMenuItem.Click += new System.EventHandler(this.billPendingReportToolStripMenuItem_Click);
			// 
			// taxCollectionReportToolStripMenuItem
			// 
			this.taxCollectionReportToolStripMenuItem.Name = "taxCollectionReportToolStripMenuItem";
			this.taxCollectionReportToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.taxCollectionReportToolStripMenuItem.Text = "Tax Collection Report";
			this.taxCollectionReportToolStripMenuItem.Click += new System.EventHandler(this.taxCollectionReportToolStripMenuItem_Click);
			// 
			// bookingReportToolStripMenuItem
			// 
			this.bookingReportToolStripMenuItem.Name = "bookingReportToolStripMenuItem";
			this.bookingReportToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.bookingReportToolStripMenuItem.Text = "Booking Report";
			this.bookingReportToolStripMenuItem.Click += new System.EventHandler(this.bookingReportToolStripMenuItem_Click);
			// 
			// functionProspectusReportToolStripMenuItem
			// 
			this.functionProspectusReportToolStripMenuItem.Name = "functionProspectusReportToolStripMenuItem";
			this.functionProspectusReportToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.functionProspectusReportToolStripMenuItem.Text = "Function Prospectus Report";
			this.functionProspectusReportToolStripMenuItem.Click += new System.EventHandler(this.functionProspectusReportToolStripMenuItem_Click);
			// 
			// guestReportToolStripMenuItem
			// 
			this.guestReportToolStripMenuItem.Name = "guestReportToolStripMenuItem";
			this.guestReportToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.guestReportToolStripMenuItem.Text = "Guest Report";
			this.guestReportToolStripMenuItem.Click += new System.EventHandler(this.guestReportToolStripMenuItem_Click);
			// 
			// assesoriesOpenItemSaleReportToolStripMenuItem
			// 
			this.assesoriesOpenItemSaleReportToolStripMenuItem.Name = "assesoriesOpenItemSaleReportToolStripMenuItem";
			this.assesoriesOpenItemSaleReportToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.assesoriesOpenItemSaleReportToolStripMenuItem.Text = "Venue/Assesories/Item Sale Report";
			this.assesoriesOpenItemSaleReportToolStripMenuItem.Click += new System.EventHandler(this.assesoriesOpenItemSaleReportToolStripMenuItem_Click);
			// 
			// helpMenu
			// 
			this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculatorToolStripMenuItem,
            this.microsoftWordToolStripMenuItem,
            this.microsoftExcelToolStripMenuItem});
			this.helpMenu.ForeColor = System.Drawing.Color.Blue;
			this.helpMenu.Name = "helpMenu";
			this.helpMenu.Size = new System.Drawing.Size(51, 21);
			this.helpMenu.Text = "T&ools";
			// 
			// calculatorToolStripMenuItem
			// 
			this.calculatorToolStripMenuItem.Name = "calculatorToolStripMenuItem";
			this.calculatorToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.calculatorToolStripMenuItem.Text = "Calculator";
			this.calculatorToolStripMenuItem.Click += new System.EventHandler(this.calculatorToolStripMenuItem_Click);
			// 
			// microsoftWordToolStripMenuItem
			// 
			this.microsoftWordToolStripMenuItem.Name = "microsoftWordToolStripMenuItem";
			this.microsoftWordToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.microsoftWordToolStripMenuItem.Text = "Microsoft Word";
			this.microsoftWordToolStripMenuItem.Click += new System.EventHandler(this.microsoftWordToolStripMenuItem_Click);
			// 
			// microsoftExcelToolStripMenuItem
			// 
			this.microsoftExcelToolStripMenuItem.Name = "microsoftExcelToolStripMenuItem";
			this.microsoftExcelToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.microsoftExcelToolStripMenuItem.Text = "Microsoft Excel";
			this.microsoftExcelToolStripMenuItem.Click += new System.EventHandler(this.microsoftExcelToolStripMenuItem_Click);
			// 
			// toolwindow
			// 
			this.toolwindow.ForeColor = System.Drawing.Color.Blue;
			this.toolwindow.Name = "toolwindow";
			this.toolwindow.Size = new System.Drawing.Size(67, 21);
			this.toolwindow.Text = "Window";
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator1,
            this.printToolStripButton,
            this.printPreviewToolStripButton,
            this.toolStripSeparator2});
			this.toolStrip.Location = new System.Drawing.Point(0, 25);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(916, 25);
			this.toolStrip.TabIndex = 1;
			this.toolStrip.Text = "ToolStrip";
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
			this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.newToolStripButton.Text = "Exit";
			this.newToolStripButton.ToolTipText = "Exit";
			this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
			this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
			this.openToolStripButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.openToolStripButton.Text = "Enquiry";
			this.openToolStripButton.ToolTipText = "Enquiry";
			this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
			this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
			this.saveToolStripButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.saveToolStripButton.Text = "Booking";
			this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// printToolStripButton
			// 
			this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
			this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
			this.printToolStripButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
			this.printToolStripButton.Name = "printToolStripButton";
			this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.printToolStripButton.Text = "Billing";
			this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
			// 
			// printPreviewToolStripButton
			// 
			this.printPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printPreviewToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewToolStripButton.Image")));
			this.printPreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
			this.printPreviewToolStripButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
			this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
			this.printPreviewToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.printPreviewToolStripButton.Text = "Advance Receipt";
			this.printPreviewToolStripButton.Click += new System.EventHandler(this.printPreviewToolStripButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 431);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(916, 22);
			this.statusStrip.TabIndex = 2;
			this.statusStrip.Text = "StatusStrip";
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new System.Drawing.Size(39, 17);
			this.toolStripStatusLabel.Text = "Status";
			// 
			// mdibanquet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.ClientSize = new System.Drawing.Size(916, 453);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.ForeColor = System.Drawing.Color.Black;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "mdibanquet";
			this.Text = "Event Management System";
			this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.mdibanquet_FormClosed);
			this.Load += new System.EventHandler(this.mdibanquet_Load);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
