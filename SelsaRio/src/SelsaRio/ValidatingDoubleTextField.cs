/*
 * Numeric text box that keeps its minimum and maximum in device units and shows its value in
 * display units, which are the device value divided by ConversionFactor. The key handler filters
 * keystrokes. When the field is left, Validate converts the text back to device units, checks the
 * range and shows an error dialog if the check fails. A failed Validating event keeps focus in the
 * field, a failed LostFocus puts back m_lastValidText, and a passed Validating event rewrites the
 * text with the set number of decimal places.
 */
namespace SelsaRio
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;

	public class ValidatingDoubleTextField : ComponentFactory.Krypton.Toolkit.KryptonTextBox
	{
		public ValidatingDoubleTextField()
			: base()
		{
			m_minValue = 0;
			// The default range is 0 to 65535 in device units, and both limits are compared only
			// after the typed number is multiplied by the conversion factor.
			m_maxValue = ushort.MaxValue;
			m_lastValidText = "";
			this.TextAlign = HorizontalAlignment.Right;
			this.CausesValidation = true;

			this.Validating += new CancelEventHandler(ValidatingUShortTextField_Validating);
			this.KeyPress += new KeyPressEventHandler(ValidatingUShortTextField_KeyPress);
			this.LostFocus += new System.EventHandler(this.ValidatingUShortTextField_LostFocus);
		}

		public double MinValue
		{
			get { return m_minValue; }
			set { m_minValue = value; }
		}

		public double MaxValue
		{
			get { return m_maxValue; }
			set { m_maxValue = value; }
		}

		/// <summary>
		/// Used to get the value of the text field and display it set it to the field
		/// NOTE: To get the converted value of the field use ConvertedValue
		/// </summary>
		public double Value
		{
			// Returns the number as typed, in display units, and returns 0 when the text cannot be
			// parsed, such as when it is empty.
			get
			{
				try
				{
					return double.Parse(this.Text);
				}
				catch
				{
					return 0;
				}
			}
			// Takes a device value: with ConversionFactor 10 and DecimalPlaces 1, setting 1234
			// shows 123.4, and that assignment also becomes the restore point.
			set
			{
				// Take the value and divide by the conversion factor for
				// displaying the value.
				this.formatValue(value / Convert.ToDouble(m_conversionFactor));
			}
		}

		/// <summary>
		/// Gets the converted value of the field. This uses
		/// the convertion factor of the field to convert the
		/// text value to a converted value
		/// </summary>
		public double ConvertedValue
		{
			get 
			{ 
				// Multiplies the displayed text back into device units, so 123.4 with factor 10
				// gives 1234.
				return double.Parse(this.Text) * Convert.ToDouble(m_conversionFactor); 
			}
		}

		public double DisplayedMaxValue
		{
			// With the default maximum of 65535 and factor 10, the error dialog shows 6553.5.
			get { return this.m_maxValue / m_conversionFactor; }
		}

		public double DisplayedMinValue
		{
			get { return this.m_minValue / m_conversionFactor; }
		}

		/// <summary>
		/// The number of places to the right of the decimal point
		/// </summary>
		public int DecimalPlaces
		{
			set { m_decimalPlaces = value; }
			get { return m_decimalPlaces; }
		}

		/// <summary>
		/// The factor to convert internal device unit values into real world display units.
		/// </summary>
		public int ConversionFactor
		{
			// There is no getter, and Value divides by whatever factor is current, so set this
			// before Value.
			set { m_conversionFactor = value; }
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				// Every assignment through this property, including the reformat after a passed
				// check and the Escape restore, becomes the text that a failed check or Escape
				// puts back.
				base.Text = value;
				m_lastValidText = value;
			}
		}

		/// <summary>
		/// Accept only numbers and '.' in these fields.
		/// </summary>
		private void ValidatingUShortTextField_KeyPress(object sender, KeyPressEventArgs e)
		{
			string keyStr = e.KeyChar.ToString();

			// Check for valid keys.
			if (keyStr.IndexOfAny(m_validChars) != -1)
			{
				return;
			}

			// Check for - key and negative values are allowed.
			if (e.KeyChar == '-') 
			{
				// A minus sign is let through only when the range allows negative numbers; its
				// position is not checked here, so text such as "1-2" fails later in Validate.
				if (m_minValue < 0) 
				{
					return;
				}
			}

			// Check for . key.
			if (e.KeyChar == '.') 
			{
				// Get the updated text of the field
				string tempText = string.Empty;
				// Works out the text the key would produce: with no selection it is the whole
				// text, and with a partial selection it is the text minus the selected part. When
				// everything is selected, tempText stays empty, so a point that replaces
				// everything is always allowed.
				if (this.SelectedText == null || this.SelectedText == string.Empty)
				{
					tempText = this.Text;
				}
				else if (this.SelectionLength != this.Text.Length)
				{
					tempText = this.Text;
					tempText = tempText.Remove(this.SelectionStart, this.SelectionLength);
				}

				// Allows only one decimal point: '.' is rejected on "12.5" and accepted on "125".
				if (!tempText.Contains<char>('.'))
				{
					return;
				}
			}
            else if (e.KeyChar == (char)Keys.Escape)
            {
                this.Text = m_lastValidText;
                return;
            }
            else if (e.KeyChar == (char)Keys.Enter)
            {
                return;
            }
            // Any other key is dropped here, including a '-' or '.' that failed its test above.
            e.Handled = true;
		}

		/// <summary>
		/// Restore the last value on lost focus
		/// </summary>
		private void ValidatingUShortTextField_LostFocus(object sender, EventArgs e)
		{
			// Runs the same range check as Validating, but on failure restores the last accepted
			// text instead of keeping focus.
			if (this.Validate() == false)
			{
				this.Text = m_lastValidText;
			}
		}

		private static char[] m_validChars =
            new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', (char)Keys.Back};

		private bool Validate()
		{
			// If already validating, avoid a pending edit loop
			if (m_validating)
			{
				// Validate shows a modal dialog, which can move focus and raise LostFocus or
				// Validating again; while the flag is set, those nested calls return true at once,
				// so only one dialog appears.
				return true;
			}

			m_validating = true;
			double value;
			try
			{
				// Brings the display value back to device units before comparing: "12.5" with
				// factor 10 becomes 125.
				value = (Convert.ToDouble(this.Text)) * m_conversionFactor;
			}
			catch
			{
				// Text that is not a number, including empty text, fails without a dialog, and the
				// flag is cleared on every exit so later checks still run.
				m_validating = false;
				return false;
			}

			// Validate the data
			if (value < m_minValue || value > m_maxValue)
			{
				DeviceAlertForm dlg = new DeviceAlertForm("Invalid Value",
					"Value is invalid" + "\r\n" +
					"Minimum: " + DisplayedMinValue.ToString() + "\r\n" +
					"Maximum: " + DisplayedMaxValue.ToString(),
					DeviceAlertForm.AlertType.eError);
				dlg.ShowDialog();
				m_validating = false;
				return false;
			}
			m_validating = false;
			return true;
		}

		/// <summary>
		/// Do the formatting for the value as it is being edited.
		/// The number of points to the right of the decimal point
		/// are fixed
		/// </summary>
		/// <param name="value">The value of the data that is being edited</param>
		private void formatValue(double value)
		{
			if(m_decimalPlaces > 0)
			{
				StringBuilder formatString = new StringBuilder();
				formatString.Append("{0:0.");
				// Appends one zero per decimal place, so 2 places gives "{0:0.00}" and 3.14159
				// shows as 3.14.
				for(int i = m_decimalPlaces; i > 0; --i)
				{
					formatString.Append("0");
				}
				formatString.Append("}");
				this.Text = string.Format(formatString.ToString(), value);
			}
			else
			{
				this.Text = string.Format("{0:0}", value);
			}
		}

		/// <summary>
		/// Validates the value on exiting a cell
		/// </summary>
		private void ValidatingUShortTextField_Validating(object sender, CancelEventArgs e)
		{
			if (this.Validate() == false)
			{
				e.Cancel = true;
				return;
			}

			// Rewrites the accepted text with the set number of decimal places, which also stores
			// it as the last accepted text.
			this.formatValue(Convert.ToDouble(this.Text));
		}

		/// <summary>
		/// Starts at 1, so display and device units are the same until ConversionFactor is set.
		/// </summary>
		private int m_conversionFactor = 1;
		private double m_minValue;
		private double m_maxValue;
		private int m_decimalPlaces;
		private string m_lastValidText;
		private bool m_validating;
	}

}
