using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace GalnoRo
{
	public class DataValidate
	{
		#region < NULL VALIDATE >

		public static bool IsNullValidate(string strData, string strText, string strCaption)
		{
			if(strData.Trim() == "")
			{
				MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			else return true;
		}

		public static bool IsNullValidate(TextBox txtData, string strText, string strCaption)
		{
			return IsNullValidate(txtData.Text, strText, strCaption);
		}

		public static bool IsNullValidate(ComboBox cboData, string strText, string strCaption)
		{
			// Without a data source, only the typed text is checked.
			if(cboData.DataSource == null) return IsNullValidate(cboData.Text.Trim(), strText, strCaption);
			// If text was typed but nothing is selected, the text is assigned to SelectedValue
			// before the value check.
			if(!cboData.Text.Trim().Equals("") && cboData.SelectedValue == null) cboData.SelectedValue = cboData.Text;
			// Both the selected value and the text must be non-blank. Because && stops at the
			// first failure, at most one warning appears.
			return IsNullValidate(Convert.ToString(cboData.SelectedValue), strText, strCaption) && IsNullValidate(cboData.Text.Trim(), strText, strCaption);
		}

		public static bool IsNullValidate(NumericUpDown nudData, string strText, string strCaption)
		{
			// Zero and negative values both count as empty.
			if(nudData.Value > 0) return true;
			else
			{
				MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		#endregion

		#region < NUMERIC VALIDATE >	

		public static bool IsNumericValidate(string strData, bool bNull, string strText, string strCaption)
		{
			try 
			{
				string data = strData.Trim();
				// Blank input returns bNull and warns only when blanks are not allowed.
				if (data.Equals("")) 
				{
					if (!bNull) 
					{
						MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return bNull;
					}
					else return bNull;
				}
				else 
				{
					Regex objRegExp = new Regex("^[-,+,.,0-9]");
					if(objRegExp.IsMatch(data)) Convert.ToDouble(data);
					else 
					{
						MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
					return true;				
				}
			}
			catch(Exception exp){
				MessageBox.Show(exp.Message, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		#endregion

		#region < NUMERIC FORMAT >

		public int IsIntegerFormat(object strData)
		{
			// Convert.ToInt32 rounds to the nearest integer, with halves going to even, so "2.5"
			// gives 2. A value outside the int range throws OverflowException.
			return Convert.ToInt32(IsNumericFormat(Convert.ToString(strData), 0));
		}

		public int IsIntegerFormat(object strData, int intDefault)
		{
			return Convert.ToInt32(IsNumericFormat(Convert.ToString(strData), intDefault));
		}

		public double IsDoubleFormat(object strData)
		{
			return IsNumericFormat(Convert.ToString(strData), 0);
		}

		public double IsDoubleFormat(object strData, double dblDefault)
		{
			return IsNumericFormat(Convert.ToString(strData), dblDefault);
		}

		public double IsNumericFormat(String strData, double dblDefault)
		{
			try 
			{
				Regex objRegExp = new Regex("^[-,+,.,0-9]");
				// Null text, text failing the first-character test and text failing conversion all
				// leave dblDefault unchanged, so both "abc" and "12x" return the default.
				if(objRegExp.IsMatch(strData))
				{
					dblDefault = Convert.ToDouble(strData);
				}
			}
			catch{}
			return dblDefault;
		}

		#endregion
	}
}
