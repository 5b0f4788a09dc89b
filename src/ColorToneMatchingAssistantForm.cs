/*
 * Builds a window where the user picks a base RGB colour, a step range and a patch grid size, sees
 * the resulting patch layout, and prints it. On load it sets control texts, reads the label size,
 * media type and print quality from the printer through EPDMControl, and then pushes the shared
 * UIDataControl values into the controls. The value handlers write back into that singleton and
 * redraw from CellControl's cell grid. Printing runs a PrintControl job on a thread-pool task and
 * shares the job reference with Dispose through a static mutex, so closing the form can cancel a
 * running job. Unexpected exceptions show a system error and end the process.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading.Tasks;
using ColorToneMatchingAssistant.Properties;
using System.Threading;

namespace ColorToneMatchingAssistant
{
	/// <summary>
	/// ColorToneMatchingAssistantForm
	/// </summary>
	public class ColorToneMatchingAssistantForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts true and is cleared when the printer connection or any handler fails. It decides
		/// whether EPDMClose talks to the printer and whether the label size controls stay locked.
		/// </summary>
		private bool _isEPDMOpen = true;
		/// <summary>
		/// Passed to each PrintControl. It is false for the first four model constants and true for
		/// every other model.
		/// </summary>
		private bool _is180Rotate = true;

		/// <summary>
		/// Driver name, used both to open the printer connection and as the PrintDocument's printer
		/// name.
		/// </summary>
		private string _devName;
		private string _portName;
		private string _modelName;

		/// <summary>
		/// Document for the current print. It is created on each Print click and disposed when the
		/// job task ends.
		/// </summary>
		private PrintDocument _pd;
		/// <summary>
		/// Current print job. It is non-null only between its creation and the end of
		/// PrintTaskFunc, and it is read and written only while printControlmutex is held.
		/// </summary>
		private PrintControl _print = null;

		private const string STR_PRINTERMODELNAME_SANJO = "TM-C75";
		private const string STR_PRINTERMODELNAME_TAKATSU = "CW-C6";
		private const string STR_PRINTERMODELNAME_TAGAWA2 = "CW-C40";
		private const string STR_PRINTERMODELNAME_TAGAWA2D = "CW-D38";
		private const string STR_PRINTERMODELNAME_SANJO2 = "CW-C80";

		/// <summary>
		/// Guards _print between the print task's thread and Dispose on the UI thread.
		/// </summary>
		public static Mutex printControlmutex = new Mutex();

		/// <summary>
		/// Smallest label size, in millimetres, that allows printing at all; it is compared with
		/// LabelWidthMili and LabelHeightMili.
		/// </summary>
		private const double DRAW_1PATCH_MINSIZE_WIDTH = 25.4;
		private const double DRAW_1PATCH_MINSIZE_HEIGHT = 25.4;

		/// <summary>
		/// Recommended label size in millimetres for the larger grid, chosen when StepCount is 2 (a
		/// 5 x 5 grid, since 2 * 2 + 1 = 5).
		/// </summary>
		private const double DRAW_5x5PATCH_MINSIZE_WIDTH = 100.0;
		private const double DRAW_5x5PATCH_MINSIZE_HEIGHT = 81.0;
		/// <summary>
		/// Recommended label size for every other step count; a smaller label only asks the user to
		/// confirm.
		/// </summary>
		private const double DRAW_3x3PATCH_MINSIZE_WIDTH = 68.0;
		private const double DRAW_3x3PATCH_MINSIZE_HEIGHT = 55.0;

		#region UI Control

		/// <summary> 

		/// 必要なデザイナ変数です。

		/// </summary>

		private System.ComponentModel.IContainer components;

		/// <summary>

		/// Patch information GroupBox
		/// </summary>

		private System.Windows.Forms.GroupBox PatchInformationGroupBox;

		/// <summary>

		/// Patch counts ComboBox
		/// </summary>
		private System.Windows.Forms.ComboBox PatchCountComboBox;

		/// <summary>

		/// Patch counts Label
		/// </summary>
		private System.Windows.Forms.Label PatchCountLabel;

		/// <summary>

		/// Step range Label
		/// </summary>
		private System.Windows.Forms.Label StepRangeLabel;

		/// <summary>

		/// Step range NumericUpDown
		/// </summary>
		private System.Windows.Forms.NumericUpDown StepRangeNumericUpDown;

		/// <summary>

		/// R NumericUpDown
		/// </summary>
		private System.Windows.Forms.NumericUpDown RNumericUpDown;

		/// <summary>

		/// R Label
		/// </summary>
		private System.Windows.Forms.Label RLabel;

		/// <summary>

		/// B NumericUpDown
		/// </summary>
		private System.Windows.Forms.NumericUpDown BNumericUpDown;

		/// <summary>

		/// B Label
		/// </summary>
		private System.Windows.Forms.Label BLabel;

		/// <summary>

		/// G NumericUpDown
		/// </summary>
		private System.Windows.Forms.NumericUpDown GNumericUpDown;

		/// <summary>

		/// G Label
		/// </summary>
		private System.Windows.Forms.Label GLabel;

		/// <summary>

		/// Preview information GroupBox
		/// </summary>
		private System.Windows.Forms.GroupBox PreviewInformationGroupBox;

		/// <summary>

		/// Label Count TextBox
		/// </summary>
		private System.Windows.Forms.TextBox LabelCountTextBox;

		/// <summary>

		/// Label count Label
		/// </summary>
		private System.Windows.Forms.Label LabelCountLabel;

		/// <summary>

		/// Patch counts TextBox
		/// </summary>
		private System.Windows.Forms.TextBox PatchCountTextBox;

		/// <summary>

		/// Total patch count Label
		/// </summary>
		private System.Windows.Forms.Label TotalPatchCountLabel;

		/// <summary>

		/// Print Button
		/// </summary>
		private System.Windows.Forms.Button PrintButton;

		/// <summary>

		/// Exit Button
		/// </summary>
		private System.Windows.Forms.Button ExitButton;

		/// <summary>

		/// Label width Label
		/// </summary>
		private System.Windows.Forms.Label LabelWidthLabel;

		/// <summary>

		/// Media type Label
		/// </summary>
		private System.Windows.Forms.Label MediaTypeLabel;

		/// <summary>

		/// Media type TextBox
		/// </summary>
		private System.Windows.Forms.TextBox MediaTypeTextBox;

		/// <summary>

		/// Label width unit Label
		/// </summary>
		private System.Windows.Forms.Label LabelWidthUnitLabel;

		/// <summary>

		/// Printer information GroupBox
		/// </summary>
		private System.Windows.Forms.GroupBox PrinterInformationGroupBox;

		/// <summary>

		/// Preview PictureBox
		/// </summary>
		private System.Windows.Forms.PictureBox PreviewPictureBox;

		/// <summary>

		/// B PictureBox
		/// </summary>
		private System.Windows.Forms.PictureBox BPictureBox;

		/// <summary>

		/// G PictureBox
		/// </summary>
		private System.Windows.Forms.PictureBox GPictureBox;

		/// <summary>

		/// R PictureBox
		/// </summary>
		private System.Windows.Forms.PictureBox RPictureBox;

		/// <summary>

		/// RGB PictureBox
		/// </summary>
		private System.Windows.Forms.PictureBox RGBPictureBox;

		/// <summary>

		/// Label Height Unit Label
		/// </summary>
		private System.Windows.Forms.Label LabelHeightUnitLabel;

		/// <summary>

		/// Label height label
		/// </summary>
		private System.Windows.Forms.Label LabelHeightLabel;

		/// <summary>

		/// Print quality TextBox
		/// </summary>
		private System.Windows.Forms.TextBox PrintQualityTextBox;

		/// <summary>

		/// Print qualitylabel
		/// </summary>
		private System.Windows.Forms.Label PrintQualityLabel;

		/// <summary>

		/// Height NumericUpDown
		/// </summary>
		private System.Windows.Forms.NumericUpDown LabelHeightNumericUpDown;

		/// <summary>

		/// Width NumericUpDown
		/// </summary>
		private System.Windows.Forms.NumericUpDown LabelWidthNumericUpDown;

		#endregion UI Control

		#region Constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="devName">DriverName</param>
		/// <param name="portName">PortName</param>
		public ColorToneMatchingAssistantForm(string devName, string portName, string modelName)
		{
			// Controls must exist before they are removed or drawn on below.
			InitializeComponent();

			// This model gets no print quality, so its quality row is taken out of the printer
			// group; UpdateMediaSetting4 matches this by storing null quality for it.
			if (modelName.Contains(STR_PRINTERMODELNAME_SANJO2))
			{
			    PrinterInformationGroupBox.Controls.Remove(PrintQualityTextBox);
			    PrinterInformationGroupBox.Controls.Remove(PrintQualityLabel);
			}

			// Contains is a substring test, so any model string that includes one of these names
			// matches. modelName must not be null here.
			if (modelName.Contains(STR_PRINTERMODELNAME_SANJO) ||
				modelName.Contains(STR_PRINTERMODELNAME_TAKATSU) ||
				modelName.Contains(STR_PRINTERMODELNAME_TAGAWA2)||
				modelName.Contains(STR_PRINTERMODELNAME_TAGAWA2D))
			{
				_is180Rotate = false;
			}
			else
			{
				_is180Rotate = true;
			}

			this._devName = devName;
			this._portName = portName;
			this._modelName = modelName;

			// DrawPreview draws into this bitmap through Graphics.FromImage, so the image has to
			// exist before the first preview. Its size is the box size of 140 x 450.
			PreviewPictureBox.Image = new Bitmap(PreviewPictureBox.Size.Width, PreviewPictureBox.Size.Height);
		}
		#endregion Constructor

		#region EventHandler
		/// <summary>
		/// ColorToneMatchingAssistantFormLoad
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void ColorToneMatchingAssistantForm_Load(object sender, EventArgs e)
		{
			// SetUIControl must run first: it sets the numeric ranges and reads the printer, and
			// UpdateUIData then fills the controls with values that have to fall inside those
			// ranges.
			try
			{
				SetUIControl();
				UpdateUIData();
			}
			catch (Exception ex)
			{
				// Cleared before ExceptionClose so that EPDMClose skips closing the printer and
				// the process simply exits.
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		/// <summary>
		/// StepCountComboBoxSelectedIndexChanged
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void StepCountComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				UIDataControl uiDataControl = UIDataControl.GetInstance();
				// The combo item index maps straight onto STEPCOUNTARRAY, because
				// UpdateStepCountComboBoxItem added one item per entry in the same order. Patch
				// and label counts are then read back from UIDataControl, which derives them from
				// the new step count.
				uiDataControl.StepCount = Constants.STEPCOUNTARRAY[PatchCountComboBox.SelectedIndex];

				PatchCountTextBox.Text = uiDataControl.PatchCount.ToString();
				LabelCountTextBox.Text = uiDataControl.LabelCount.ToString();

				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		/// <summary>
		/// RNumericUpDownValueChanged
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void RNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Changing a colour channel repaints the single-colour swatch and the whole grid
				// preview, since every patch colour derives from the base colour.
				UIDataControl.GetInstance().RValue = (int)RNumericUpDown.Value;

				DrawPatchPreview();
				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		/// <summary>
		/// GNumericUpDownValueChanged
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void GNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				UIDataControl.GetInstance().GValue = (int)GNumericUpDown.Value;

				DrawPatchPreview();
				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		/// <summary>
		/// BNumericUpDownValueChanged
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void BNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				UIDataControl.GetInstance().BValue = (int)BNumericUpDown.Value;

				DrawPatchPreview();
				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		/// <summary>
		/// StepRangeNumericUpDownValueChanged
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void StepRangeNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Only the grid preview depends on the step range; the swatch shows the base
				// colour alone, so it is not redrawn.
				UIDataControl.GetInstance().StepRange = (int)StepRangeNumericUpDown.Value;

				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		private void LabelWidthNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				UIDataControl uiDataControl = UIDataControl.GetInstance();
				// Label size changes the label count, so that count is refreshed before the
				// redraw.
				uiDataControl.LabelWidth = (double)LabelWidthNumericUpDown.Value;

				LabelCountTextBox.Text = uiDataControl.LabelCount.ToString();

				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		private void LabelHeightNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				UIDataControl uiDataControl = UIDataControl.GetInstance();
				uiDataControl.LabelHeight = (double)LabelHeightNumericUpDown.Value;

				LabelCountTextBox.Text = uiDataControl.LabelCount.ToString();

				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		#region LostFocus

		/// <summary>
		/// RNumericUpDownLostFocus
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void RNumericUpDown_LostFocus(object sender, EventArgs e)
		{
			// Runs on Leave. Reading Value takes in text the user typed but did not commit, and
			// the stored value is written back into the text so the box shows exactly what
			// UIDataControl holds.
			try
			{
				UIDataControl uiDataControl = UIDataControl.GetInstance();
				uiDataControl.RValue = (int)RNumericUpDown.Value;

				RNumericUpDown.Text = uiDataControl.RValue.ToString();

				DrawPatchPreview();
				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		/// <summary>
		/// GNumericUpDownLostFocus
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void GNumericUpDown_LostFocus(object sender, EventArgs e)
		{
			try
			{
				UIDataControl uiDataControl = UIDataControl.GetInstance();
				uiDataControl.GValue = (int)GNumericUpDown.Value;

				GNumericUpDown.Text = uiDataControl.GValue.ToString();

				DrawPatchPreview();
				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		/// <summary>
		/// BNumericUpDownLostFocus
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void BNumericUpDown_LostFocus(object sender, EventArgs e)
		{
			try
			{
				UIDataControl uiDataControl = UIDataControl.GetInstance();
				uiDataControl.BValue = (int)BNumericUpDown.Value;

				BNumericUpDown.Text = uiDataControl.BValue.ToString();

				DrawPatchPreview();
				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		/// <summary>
		/// StepRangeNumericUpDownLostFocus
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void StepRangeNumericUpDown_LostFocus(object sender, EventArgs e)
		{
			try
			{
				UIDataControl uiDataControl = UIDataControl.GetInstance();
				uiDataControl.StepRange = (int)StepRangeNumericUpDown.Value;

				StepRangeNumericUpDown.Text = uiDataControl.StepRange.ToString();

				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		/// <summary>
		/// Same Leave handling as the colour boxes, but also refreshes the label count, which
		/// depends on the label size.
		/// </summary>
		private void LabelWidthNumericUpDown_LostFocus(object sender, EventArgs e)
		{
			try
			{
				UIDataControl uiDataControl = UIDataControl.GetInstance();
				uiDataControl.LabelWidth = (double)LabelWidthNumericUpDown.Value;

				LabelWidthNumericUpDown.Text = uiDataControl.LabelWidth.ToString();

				LabelCountTextBox.Text = uiDataControl.LabelCount.ToString();

				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		private void LabelHeightNumericUpDown_LostFocus(object sender, EventArgs e)
		{
			try
			{
				UIDataControl uiDataControl = UIDataControl.GetInstance();
				uiDataControl.LabelHeight = (double)LabelHeightNumericUpDown.Value;

				LabelHeightNumericUpDown.Text = uiDataControl.LabelHeight.ToString();

				LabelCountTextBox.Text = uiDataControl.LabelCount.ToString();

				DrawPreview();
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}
		#endregion LostFocus

		/// <summary>
		/// PrintButtonClick
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private async void PrintButton_Click(object sender, EventArgs e)
		{
			// Two checks run before printing: a label below the one-patch minimum is refused
			// outright, while a label below the grid's recommended size only asks for confirmation
			// and stops on Cancel.
			UIDataControl uiDataControl = UIDataControl.GetInstance();

			// Example: a 20.0 mm wide label is under 25.4 and is refused. A 70.0 x 60.0 mm label
			// with StepCount 1 clears the 68 x 55 check and prints without a question.
			if (uiDataControl.LabelWidthMili < DRAW_1PATCH_MINSIZE_WIDTH ||
				 uiDataControl.LabelHeightMili < DRAW_1PATCH_MINSIZE_HEIGHT)
			{
				MessageBox.Show(Resources.MSG_0_01_00,
								Resources.MSG_0_00_00,
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				return;
			}

			double wMinSize = 0;
			double hMinSize = 0;
			if (UIDataControl.GetInstance().StepCount == 2)
			{
				wMinSize = DRAW_5x5PATCH_MINSIZE_WIDTH;
				hMinSize = DRAW_5x5PATCH_MINSIZE_HEIGHT;
			}
			else
			{
				wMinSize = DRAW_3x3PATCH_MINSIZE_WIDTH;
				hMinSize = DRAW_3x3PATCH_MINSIZE_HEIGHT;
			}

			if (uiDataControl.LabelWidthMili < wMinSize ||
				uiDataControl.LabelHeightMili < hMinSize)
			{
				DialogResult ret = MessageBox.Show(Resources.MSG_1_01_00,
													Resources.MSG_1_00_00,
													MessageBoxButtons.OKCancel,
													MessageBoxIcon.Question);
				if (DialogResult.Cancel == ret)
				{
					return;
				}
			}

			try
			{
				// The button stays disabled while the job runs on a pool thread, so a second click
				// cannot start another job over the same _pd.
				this._pd = PrintSettings();

				PrintButton.Enabled = false;
				// Awaiting brings control back to the UI thread, so the dispose and re-enable
				// below run there. An exception from PrintTaskFunc is rethrown at this await and
				// handled by the catch.
				await Task.Run(() =>
				{
					PrintTaskFunc();
				});
				this._pd.Dispose();

				PrintButton.Enabled = true;
			}
			catch (Exception ex)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
				ExceptionClose();
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread. The mutex is held only while _print is assigned and
		/// cleared, not during printing, so Dispose can take it and call PrintCancel on the running
		/// job.
		/// </summary>
		private void PrintTaskFunc()
		{
			 printControlmutex.WaitOne();
			 
			// The label count is read at this moment, so the job prints the count current when
			// printing starts.
			this._print = new PrintControl(UIDataControl.GetInstance().LabelCount, this._pd, _is180Rotate);
			
			printControlmutex.ReleaseMutex();

			// Printing runs outside the mutex; holding it here would block Dispose until the job
			// ended.
			this._print.DoPrinting();
			this._print.Finished();
			
			//終了処理時に行われているCloseで待たれます。
			
			printControlmutex.WaitOne();

			this._print = null;
				
			printControlmutex.ReleaseMutex();
		}

		/// <summary>
		/// ExitButtonClick
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void ExitButton_Click(object sender, EventArgs e)
		{
			// Closing the form can lead to Dispose, which cancels a job still in progress.
			Close();
		}
		#endregion EventHandler

		/// <summary>
		/// SetUIControl
		/// </summary>
		private void SetUIControl()
		{
			//文言セット
			this.PatchInformationGroupBox.Text = Resources.STR_1_10_00;
			// Every caption comes from the resource strings, replacing the designer's English
			// defaults.
			this.LabelCountLabel.Text = Resources.STR_1_17_00;
			this.TotalPatchCountLabel.Text = Resources.STR_1_16_00;
			this.BLabel.Text = Resources.STR_1_13_00;
			this.GLabel.Text = Resources.STR_1_12_00;
			this.RLabel.Text = Resources.STR_1_11_00;
			this.StepRangeLabel.Text = Resources.STR_1_15_00;
			this.PatchCountLabel.Text = Resources.STR_1_14_00;
			this.PreviewInformationGroupBox.Text = Resources.STR_1_30_00;
			this.PrintButton.Text = Resources.STR_1_40_00;
			this.ExitButton.Text = Resources.STR_1_50_00;
			this.LabelWidthLabel.Text = Resources.STR_1_21_00;
			this.MediaTypeLabel.Text = Resources.STR_1_24_00;
			this.PrinterInformationGroupBox.Text = Resources.STR_1_20_00;
			this.PrintQualityLabel.Text = Resources.STR_1_25_00;
			this.LabelHeightLabel.Text = Resources.STR_1_22_00;

            this.Text = Resources.STR_1_00_00;

			//単位
			this.UpdateUIUnit();

			//プリンター情報更新
			this.UpdatePrinterInformation();

			//プリンター接続失敗時はLabelサイズを変更できるようにする。
			if (this._isEPDMOpen)
			{
				// With a working connection the label size comes from the printer, so the boxes
				// are locked. After a failure they stay editable and start from the 108.0 x 152.4
				// defaults set in UpdatePrinterInformation.
				this.LabelWidthNumericUpDown.Enabled = false;
				this.LabelHeightNumericUpDown.Enabled = false;
			}
		}

		/// <summary>
		/// UpdateUIUnit
		/// </summary>
		private void UpdateUIUnit()
		{
			UIDataControl uiDataControl = UIDataControl.GetInstance();

			// Limits are set here, before UpdateUIData assigns values, because assigning a
			// NumericUpDown value outside Minimum to Maximum throws.
			this.LabelWidthNumericUpDown.Minimum = (decimal)uiDataControl.LabelWidthMin;
			this.LabelWidthNumericUpDown.Maximum = (decimal)uiDataControl.LabelWidthMax;

			this.LabelHeightNumericUpDown.Minimum = (decimal)uiDataControl.LabelHeightMin;
			this.LabelHeightNumericUpDown.Maximum = (decimal)uiDataControl.LabelHeightMax;

			this.LabelWidthNumericUpDown.Increment = (decimal)uiDataControl.IncrementCount;
			this.LabelHeightNumericUpDown.Increment = (decimal)uiDataControl.IncrementCount;

			this.LabelWidthNumericUpDown.DecimalPlaces = uiDataControl.DecimalPlace;
			this.LabelHeightNumericUpDown.DecimalPlaces = uiDataControl.DecimalPlace;

			this.LabelWidthUnitLabel.Text = uiDataControl.StrUnitLabel;
			this.LabelHeightUnitLabel.Text = uiDataControl.StrUnitLabel;
		}

		/// <summary>
		/// UpdatePrinterInformation
		/// </summary>
		private void UpdatePrinterInformation()
		{
			try
			{
				UIDataControl uiDataControl = UIDataControl.GetInstance();
				// Defaults that remain when the printer reports a layout version other than 1, 3
				// or 4, or when the connection fails.
				uiDataControl.LabelWidthMili = 108.0;
				uiDataControl.LabelHeightMili = 152.4;

				EPDMControl control = EPDMControl.GetInstance();

				//プリンタ接続
				control.OpenW(this._devName, this._portName);

				//メディアセッティング設定がバージョン1ならラベルサイズを追加で取得
				int mediaSettingsVersion = control.GetMediaLayoutVersion();
				// Version 1 needs three separate queries; versions 3 and 4 return size, media type
				// and quality in one struct. Any other version leaves the defaults unchanged.
				if (mediaSettingsVersion == 1)
				{
					UpdateMediaType();
					UpdatePrintQuality();

					UpdateLabelSize();
				}
				else if (mediaSettingsVersion == 3)
				{
					UpdateMediaSetting3();
				}
				else if (mediaSettingsVersion == 4)
				{
					UpdateMediaSetting4();
				}

			}
			catch (EPDMException)
			{
				// Connection failures are reported but not rethrown, so the form still opens with
				// editable default sizes. Clearing the flag also stops the finally block from
				// trying to close the printer.
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EPDI_DLL_NOT_FOUND);
			}
			catch (System.DllNotFoundException)
			{
				this._isEPDMOpen = false;
				MessageString.GetSystemError(MessageString.STATE_EPDI_DLL_NOT_FOUND);
			}
			catch (Exception)
			{
				this._isEPDMOpen = false;
				// Other exceptions go up to the Load handler, which reports them and exits.
				throw;
			}
			finally
			{
				// On success the flag is still true, so the connection opened above is closed
				// again. Nothing stays open while the form is in use.
				this.EPDMClose();
			}
		}

		/// <summary>
		/// UpdateMediaType
		/// </summary>
		private void UpdateMediaType()
		{
			UIDataControl.GetInstance().MediaType = EPDMControl.GetInstance().GetMediaType();
		}

		/// <summary>
		/// UpdatePrintQuality
		/// </summary>
		private void UpdatePrintQuality()
		{
			UIDataControl.GetInstance().PrintQuality = EPDMControl.GetInstance().GetPrintQuality();
		}

		/// <summary>
		/// UpdateLabelSize
		/// </summary>
		private void UpdateLabelSize()
		{
			MEDIA_LAYOUT_SIZE size = EPDMControl.GetInstance().GetMediaLayoutSize();

			// The struct's values are divided by ten to get millimetres; for example, 1080 becomes
			// 108.0.
			UIDataControl.GetInstance().LabelWidthMili = size.LabelWid / 10.0;
			UIDataControl.GetInstance().LabelHeightMili = size.LabelHig / 10.0;
		}

		/// <summary>
		/// UpdateMediaSetting3
		/// </summary>
		private void UpdateMediaSetting3()
		{
			MEDIA_LAYOUT_SIZE_3 size = EPDMControl.GetInstance().GetMediaLayoutSize_3();

			UIDataControl.GetInstance().LabelWidthMili = size.LabelWid / 10.0;
			UIDataControl.GetInstance().LabelHeightMili = size.LabelHig / 10.0;
			UIDataControl.GetInstance().MediaType = size.MediaType;
			UIDataControl.GetInstance().PrintQuality = size.PrintQuality;
		}

		/// <summary>
		/// UpdateMediaSetting4
		/// </summary>
		private void UpdateMediaSetting4()
		{
			MEDIA_LAYOUT_SIZE_4 size = EPDMControl.GetInstance().GetMediaLayoutSize_4();

			UIDataControl.GetInstance().LabelWidthMili = size.LabelWid / 10.0;
			UIDataControl.GetInstance().LabelHeightMili = size.LabelHig / 10.0;
			UIDataControl.GetInstance().MediaType = size.MediaType;

			if (_modelName.Contains(STR_PRINTERMODELNAME_SANJO2))
			{
				// This model gets no quality value; UpdateUIData then writes this null into the
				// quality box, which the constructor has already taken out of the printer group.
				UIDataControl.GetInstance().PrintQuality = null;
			}
			else
			{
				UIDataControl.GetInstance().PrintQuality = size.PrintQuality;
			}
		}

		/// <summary>
		/// UpdateStepCountComboBoxItem
		/// </summary>
		private void UpdateStepCountComboBoxItem()
		{
			for (int i = 0; i < Constants.STEPCOUNTARRAY.Length; ++i)
			{
				// Item text is the grid edge length 2 * step + 1; for example, step 1 gives "3 x
				// 3" and step 2 gives "5 x 5".
				PatchCountComboBox.Items.Add(string.Format("{0} x {0}", Constants.STEPCOUNTARRAY[i] * 2 + 1));
			}

			// Setting SelectedIndex raises SelectedIndexChanged, which stores the step count and
			// redraws the preview during load.
			PatchCountComboBox.SelectedIndex = Array.IndexOf(Constants.STEPCOUNTARRAY, UIDataControl.GetInstance().StepCount);
		}

		/// <summary>
		/// DrawPatchPreview
		/// </summary>
		private void DrawPatchPreview()
		{
			UIDataControl uiDataControl = UIDataControl.GetInstance();
			// Only the swatch shows the raw base colour; the graded colours are drawn by
			// DrawPreview.
			this.RGBPictureBox.BackColor = Color.FromArgb(uiDataControl.RValue, uiDataControl.GValue, uiDataControl.BValue);
		}

		/// <summary>
		/// DrawColorImage
		/// </summary>
		private void DrawColorImage()
		{
			this.RPictureBox.BackColor = Color.Red;
			this.GPictureBox.BackColor = Color.Lime;
			this.BPictureBox.BackColor = Color.Blue;
		}

		/// <summary>
		/// DrawPreview
		/// </summary>
		private void DrawPreview()
		{
			// Redraws the whole preview bitmap from scratch: it clears it to white, then draws one
			// 20 x 14 rectangle per patch cell with 2-pixel gaps.
			Graphics graphics = Graphics.FromImage(this.PreviewPictureBox.Image);
			graphics.FillRectangle(Brushes.White, 0, 0, PreviewPictureBox.Size.Width, PreviewPictureBox.Size.Height);

			UIDataControl uiDataControl = UIDataControl.GetInstance();
			CellControl cellControl = CellControl.GetInstance();
			Cell[,] cells = cellControl.GetCellInfo();

			using (Pen pen = new Pen(Color.Red, 1))
			{
				int x = 0;
				int y = 0;
				int w = 20;
				int h = 14;

				int loopCount = 0;
				for (int i = 0; i < cellControl.CellNumY; i++)
				{
					// A row counts as a patch row only when its column 2 cell is a patch cell;
					// other rows take no vertical space.
					if (CellType.PATCHLAYOUT != cells[2, i].Type)
					{
						continue;
					}

					// After each group of 2 * StepCount + 1 patch rows, a black separator is
					// drawn. Example with StepCount 1: rows start at y 0, 16 and 32, the fourth
					// row draws the line at y 50 and starts at 54.
					if (loopCount % ((uiDataControl.StepCount * 2) + 1) == 0 && loopCount != 0)
					{
						y += 2;
						using (Pen newPen = new Pen(Color.Black, 1))
						{
							graphics.DrawLine(newPen, 0, y, PreviewPictureBox.Size.Width, y);
						}
						y += 4;

					}

					++loopCount;

					x = 0;
					for (int j = 0; j < cellControl.CellNumX; j++)
					{
						if (CellType.PATCHLAYOUT != cells[j, i].Type)
						{
							continue;
						}
						using (SolidBrush brush = new SolidBrush(cells[j, i].BgColor))
						{
							graphics.FillRectangle(brush, x, y, w, h);
							// A cell with no colour fills as transparent, so it gets a red outline
							// to stay visible; coloured cells are outlined in their own colour.
							if (cells[j, i].BgColor == Color.Empty)
							{
								graphics.DrawRectangle(pen, x, y, w, h);
							}
							else
							{
								using (Pen newPen = new Pen(cells[j, i].BgColor, 1))
								{
									graphics.DrawRectangle(newPen, x, y, w, h);
								}
							}
						}

						x += (w + 2);
					}
					y += (h + 2);
				}
			}
			// The Graphics object is disposed by hand, and Refresh shows the updated bitmap at
			// once.
			graphics.Dispose();
			this.PreviewPictureBox.Refresh();
		}

		/// <summary>
		/// Printer settings
		/// </summary>
		private PrintDocument PrintSettings()
		{
			// The document is handed to the print job, so it is not disposed here.
			PrintDocument pd = new PrintDocument();
			{
				// StandardPrintController prints without the progress dialog the default
				// controller shows.
				pd.PrintController = new StandardPrintController();
				pd.PrinterSettings.PrinterName = _devName;

				// Only the first two model constants get the rotation setting applied to the
				// document.
				if (this._modelName.Contains(STR_PRINTERMODELNAME_SANJO) ||
					_modelName.Contains(STR_PRINTERMODELNAME_TAKATSU))
				{
					PrintDialog.SetRotatePrintSetting(this, pd);
				}

				return pd;
			}
		}

		/// <summary>
		/// UpdateUIData
		/// </summary>
		private void UpdateUIData()
		{
			UIDataControl uiDataControl = UIDataControl.GetInstance();
			this.UpdateStepCountComboBoxItem();

			// Each assignment below can raise ValueChanged, which writes the same value back into
			// UIDataControl and redraws. The final DrawPreview then covers the case where no value
			// changed.
			this.StepRangeNumericUpDown.Value = uiDataControl.StepRange;

			this.RNumericUpDown.Value = uiDataControl.RValue;
			this.GNumericUpDown.Value = uiDataControl.GValue;
			this.BNumericUpDown.Value = uiDataControl.BValue;

			this.PatchCountTextBox.Text = uiDataControl.PatchCount.ToString();
			this.LabelCountTextBox.Text = uiDataControl.LabelCount.ToString();

			this.DrawPatchPreview();
			this.DrawColorImage();

			this.MediaTypeTextBox.Text = uiDataControl.MediaType;
			this.PrintQualityTextBox.Text = uiDataControl.PrintQuality;

			// LabelWidth and LabelHeight are in the display unit chosen by UpdateUIUnit, not
			// necessarily millimetres.
			this.LabelWidthNumericUpDown.Value = (decimal)uiDataControl.LabelWidth;
			this.LabelHeightNumericUpDown.Value = (decimal)uiDataControl.LabelHeight;

			this.DrawPreview();
		}

		/// <summary>
		/// EPDMClose
		/// </summary>
		private void EPDMClose()
		{
			// Only a connection still marked open is closed. An EPDMException from Close is
			// ignored, and any other exception closes the form and ends the process.
			if (_isEPDMOpen)
			{
				try
				{
					EPDMControl.GetInstance().Close();
				}
				catch (EPDMException)
				{
				}
				catch (Exception ex)
				{
					MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
					this.Close();
					Environment.Exit(0);
				}
			}
		}

		/// <summary>
		/// ExceptionClose
		/// </summary>
		private void ExceptionClose()
		{
			// Every handler clears _isEPDMOpen before calling this, so in those paths only the
			// process exit takes effect.
			EPDMClose();
			Environment.Exit(0);
		}


		protected override void Dispose(bool disposing)
		{
			// Taking the mutex makes sure PrintTaskFunc is not halfway through setting or clearing
			// _print. A running job is cancelled after the form is hidden.
			printControlmutex.WaitOne();
			
			if(_print != null)
			{
				Hide();
				_print.PrintCancel();
			}
			
			printControlmutex.ReleaseMutex();
			
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// Builds the fixed-size layout (minimum and maximum size are equal) and wires ValueChanged
		/// and Leave on each numeric box to its handlers. Captions set here are replaced by
		/// SetUIControl on load.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorToneMatchingAssistantForm));
			this.PatchInformationGroupBox = new System.Windows.Forms.GroupBox();
			this.LabelCountTextBox = new System.Windows.Forms.TextBox();
			this.RGBPictureBox = new System.Windows.Forms.PictureBox();
			this.LabelCountLabel = new System.Windows.Forms.Label();
			this.BPictureBox = new System.Windows.Forms.PictureBox();
			this.GPictureBox = new System.Windows.Forms.PictureBox();
			this.PatchCountTextBox = new System.Windows.Forms.TextBox();
			this.RPictureBox = new System.Windows.Forms.PictureBox();
			this.BNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.TotalPatchCountLabel = new System.Windows.Forms.Label();
			this.BLabel = new System.Windows.Forms.Label();
			this.GNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.GLabel = new System.Windows.Forms.Label();
			this.RNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.RLabel = new System.Windows.Forms.Label();
			this.StepRangeNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.StepRangeLabel = new System.Windows.Forms.Label();
			this.PatchCountComboBox = new System.Windows.Forms.ComboBox();
			this.PatchCountLabel = new System.Windows.Forms.Label();
			this.PreviewInformationGroupBox = new System.Windows.Forms.GroupBox();
			this.PreviewPictureBox = new System.Windows.Forms.PictureBox();
			this.PrintButton = new System.Windows.Forms.Button();
			this.ExitButton = new System.Windows.Forms.Button();
			this.LabelWidthLabel = new System.Windows.Forms.Label();
			this.MediaTypeLabel = new System.Windows.Forms.Label();
			this.MediaTypeTextBox = new System.Windows.Forms.TextBox();
			this.LabelWidthUnitLabel = new System.Windows.Forms.Label();
			this.PrinterInformationGroupBox = new System.Windows.Forms.GroupBox();
			this.LabelHeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.LabelWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.PrintQualityTextBox = new System.Windows.Forms.TextBox();
			this.PrintQualityLabel = new System.Windows.Forms.Label();
			this.LabelHeightUnitLabel = new System.Windows.Forms.Label();
			this.LabelHeightLabel = new System.Windows.Forms.Label();
			this.PatchInformationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RGBPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StepRangeNumericUpDown)).BeginInit();
			this.PreviewInformationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PreviewPictureBox)).BeginInit();
			this.PrinterInformationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LabelHeightNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LabelWidthNumericUpDown)).BeginInit();
			this.SuspendLayout();
			//
			// PatchInformationGroupBox
			//
			this.PatchInformationGroupBox.Controls.Add(this.LabelCountTextBox);
			this.PatchInformationGroupBox.Controls.Add(this.RGBPictureBox);
			this.PatchInformationGroupBox.Controls.Add(this.LabelCountLabel);
			this.PatchInformationGroupBox.Controls.Add(this.BPictureBox);
			this.PatchInformationGroupBox.Controls.Add(this.GPictureBox);
			this.PatchInformationGroupBox.Controls.Add(this.PatchCountTextBox);
			this.PatchInformationGroupBox.Controls.Add(this.RPictureBox);
			this.PatchInformationGroupBox.Controls.Add(this.BNumericUpDown);
			this.PatchInformationGroupBox.Controls.Add(this.TotalPatchCountLabel);
			this.PatchInformationGroupBox.Controls.Add(this.BLabel);
			this.PatchInformationGroupBox.Controls.Add(this.GNumericUpDown);
			this.PatchInformationGroupBox.Controls.Add(this.GLabel);
			this.PatchInformationGroupBox.Controls.Add(this.RNumericUpDown);
			this.PatchInformationGroupBox.Controls.Add(this.RLabel);
			this.PatchInformationGroupBox.Controls.Add(this.StepRangeNumericUpDown);
			this.PatchInformationGroupBox.Controls.Add(this.StepRangeLabel);
			this.PatchInformationGroupBox.Controls.Add(this.PatchCountComboBox);
			this.PatchInformationGroupBox.Controls.Add(this.PatchCountLabel);
			this.PatchInformationGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PatchInformationGroupBox.Location = new System.Drawing.Point(15, 16);
			this.PatchInformationGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PatchInformationGroupBox.Name = "PatchInformationGroupBox";
			this.PatchInformationGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PatchInformationGroupBox.Size = new System.Drawing.Size(499, 260);
			this.PatchInformationGroupBox.TabIndex = 0;
			this.PatchInformationGroupBox.TabStop = false;
			this.PatchInformationGroupBox.Text = "Patch information";
			//
			// LabelCountTextBox
			//
			this.LabelCountTextBox.Location = new System.Drawing.Point(413, 209);
			this.LabelCountTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.LabelCountTextBox.Name = "LabelCountTextBox";
			this.LabelCountTextBox.ReadOnly = true;
			this.LabelCountTextBox.Size = new System.Drawing.Size(69, 19);
			this.LabelCountTextBox.TabIndex = 13;
			this.LabelCountTextBox.TabStop = false;
			//
			// RGBPictureBox
			//
			this.RGBPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.RGBPictureBox.Location = new System.Drawing.Point(254, 22);
			this.RGBPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.RGBPictureBox.Name = "RGBPictureBox";
			this.RGBPictureBox.Size = new System.Drawing.Size(228, 114);
			this.RGBPictureBox.TabIndex = 13;
			this.RGBPictureBox.TabStop = false;
			//
			// LabelCountLabel
			//
			this.LabelCountLabel.AutoSize = true;
			this.LabelCountLabel.Location = new System.Drawing.Point(254, 212);
			this.LabelCountLabel.Name = "LabelCountLabel";
			this.LabelCountLabel.Size = new System.Drawing.Size(64, 12);
			this.LabelCountLabel.TabIndex = 12;
			this.LabelCountLabel.Text = "Label count";
			//
			// BPictureBox
			//
			this.BPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BPictureBox.Location = new System.Drawing.Point(14, 112);
			this.BPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BPictureBox.Name = "BPictureBox";
			this.BPictureBox.Size = new System.Drawing.Size(46, 24);
			this.BPictureBox.TabIndex = 12;
			this.BPictureBox.TabStop = false;
			//
			// GPictureBox
			//
			this.GPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.GPictureBox.Location = new System.Drawing.Point(14, 68);
			this.GPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GPictureBox.Name = "GPictureBox";
			this.GPictureBox.Size = new System.Drawing.Size(46, 24);
			this.GPictureBox.TabIndex = 12;
			this.GPictureBox.TabStop = false;
			//
			// PatchCountTextBox
			//
			this.PatchCountTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.PatchCountTextBox.Location = new System.Drawing.Point(413, 162);
			this.PatchCountTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PatchCountTextBox.Name = "PatchCountTextBox";
			this.PatchCountTextBox.ReadOnly = true;
			this.PatchCountTextBox.Size = new System.Drawing.Size(69, 19);
			this.PatchCountTextBox.TabIndex = 11;
			this.PatchCountTextBox.TabStop = false;
			//
			// RPictureBox
			//
			this.RPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.RPictureBox.Location = new System.Drawing.Point(14, 22);
			this.RPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.RPictureBox.Name = "RPictureBox";
			this.RPictureBox.Size = new System.Drawing.Size(46, 24);
			this.RPictureBox.TabIndex = 11;
			this.RPictureBox.TabStop = false;
			//
			// BNumericUpDown
			//
			this.BNumericUpDown.Location = new System.Drawing.Point(155, 115);
			this.BNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.BNumericUpDown.Name = "BNumericUpDown";
			this.BNumericUpDown.Size = new System.Drawing.Size(70, 19);
			this.BNumericUpDown.TabIndex = 5;
			this.BNumericUpDown.ValueChanged += new System.EventHandler(this.BNumericUpDown_ValueChanged);
			this.BNumericUpDown.Leave += new System.EventHandler(this.BNumericUpDown_LostFocus);
			//
			// TotalPatchCountLabel
			//
			this.TotalPatchCountLabel.AutoSize = true;
			this.TotalPatchCountLabel.Location = new System.Drawing.Point(254, 165);
			this.TotalPatchCountLabel.Name = "TotalPatchCountLabel";
			this.TotalPatchCountLabel.Size = new System.Drawing.Size(95, 12);
			this.TotalPatchCountLabel.TabIndex = 10;
			this.TotalPatchCountLabel.Text = "Total patch count";
			//
			// BLabel
			//
			this.BLabel.AutoSize = true;
			this.BLabel.Location = new System.Drawing.Point(93, 118);
			this.BLabel.Name = "BLabel";
			this.BLabel.Size = new System.Drawing.Size(13, 12);
			this.BLabel.TabIndex = 4;
			this.BLabel.Text = "B";
			//
			// GNumericUpDown
			//
			this.GNumericUpDown.Location = new System.Drawing.Point(155, 71);
			this.GNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.GNumericUpDown.Name = "GNumericUpDown";
			this.GNumericUpDown.Size = new System.Drawing.Size(70, 19);
			this.GNumericUpDown.TabIndex = 3;
			this.GNumericUpDown.ValueChanged += new System.EventHandler(this.GNumericUpDown_ValueChanged);
			this.GNumericUpDown.Leave += new System.EventHandler(this.GNumericUpDown_LostFocus);
			//
			// GLabel
			//
			this.GLabel.AutoSize = true;
			this.GLabel.Location = new System.Drawing.Point(93, 74);
			this.GLabel.Name = "GLabel";
			this.GLabel.Size = new System.Drawing.Size(13, 12);
			this.GLabel.TabIndex = 2;
			this.GLabel.Text = "G";
			//
			// RNumericUpDown
			//
			this.RNumericUpDown.Location = new System.Drawing.Point(155, 25);
			this.RNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.RNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.RNumericUpDown.Name = "RNumericUpDown";
			this.RNumericUpDown.Size = new System.Drawing.Size(70, 19);
			this.RNumericUpDown.TabIndex = 1;
			this.RNumericUpDown.ValueChanged += new System.EventHandler(this.RNumericUpDown_ValueChanged);
			this.RNumericUpDown.Leave += new System.EventHandler(this.RNumericUpDown_LostFocus);
			//
			// RLabel
			//
			this.RLabel.AutoSize = true;
			this.RLabel.Location = new System.Drawing.Point(93, 28);
			this.RLabel.Name = "RLabel";
			this.RLabel.Size = new System.Drawing.Size(13, 12);
			this.RLabel.TabIndex = 0;
			this.RLabel.Text = "R";
			//
			// StepRangeNumericUpDown
			//
			this.StepRangeNumericUpDown.AutoSize = true;
			this.StepRangeNumericUpDown.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.StepRangeNumericUpDown.Location = new System.Drawing.Point(155, 209);
			this.StepRangeNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.StepRangeNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.StepRangeNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.StepRangeNumericUpDown.Name = "StepRangeNumericUpDown";
			this.StepRangeNumericUpDown.Size = new System.Drawing.Size(70, 19);
			this.StepRangeNumericUpDown.TabIndex = 9;
			this.StepRangeNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.StepRangeNumericUpDown.ValueChanged += new System.EventHandler(this.StepRangeNumericUpDown_ValueChanged);
			this.StepRangeNumericUpDown.Leave += new System.EventHandler(this.StepRangeNumericUpDown_LostFocus);
			//
			// StepRangeLabel
			//
			this.StepRangeLabel.AutoSize = true;
			this.StepRangeLabel.Location = new System.Drawing.Point(14, 212);
			this.StepRangeLabel.Name = "StepRangeLabel";
			this.StepRangeLabel.Size = new System.Drawing.Size(60, 12);
			this.StepRangeLabel.TabIndex = 8;
			this.StepRangeLabel.Text = "Step range";
			//
			// PatchCountComboBox
			//
			this.PatchCountComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PatchCountComboBox.FormattingEnabled = true;
			this.PatchCountComboBox.Location = new System.Drawing.Point(156, 161);
			this.PatchCountComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PatchCountComboBox.MaxDropDownItems = 2;
			this.PatchCountComboBox.Name = "PatchCountComboBox";
			this.PatchCountComboBox.Size = new System.Drawing.Size(69, 20);
			this.PatchCountComboBox.TabIndex = 7;
			this.PatchCountComboBox.SelectedIndexChanged += new System.EventHandler(this.StepCountComboBox_SelectedIndexChanged);
			//
			// PatchCountLabel
			//
			this.PatchCountLabel.AutoSize = true;
			this.PatchCountLabel.Location = new System.Drawing.Point(14, 165);
			this.PatchCountLabel.Name = "PatchCountLabel";
			this.PatchCountLabel.Size = new System.Drawing.Size(66, 12);
			this.PatchCountLabel.TabIndex = 6;
			this.PatchCountLabel.Text = "Patch count";
			//
			// PreviewInformationGroupBox
			//
			this.PreviewInformationGroupBox.Controls.Add(this.PreviewPictureBox);
			this.PreviewInformationGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PreviewInformationGroupBox.Location = new System.Drawing.Point(525, 16);
			this.PreviewInformationGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PreviewInformationGroupBox.Name = "PreviewInformationGroupBox";
			this.PreviewInformationGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PreviewInformationGroupBox.Size = new System.Drawing.Size(166, 478);
			this.PreviewInformationGroupBox.TabIndex = 2;
			this.PreviewInformationGroupBox.TabStop = false;
			this.PreviewInformationGroupBox.Text = "Preview";
			//
			// PreviewPictureBox
			//
			this.PreviewPictureBox.Location = new System.Drawing.Point(14, 22);
			this.PreviewPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PreviewPictureBox.Name = "PreviewPictureBox";
			this.PreviewPictureBox.Size = new System.Drawing.Size(140, 450);
			this.PreviewPictureBox.TabIndex = 5;
			this.PreviewPictureBox.TabStop = false;
			//
			// PrintButton
			//
			this.PrintButton.Font = new System.Drawing.Font("MS UI Gothic", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PrintButton.Location = new System.Drawing.Point(30, 510);
			this.PrintButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.PrintButton.Size = new System.Drawing.Size(468, 50);
			this.PrintButton.TabIndex = 3;
			this.PrintButton.Text = "Print";
			this.PrintButton.UseVisualStyleBackColor = true;
			this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
			//
			// ExitButton
			//
			this.ExitButton.Font = new System.Drawing.Font("MS UI Gothic", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ExitButton.Location = new System.Drawing.Point(539, 510);
			this.ExitButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ExitButton.Name = "ExitButton";
			this.ExitButton.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ExitButton.Size = new System.Drawing.Size(140, 50);
			this.ExitButton.TabIndex = 4;
			this.ExitButton.Text = "Exit";
			this.ExitButton.UseVisualStyleBackColor = true;
			this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
			//
			// LabelWidthLabel
			//
			this.LabelWidthLabel.AutoSize = true;
			this.LabelWidthLabel.Location = new System.Drawing.Point(14, 28);
			this.LabelWidthLabel.Name = "LabelWidthLabel";
			this.LabelWidthLabel.Size = new System.Drawing.Size(63, 12);
			this.LabelWidthLabel.TabIndex = 0;
			this.LabelWidthLabel.Text = "Label width";
			//
			// MediaTypeLabel
			//
			this.MediaTypeLabel.AutoSize = true;
			this.MediaTypeLabel.Location = new System.Drawing.Point(14, 118);
			this.MediaTypeLabel.Name = "MediaTypeLabel";
			this.MediaTypeLabel.Size = new System.Drawing.Size(61, 12);
			this.MediaTypeLabel.TabIndex = 6;
			this.MediaTypeLabel.Text = "Media type";
			//
			// MediaTypeTextBox
			//
			this.MediaTypeTextBox.Location = new System.Drawing.Point(155, 115);
			this.MediaTypeTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MediaTypeTextBox.Name = "MediaTypeTextBox";
			this.MediaTypeTextBox.ReadOnly = true;
			this.MediaTypeTextBox.Size = new System.Drawing.Size(327, 19);
			this.MediaTypeTextBox.TabIndex = 7;
			this.MediaTypeTextBox.TabStop = false;
			//
			// LabelWidthUnitLabel
			//
			this.LabelWidthUnitLabel.AutoSize = true;
			this.LabelWidthUnitLabel.Location = new System.Drawing.Point(237, 28);
			this.LabelWidthUnitLabel.Name = "LabelWidthUnitLabel";
			this.LabelWidthUnitLabel.Size = new System.Drawing.Size(11, 12);
			this.LabelWidthUnitLabel.TabIndex = 2;
			this.LabelWidthUnitLabel.Text = "...";
			//
			// PrinterInformationGroupBox
			//
			this.PrinterInformationGroupBox.Controls.Add(this.LabelHeightNumericUpDown);
			this.PrinterInformationGroupBox.Controls.Add(this.LabelWidthNumericUpDown);
			this.PrinterInformationGroupBox.Controls.Add(this.PrintQualityTextBox);
			this.PrinterInformationGroupBox.Controls.Add(this.PrintQualityLabel);
			this.PrinterInformationGroupBox.Controls.Add(this.LabelHeightUnitLabel);
			this.PrinterInformationGroupBox.Controls.Add(this.LabelWidthUnitLabel);
			this.PrinterInformationGroupBox.Controls.Add(this.MediaTypeTextBox);
			this.PrinterInformationGroupBox.Controls.Add(this.MediaTypeLabel);
			this.PrinterInformationGroupBox.Controls.Add(this.LabelHeightLabel);
			this.PrinterInformationGroupBox.Controls.Add(this.LabelWidthLabel);
			this.PrinterInformationGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PrinterInformationGroupBox.Location = new System.Drawing.Point(15, 284);
			this.PrinterInformationGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PrinterInformationGroupBox.Name = "PrinterInformationGroupBox";
			this.PrinterInformationGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PrinterInformationGroupBox.Size = new System.Drawing.Size(499, 210);
			this.PrinterInformationGroupBox.TabIndex = 1;
			this.PrinterInformationGroupBox.TabStop = false;
			this.PrinterInformationGroupBox.Text = "Printer information";
			//
			// LabelHeightNumericUpDown
			//
			this.LabelHeightNumericUpDown.DecimalPlaces = 1;
			this.LabelHeightNumericUpDown.Location = new System.Drawing.Point(155, 70);
			this.LabelHeightNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.LabelHeightNumericUpDown.Name = "LabelHeightNumericUpDown";
			this.LabelHeightNumericUpDown.Size = new System.Drawing.Size(70, 19);
			this.LabelHeightNumericUpDown.TabIndex = 13;
			this.LabelHeightNumericUpDown.ValueChanged += new System.EventHandler(this.LabelHeightNumericUpDown_ValueChanged);
			this.LabelHeightNumericUpDown.Leave += new System.EventHandler(this.LabelHeightNumericUpDown_LostFocus);
			//
			// LabelWidthNumericUpDown
			//
			this.LabelWidthNumericUpDown.DecimalPlaces = 1;
			this.LabelWidthNumericUpDown.Location = new System.Drawing.Point(155, 25);
			this.LabelWidthNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.LabelWidthNumericUpDown.Name = "LabelWidthNumericUpDown";
			this.LabelWidthNumericUpDown.Size = new System.Drawing.Size(70, 19);
			this.LabelWidthNumericUpDown.TabIndex = 12;
			this.LabelWidthNumericUpDown.ValueChanged += new System.EventHandler(this.LabelWidthNumericUpDown_ValueChanged);
			this.LabelWidthNumericUpDown.Leave += new System.EventHandler(this.LabelWidthNumericUpDown_LostFocus);
			//
			// PrintQualityTextBox
			//
			this.PrintQualityTextBox.Location = new System.Drawing.Point(155, 160);
			this.PrintQualityTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.PrintQualityTextBox.Name = "PrintQualityTextBox";
			this.PrintQualityTextBox.ReadOnly = true;
			this.PrintQualityTextBox.Size = new System.Drawing.Size(327, 19);
			this.PrintQualityTextBox.TabIndex = 9;
			this.PrintQualityTextBox.TabStop = false;
			//
			// PrintQualityLabel
			//
			this.PrintQualityLabel.AutoSize = true;
			this.PrintQualityLabel.Location = new System.Drawing.Point(14, 163);
			this.PrintQualityLabel.Name = "PrintQualityLabel";
			this.PrintQualityLabel.Size = new System.Drawing.Size(67, 12);
			this.PrintQualityLabel.TabIndex = 8;
			this.PrintQualityLabel.Text = "Print quality";
			//
			// LabelHeightUnitLabel
			//
			this.LabelHeightUnitLabel.AutoSize = true;
			this.LabelHeightUnitLabel.Location = new System.Drawing.Point(237, 73);
			this.LabelHeightUnitLabel.Name = "LabelHeightUnitLabel";
			this.LabelHeightUnitLabel.Size = new System.Drawing.Size(11, 12);
			this.LabelHeightUnitLabel.TabIndex = 5;
			this.LabelHeightUnitLabel.Text = "...";
			//
			// LabelHeightLabel
			//
			this.LabelHeightLabel.AutoSize = true;
			this.LabelHeightLabel.Location = new System.Drawing.Point(14, 73);
			this.LabelHeightLabel.Name = "LabelHeightLabel";
			this.LabelHeightLabel.Size = new System.Drawing.Size(67, 12);
			this.LabelHeightLabel.TabIndex = 3;
			this.LabelHeightLabel.Text = "Label height";
			//
			// ColorToneMatchingAssistantForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(701, 567);
			this.Controls.Add(this.ExitButton);
			this.Controls.Add(this.PrintButton);
			this.Controls.Add(this.PreviewInformationGroupBox);
			this.Controls.Add(this.PrinterInformationGroupBox);
			this.Controls.Add(this.PatchInformationGroupBox);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(717, 606);
			this.MinimumSize = new System.Drawing.Size(717, 606);
			this.Name = "ColorToneMatchingAssistantForm";
			this.Text = "Color Tone Matching Assistant";
			this.Load += new System.EventHandler(this.ColorToneMatchingAssistantForm_Load);
			this.PatchInformationGroupBox.ResumeLayout(false);
			this.PatchInformationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RGBPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StepRangeNumericUpDown)).EndInit();
			this.PreviewInformationGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PreviewPictureBox)).EndInit();
			this.PrinterInformationGroupBox.ResumeLayout(false);
			this.PrinterInformationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LabelHeightNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LabelWidthNumericUpDown)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
