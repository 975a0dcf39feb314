/*
 * Lists the locally attached printers held by the shared printer registry and lets the user add,
 * rename, identify or rescan them. The constructor applies the configured colours over the
 * designer's defaults, and the Load handler sets localized captions and then builds the list. Each
 * list entry's Name holds the printer name, which the rename and identify handlers later use as
 * their lookup key. Every action that changes printers rescans the registry and rebuilds the list.
 */
using System;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using QuaroTro.Properties;

namespace QuaroTro
{
	public partial class FormPrinters : Form
	{
		/// <summary>
		/// Shared singleton that supplies every localized caption and prompt.
		/// </summary>
		private readonly StringHandlerST _myStringHandler;
		/// <summary>
		/// Shared printer registry; its Printers collection is rebuilt by ScanForPrinters and read
		/// again by UpdatePrinterList.
		/// </summary>
		private TorlafenPrinters _torlafenPrinters;

		#region c'tor
		public FormPrinters()
		{
			InitializeComponent();
			_myStringHandler = StringHandlerST.Instance;
			_torlafenPrinters = TorlafenPrinters.Instance;
			UpdateBackgroundColor();
		}

		/// <summary>
		/// Overrides the colours set in InitializeComponent, so it has to run after it.
		/// </summary>
		private void UpdateBackgroundColor()
		{
			panelEx3.Style.BackColor1.Color = Settings1.Default.OEMBackgroundColor;
			panelEx3.Style.BackColor2.Color = Settings1.Default.OEMBackgroundColor;

			panelEx2.Style.BorderColor.Color = Settings1.Default.OEMBackgroundColor;
			panelEx2.Style.BackColor1.Color = Settings1.Default.OEMDataPanelTop;
			panelEx2.Style.BackColor2.Color = Settings1.Default.OEMDataPanelBottom;
			buttonXClose.TextColor = Settings1.Default.OEMStatusText;
			labelXTitle.ForeColor = Settings1.Default.OEMStatusText;
		}

		private void panelExClose_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion

		private void FormPrinters_Load(object sender, EventArgs e)
		{
			this.Text = "Printers";
			labelXTitle.Text = _myStringHandler.GetString("ConnectedPrinters");
			buttonXAddPrinter.Text = _myStringHandler.GetString("AddPrinter");
			buttonXChangePrinterName.Text = _myStringHandler.GetString("RenamePrinter");
			buttonXIDPrinter.Text = _myStringHandler.GetString("IdentifyPrinter");
			this.UpdatePrinterList();
		}

		/// <summary>
		/// Network printers are skipped, so only local printers appear. GetStatus(3, p) decides
		/// whether " (Not Connected)" is appended, and slide printers get an extra media-type line
		/// in the item's markup text.
		/// </summary>
		private void UpdatePrinterList()
		{
			// Clearing first means repeated calls replace the list instead of appending
			// duplicates.
			this.itemPanel1.Items.Clear();
			itemPanel1.RecalcLayout();
			ButtonItem btnItem;
			string slide;

			foreach (TorlafenPrinter p in _torlafenPrinters.Printers)
			{
				if (!p.IsNetworkPrinter())
				{
					btnItem = new ButtonItem();
					// Name is the key that the rename and identify handlers read back from the
					// selected item.
					btnItem.Name = p.PrinterName;
					btnItem.AutoCheckOnClick = true;
					slide = "";
					bool connected = p.GetStatus(3, p);
					if (p is SlidePrinter)
					{
						slide = "<br/>Slide Type: " + p.MediaType;
					}
					if (connected)
					{
						btnItem.Text = "<b>" + p.PrinterName + "</b><br/>USB Serial: " + p.USBSerial + slide;
					}
					else
					{
						btnItem.Text = "<b>" + p.PrinterName + " (Not Connected)</b><br/>USB Serial: " + p.USBSerial + slide;
					}
					btnItem.ButtonStyle = eButtonStyle.ImageAndText;
					this.itemPanel1.Items.Add(btnItem);
				}
			}

			itemPanel1.Refresh();
			itemPanel1.RecalcLayout();
		}

		private void buttonXClose_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// The two message boxes are modal, so the unplug prompt must be closed before the plug-in
		/// prompt appears and the scan starts.
		/// </summary>
		private void buttonXAddPrinter_Click(object sender, EventArgs e)
		{
			MessageBoxEx.Show(_myStringHandler.GetString("UnplugPrinter"));
			MessageBoxEx.Show(_myStringHandler.GetString("PluginPrinter"));
			_torlafenPrinters.ScanForPrinters();
			foreach (TorlafenPrinter p in _torlafenPrinters.Printers)
			{
				// Every local printer that reports connected receives the same stored serial
				// setting.
				if (!p.IsNetworkPrinter() && p.GetStatus(3, p))
				{
					p.SetUSBSerial((byte)Settings1.Default.LastPrinterAddedUSBSerial);
				}
			}
			// Blocks the UI thread for two seconds before the list is rebuilt.
			Thread.Sleep(2000);
			UpdatePrinterList();
		}

		/// <summary>
		/// Renames through WMI, changing only the first printer whose DeviceID equals the name
		/// exactly. If no printer matches, nothing happens.
		/// </summary>
		private static void RenamePrinter(string sPrinterName, string newName)
		{
			//Define Query to reterive printer
			var query = new SelectQuery("SELECT * FROM Win32_Printer");
			//ManagementObjectSearcher executes query  
			using (var searcher = new ManagementObjectSearcher(query))
			{
				//loop through printers 
				foreach (ManagementObject p in searcher.Get())
				{
					if (sPrinterName == p["DeviceID"].ToString())
					{
						p.InvokeMethod("RenamePrinter", new object[] { newName });
						break;
					}
				}
			}
		}

		private void buttonXChangePrinterName_Click(object sender, EventArgs e)
		{
			if (itemPanel1.SelectedItems.Count > 0)
			{
				var btn = itemPanel1.SelectedItems[0] as ButtonItem;
				var nameDialog = new MessageTextBox(_myStringHandler.GetString("NameofPrinter"), true, true);
				if (nameDialog.ShowDialog() == DialogResult.OK)
				{
					this.Cursor = Cursors.WaitCursor;
					RenamePrinter(btn.Name, nameDialog.SText);
				}
			}
			// The rescan and rebuild run even when nothing was selected or the dialog was
			// cancelled.
			_torlafenPrinters.ScanForPrinters();
			this.UpdatePrinterList();
			this.Cursor = Cursors.Default;
		}

		private void buttonXIDPrinter_Click(object sender, EventArgs e)
		{
			if (itemPanel1.SelectedItems.Count > 0)
			{
				var btn = itemPanel1.SelectedItems[0] as ButtonItem;
				// GetPrinter can return null for a name that is no longer registered, so the reset
				// is skipped in that case.
				TorlafenPrinter p = _torlafenPrinters.GetPrinter(btn.Name);
				if (p != null)
				{
					p.SendReset();
				}
			}
		}

		/// <summary>
		/// Keeps rename and identify enabled only while an item is selected.
		/// </summary>
		private void itemPanel1_ItemClick(object sender, EventArgs e)
		{
			if (itemPanel1.SelectedItems.Count > 0)
			{
				buttonXChangePrinterName.Enabled = true;
				buttonXIDPrinter.Enabled = true;
			}
			else
			{
				buttonXChangePrinterName.Enabled = false;
				buttonXIDPrinter.Enabled = false;
			}
		}

		private void buttonXRefreshPrinters_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			_torlafenPrinters.ScanForPrinters();
			UpdatePrinterList();
			this.Cursor = Cursors.Default;
		}
	}
}
