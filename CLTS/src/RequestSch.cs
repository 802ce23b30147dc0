/*
 * Dialog that lists the scheduled job types held by the parent HmiScreen and lets the operator
 * pick one. On load it copies up to 12 entries into grid rows 1 to 12, each with a code, a display
 * name and a count, and it stops at the first blank code. The chosen code and its name are left in
 * static fields so that the caller can read them after the form closes. A single blank in the code
 * field means nothing was chosen.
 */
using System;
using System.Windows.Forms;

namespace CLTS
{
	public partial class RequestSch : Form
	{
        private HmiScreen frmParent;

		#region 생성자,소멸자

		public RequestSch()
		{

			InitializeComponent();
			
		}

        /// <summary>
        /// Keeps the parent screen because Load reads its Sch.strSCH_FLAG and Sch.strSCH_CNT
        /// arrays.
        /// </summary>
        public RequestSch(HmiScreen frmParent)
            : this()
        {
            this.frmParent = frmParent;
        }

        #endregion 생성자, 소멸자
      

        # region 이벤트 핸들러

        private void RequestSch_Load(object sender, EventArgs e)
        {
            // Reset first, so that closing the form any way other than through the request button
            // leaves no selection.
            strSCH_FLAG = " ";

            // Row 0 is the grid header, so entry i goes to row i + 1, and 12 entries fill the 13
            // rows the designer creates.
            for (int i = 0; i < 12; i++)
            {
                if (frmParent.Sch.strSCH_FLAG[i] == " ")
                {
                    break;
                }

                GridSch.SetData(i + 1, 0, frmParent.Sch.strSCH_FLAG[i]);
                GridSch.SetData(i + 1, 1, CodeToName(frmParent.Sch.strSCH_FLAG[i]));
                GridSch.SetData(i + 1, 2, frmParent.Sch.strSCH_CNT[i]);
            }
        }

        /// <summary>
        /// An unknown code falls to the default branch and is returned unchanged, so the grid shows
        /// the raw code rather than an empty cell.
        /// </summary>
        private string CodeToName(string Code)
        {
            string Name = "";
            switch (Code)
            {
                case "A":
                    Name = "수입";
                    break;
                case "B":
                    Name = "보급";
                    break;
                case "C":
                    Name = "대차";
                    break;
                case "D":
                    Name = "반입";
                    break;
                case "E":
                    Name = "LORRETIX 출하";
                    break;
                case "F":
                    Name = "이송";
                    break;
                case "G":
                    Name = "입측추출";
                    break;
                case "H":
                    Name = "출측추출";
                    break;
                case "I":
                    Name = "차공정";
                    break;
                case "J":
                    Name = "트레일러 동간이적";
                    break;
                case "K":
                    Name = "입측SCRAP추출";
                    break;
                case "L":
                    Name = "출측SCRAP추출";
                    break;
                default:
                    Name = Code;
                    break;
            }
            return Name;
        }

        /// <summary>
        /// Static, so the result outlives the form after Close; a single blank means no job was
        /// selected.
        /// </summary>
        public static string strSCH_FLAG = " ";
        public static string strSCH_MSG = " ";
        private LogManage log = new LogManage();
        private string strLogMsg = "";
        private string TASK = "LOG";
        /// <summary>
        /// Starts at 1, the first data row, so pressing the request button without touching the
        /// grid picks the first entry.
        /// </summary>
        public int intSeletGrid = 1;

        private void button1_Click(object sender, System.EventArgs e)
        {
            // A row is accepted only when its count cell is filled and at least 1; an empty row or
            // a zero count shows a message and keeps the form open.
            if (GridSch.GetData(intSeletGrid, 2) == null)
            {
                MessageBox.Show("현재 지정하신 작업은 존재 하지 않습니다");
                return;
            }
            else
            {
                if (Convert.ToInt32(GridSch.GetData(intSeletGrid, 2)) < 1)
                {
                    MessageBox.Show("현재 지정하신 작업은 존재 하지 않습니다");
                    return;
                }
            }

            strSCH_FLAG = GridSch.GetData(intSeletGrid, 0).ToString();
            strSCH_MSG = CodeToName(strSCH_FLAG);
            this.Close();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            // Cancel clears the selection before closing.
            strSCH_FLAG = " ";
            this.Close();
        }

        private void GridSch_Click(object sender, System.EventArgs e)
        {
            // Records the clicked row and selects it from column 0, so the highlighted row is the
            // one the request button will use.
            intSeletGrid = GridSch.Row;
            GridSch.Select(GridSch.Row, 0);
        }
        #endregion 이벤트 핸들러


	}
}
