/*
 * Sets the grip and load indicator buttons on the form from one received DIO value, painting a
 * button LawnGreen for its active state and Khaki otherwise.
 */
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;

namespace CLTS
{
	public partial class HmiScreen : System.Windows.Forms.Form
	{
		//---------------------------------------------------------------
		// LD TOP(C11) 수신값에 맞춰 버튼의 컬러 변경
		//---------------------------------------------------------------
		private void SetLoadGrip(int dioValue)
		{
			// Only the exact values 124 to 127 are handled: 127 leaves both Khaki, 126 lights grip
			// only, 125 lights load only and 124 lights both; any other value keeps the current
			// colors.
			switch(dioValue)
			{
				case 127 :
					this.btnGRIP_INFO.BackColor = System.Drawing.Color.Khaki ; 
					this.btnLOAD_INFO.BackColor = System.Drawing.Color.Khaki ; 
					break;

				case 126 :
					this.btnGRIP_INFO.BackColor = System.Drawing.Color.LawnGreen ; 
					this.btnLOAD_INFO.BackColor = System.Drawing.Color.Khaki ; 
					break;

				case 125 :
					this.btnGRIP_INFO.BackColor = System.Drawing.Color.Khaki ; 
					this.btnLOAD_INFO.BackColor = System.Drawing.Color.LawnGreen ; 
					break;

				case 124 :
					this.btnGRIP_INFO.BackColor = System.Drawing.Color.LawnGreen ; 
					this.btnLOAD_INFO.BackColor = System.Drawing.Color.LawnGreen ; 
					break;

				default :
					break;
			}
		}
	}
}
