/*
 * Lists the spooler's printers in a dialog and reports which one the user chose. Load fills
 * PrinterInfoList from EnumPrintersW and adds each device name to the combo box in the same order,
 * so a combo index is also a list index. OK records the selected index, sets IsShowForm and
 * closes. Cancel, or any other way of closing, leaves IsShowForm false and PrinterInfoIndex at -1.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ColorToneMatchingAssistant.DllMarshal;
using ColorToneMatchingAssistant.Properties;

namespace ColorToneMatchingAssistant
{
	/// <summary>
	/// SelectPrinterForm
	/// </summary>
	public class SelectPrinterForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// True only when the form was closed with OK; Program then opens the main window.
		/// </summary>
		public bool IsShowForm { get; private set; }

		/// <summary>
		/// Index of the chosen printer in PrinterInfoList
		/// </summary>
		public int PrinterInfoIndex { get; private set; }

		/// <summary>
		/// Installed printers, in the order of the printer ComboBox
		/// </summary>
		public List<PRINTER_INFO> PrinterInfoList { get; private set; }

		#region UI Control

		/// <summary>
		/// Printer ComboBox
		/// </summary>
		private System.Windows.Forms.ComboBox PrinterComboBox;

		/// <summary>
		/// OK Button
		/// </summary>
		private System.Windows.Forms.Button OKButton;

		/// <summary>
		/// Cancel Button
		/// </summary>
		private System.Windows.Forms.Button CancelSelectButton;

		#endregion UI Control

		#region Constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SelectPrinterForm()
		{
			InitializeComponent();

			// These defaults stand when the dialog is cancelled or closed without OK.
			this.IsShowForm = false;
			this.PrinterInfoIndex = -1;
			this.PrinterInfoList = new List<PRINTER_INFO>();
		}
		#endregion Constructor

		#region EventHandler
		/// <summary>
		/// SelectPrinterFormLoad
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void SelectPrinterForm_Load(object sender, EventArgs e)
		{
			//文言セット
			this.Text = Resources.STR_0_00_00;
			this.OKButton.Text = Resources.STR_0_10_00;
			this.CancelSelectButton.Text = Resources.STR_0_20_00;

			//プリンター一覧取得
			this.UpdatePrinterInfoList();
			foreach (PRINTER_INFO info in this.PrinterInfoList)
			{
				this.PrinterComboBox.Items.Add(info.devName);
			}
			// With no printers nothing is selected, and OK would then report index -1.
			if (this.PrinterComboBox.Items.Count > 0)
			{
				this.PrinterComboBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// OKButtonClick
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void OKButton_Click(object sender, EventArgs e)
		{
			this.IsShowForm = true;
			// This is a valid PrinterInfoList index because the combo box was filled from that
			// list in order.
			this.PrinterInfoIndex = this.PrinterComboBox.SelectedIndex;
			Close();
		}

		/// <summary>
		/// CancelSelectButtonClick
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void CancelSelectButton_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion EventHandler

		/// <summary>
		/// Fills PrinterInfoList with the local printers and connections of the print spooler.
		/// </summary>
		private void UpdatePrinterInfoList()
		{
			int flags = NativeMethods.PRINTER_ENUM_LOCAL | NativeMethods.PRINTER_ENUM_CONNECTIONS;
			int needed;
			int returned;

			// The first call asks only for the size of the buffer.
			NativeMethods.EnumPrintersW(flags, null, 2, IntPtr.Zero, 0, out needed, out returned);

			// needed is the byte count for all level-2 records plus the strings they point to,
			// which the spooler packs into the same buffer.
			IntPtr buffer = Marshal.AllocHGlobal(needed);
			try
			{
				// If this call fails, the list stays empty.
				if (NativeMethods.EnumPrintersW(flags, null, 2, buffer, needed, out needed, out returned))
				{
					int infoSize = Marshal.SizeOf(typeof(NativeMethods.PRINTER_INFO_2));
					// The records lie back to back at the start of the buffer, so record i begins
					// i * infoSize bytes in.
					for (int i = 0; i < returned; i++)
					{
						// PtrToStructure copies each string into a managed string, so the values
						// outlive the buffer that is freed below.
						NativeMethods.PRINTER_INFO_2 info2 = (NativeMethods.PRINTER_INFO_2)Marshal.PtrToStructure(
							new IntPtr(buffer.ToInt64() + i * infoSize), typeof(NativeMethods.PRINTER_INFO_2));

						PRINTER_INFO info = new PRINTER_INFO();
						info.devName = info2.pPrinterName;
						info.portName = info2.pPortName;
						info.modelName = info2.pDriverName;
						this.PrinterInfoList.Add(info);
					}
				}
			}
			finally
			{
				// Freeing in finally releases the unmanaged block even if reading a record throws.
				Marshal.FreeHGlobal(buffer);
			}
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// AcceptButton and CancelButton make Enter click OK and Esc click Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.PrinterComboBox = new System.Windows.Forms.ComboBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelSelectButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// PrinterComboBox
			//
			this.PrinterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PrinterComboBox.FormattingEnabled = true;
			this.PrinterComboBox.Location = new System.Drawing.Point(15, 16);
			this.PrinterComboBox.Name = "PrinterComboBox";
			this.PrinterComboBox.Size = new System.Drawing.Size(450, 20);
			this.PrinterComboBox.TabIndex = 0;
			//
			// OKButton
			//
			this.OKButton.AutoSize = true;
			this.OKButton.Location = new System.Drawing.Point(15, 56);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(100, 30);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			//
			// CancelSelectButton
			//
			this.CancelSelectButton.AutoSize = true;
			this.CancelSelectButton.Location = new System.Drawing.Point(15, 96);
			this.CancelSelectButton.Name = "CancelSelectButton";
			this.CancelSelectButton.Size = new System.Drawing.Size(100, 30);
			this.CancelSelectButton.TabIndex = 2;
			this.CancelSelectButton.Text = "Cancel";
			this.CancelSelectButton.UseVisualStyleBackColor = true;
			this.CancelSelectButton.Click += new System.EventHandler(this.CancelSelectButton_Click);
			//
			// SelectPrinterForm
			//
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelSelectButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(480, 140);
			this.Controls.Add(this.CancelSelectButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.PrinterComboBox);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectPrinterForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select printer";
			this.Load += new System.EventHandler(this.SelectPrinterForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
