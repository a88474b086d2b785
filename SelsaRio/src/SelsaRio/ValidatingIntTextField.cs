/*
 * Integer version of the numeric text box. The key handler lets through only digits, backspace,
 * Escape, Enter, and a minus sign when the range allows it. Validate parses the text, checks it
 * against m_minValue and m_maxValue and shows an error dialog on failure. A failed Validating
 * event keeps focus in the field, and a failed LostFocus puts back the last text assigned through
 * Text.
 */
namespace SelsaRio
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using ComponentFactory.Krypton.Toolkit;

	/// <summary>
	/// Valdate and numeric field that only allows integer values in the field value.
	/// </summary>
	public class ValidatingIntTextField : ComponentFactory.Krypton.Toolkit.KryptonTextBox
	{
		public ValidatingIntTextField()
			: base()
		{
			m_minValue = 0;
			// The default range is 0 to 65535, and Validate compares the typed number with it
			// after dividing it by the conversion factor.
			m_maxValue = ushort.MaxValue;
			m_lastValidText = "";
			this.TextAlign = HorizontalAlignment.Right;
			this.CausesValidation = true;

			this.Validating += new CancelEventHandler(ValidatingIntTextField_Validating);
			this.KeyPress += new KeyPressEventHandler(ValidatingIntTextField_KeyPress);
			this.LostFocus += new System.EventHandler(this.ValidatingIntTextField_LostFocus);
		}

		public int MinValue
		{
			get { return m_minValue; }
			set { m_minValue = value; }
		}

		public int MaxValue
		{
			get { return m_maxValue; }
			set { m_maxValue = value; }
		}

		/// <summary>
		/// Used to get the value of the text field and display it set it to the field
		/// NOTE: To get the converted value of the field use ConvertedValue
		/// </summary>
		public int Value
		{
			get
			{
				// Empty or non-numeric text gives 0.
				try
				{
					return int.Parse(this.Text);
				}
				catch (FormatException)
				{
					return 0;
				}
				catch (OverflowException)
				{
					return 0;
				}
			}
			// Uses integer division, so with ConversionFactor 10, setting 1234 shows 123 and the
			// remainder is dropped.
			set
			{
				// Take the value and divide by the conversion factor for
				// displaying the value.
				this.Text = (value / m_conversionFactor).ToString();
			}
		}

		/// <summary>
		/// Gets the converted value of the field. This uses
		/// the convertion factor of the field to convert the
		/// text value to a converted value
		/// </summary>
		public int ConvertedValue
		{
			get { return (this.Text == "" ? 0 : int.Parse(this.Text)) * m_conversionFactor; }
		}

		public int DisplayedMaxValue
		{
			// Also integer division: a maximum of 65535 with factor 10 shows as 6553 in the error
			// dialog.
			get { return this.m_maxValue / m_conversionFactor; }
		}

		public int DisplayedMinValue
		{
			get { return this.m_minValue / m_conversionFactor; }
		}

		/// <summary>
		/// The factor to convert internal device unit values into real world display units.
		/// </summary>
		public int ConversionFactor
		{
			set { m_conversionFactor = value; }
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				// Assignments here, including the Escape restore and Value, become the text put
				// back after a failed check or Escape.
				base.Text = value;
				m_lastValidText = value;
			}
		}

		/// <summary>
		/// Accept only numbers and back space.
		/// </summary>
		private void ValidatingIntTextField_KeyPress(object sender, KeyPressEventArgs e)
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
				// A minus sign passes only when negatives are in range, and Validate rejects it if
				// it lands in the wrong place.
				if (m_minValue < 0)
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
            // Every other key is dropped, including '.', so only whole numbers can be typed.
            e.Handled = true;
		}

		/// <summary>
		/// Restore the last value on lost focus
		/// </summary>
		private void ValidatingIntTextField_LostFocus(object sender, EventArgs e)
		{
			if (this.Validate() == false)
			{
				this.Text = m_lastValidText;
			}
		}

		private static char[] m_validChars = 
    		new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', (char)Keys.Back };

		/// <summary>
		/// Validates the value on exiting a cell
		/// </summary>
		private void ValidatingIntTextField_Validating(object sender, CancelEventArgs e)
		{
			if (this.Validate() == false)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Accept the value in the text box.
		/// </summary>
		/// <returns>Whether or not the text in the text box was valid.</returns>
		public bool Validate()
		{
			// If already validating, avoid a pending edit loop
			if (m_validating)
			{
				// The error dialog is modal and can raise LostFocus or Validating again; those
				// nested calls return true at once so only one dialog is shown.
				return true;
			}

			m_validating = true;
			int value;
			try
			{
				if(this.Text == "")
				{
					// Empty text counts as 0, so with the default range of 0 to 65535 a cleared
					// field is accepted.
					value = 0;
				}
				else
				{
					// Throws for text such as "-", "1-2" or numbers beyond the int range, and the
					// catch turns this into a failure without a dialog.
					value = Convert.ToInt32(this.Text);
				}
			}
			catch
			{
				m_validating = false;
				return false;
			}

			// Validate the data
			if (value < DisplayedMinValue || value > DisplayedMaxValue)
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

		private int m_conversionFactor = 1;
		private int m_minValue;
		private int m_maxValue;
		private string m_lastValidText;
		private bool m_validating;
	}

}
