/*
 * Routes messages between parts of the program through static events, and draws a crane position
 * marker on a panel. EventTrans holds one static event per message route, and each On method
 * raises its matching event with a TransEventArgs that can carry text, a byte array or both.
 * EquipDisp turns a position in equipment units into a pixel offset inside a margin, flipping the
 * axis according to direction flags in Common. CraneDisp builds crosshair and image labels on a
 * given panel in its constructor. CraneMove then places those labels through the two conversions
 * each time it is called.
 */
using System;

namespace CLTS
{
    #region EventTrans
    /// <summary>Event 관리 </summary>
	public class EventTrans
	{	
		/// <summary>
		/// The events are static, so any part of the program can raise or handle a route without
		/// holding an instance. Subscribers stay attached for the life of the process until they
		/// unsubscribe.
		/// </summary>
		public static event TransEventHandler transTcpHmi;
		public static event TransEventHandler transHmiTcp;
		public static event TransEventHandler transKeyHmi;
		public static event TransEventHandler transHmiDz;
		public static event TransEventHandler transHmiDio;

        public static event TransEventHandler transDxHmi;
        public static event TransEventHandler transDyHmi;
        public static event TransEventHandler transDzHmi;
        public static event TransEventHandler transDioHmi;

        public static event TransEventHandler transPlcHmi;
        public static event TransEventHandler transHmiPlc;
        public static event TransEventHandler transPlcCDHmi;
        public static event TransEventHandler transHmiPlcCD;

		/// <summary>
		/// Each route has its own invocation list, so a handler attached to an Hmi route does not
		/// receive traffic raised on a Log route.
		/// </summary>
		public static event TransEventHandler transTcpLog;
        public static event TransEventHandler transPlcLog;
        public static event TransEventHandler transKeyLog;
        public static event TransEventHandler transDxLog;
        public static event TransEventHandler transDyLog;
        public static event TransEventHandler transDzLog;
        public static event TransEventHandler transDioLog;
        public static event TransEventHandler transRfLog;
        public static event TransEventHandler transPlcCDLog;


		/// <summary></summary>
		/// <param name="args"></param>
        public static void OnTransTcpHmi(TransEventArgs args)
		{
			// Raising an event with no subscribers would throw NullReferenceException, so the null
			// test turns the call into a no-op. Handlers run synchronously on the caller's thread
			// in subscription order, and an exception from one handler stops the rest and reaches
			// the caller.
			if (transTcpHmi != null)
			{
				// All handlers receive the same args instance, so a change one handler makes to
				// TransMsg or TransByte is seen by the handlers after it.
				transTcpHmi(args);
			}
		}

        /// <summary></summary>
        /// <param name="args"></param>
        public static void OnTransHmiTcp(TransEventArgs args)
        {
            // Every On method below repeats this null-checked raise for its own event.
            if (transHmiTcp != null)
            {
                transHmiTcp(args);
            }
        }

        /// <summary></summary>
        /// <param name="args"></param>
        public static void OnTransPlcHmi(TransEventArgs args)
        {
            if (transPlcHmi != null)
            {
                transPlcHmi(args);
            }
        }

        /// <summary></summary>
        /// <param name="args"></param>
        public static void OnTransHmiPlc(TransEventArgs args)
        {
            if (transHmiPlc != null)
            {
                transHmiPlc(args);
            }
        }

        /// <summary></summary>
        /// <param name="args"></param>
        public static void OnTransPlcCDHmi(TransEventArgs args)
        {
            if (transPlcCDHmi != null)
            {
                transPlcCDHmi(args);
            }
        }
        /// <summary></summary>
        /// <param name="args"></param>
        public static void OnTransHmiPlcCD(TransEventArgs args)
        {
            if (transHmiPlcCD != null)
            {
                transHmiPlcCD(args);
            }
        }
		/// <summary></summary>
		/// <param name="args"></param>
		public static void OnTransKeyHmi(TransEventArgs args)
		{
			if (transKeyHmi != null)
			{
				transKeyHmi(args);
			}
		}
		/// <summary></summary>
		/// <param name="args"></param>
		public static void OnTransHmiDz(TransEventArgs args)
		{
			if (transHmiDz != null)
			{
				transHmiDz(args);
			}
		}
		/// <summary></summary>
		/// <param name="args"></param>
		public static void OnTransHmiDio(TransEventArgs args)
		{
			if (transHmiDio != null)
			{
				transHmiDio(args);
			}
		}
		/// <summary></summary>
		/// <param name="args"></param>
		public static void OnTransDxHmi(TransEventArgs args)
		{
			if (transDxHmi != null)
			{
				transDxHmi(args);
			}
		}
		/// <summary></summary>
		/// <param name="args"></param>
        public static void OnTransDyHmi(TransEventArgs args)
		{
			if (transDyHmi != null)
			{
				transDyHmi(args);
			}
		}
		/// <summary></summary>
		/// <param name="args"></param>
        public static void OnTransDzHmi(TransEventArgs args)
		{
			if (transDzHmi != null)
			{
				transDzHmi(args);
			}
		}
		/// <summary></summary>
		/// <param name="args"></param>
		public static void OnTransDioHmi(TransEventArgs args)
		{
			if (transDioHmi != null)
			{
				transDioHmi(args);
			}
		}	


		/// <summary></summary>
		/// <param name="args"></param>
		public static void OnTransTcpLog(TransEventArgs args)
		{
			if (transTcpLog != null)
			{
				transTcpLog(args);
			}
		}
        /// <summary></summary>
        /// <param name="args"></param>
        public static void OnTransKeyLog(TransEventArgs args)
        {
            if (transKeyLog != null)
            {
                transKeyLog(args);
            }
        }
		/// <summary></summary>
		/// <param name="args"></param>
		public static void OnTransDxLog(TransEventArgs args)
		{
			if (transDxLog != null)
			{
				transDxLog(args);
			}
		}
		/// <summary></summary>
		/// <param name="args"></param>
        public static void OnTransDyLog(TransEventArgs args)
		{
			if (transDyLog != null)
			{
				transDyLog(args);
			}
		}
		/// <summary></summary>
		/// <param name="args"></param>
        public static void OnTransDzLog(TransEventArgs args)
		{
			if (transDzLog != null)
			{
				transDzLog(args);
			}
		}
		/// <summary></summary>
		/// <param name="args"></param>
		public static void OnTransDioLog(TransEventArgs args)
		{
			if (transDioLog != null)
			{
				transDioLog(args);
			}
		}
        public static void OnTransRfLog(TransEventArgs args)
        {
            if (transRfLog != null)
            {
                transRfLog(args);
            }
        }
		/// <summary></summary>
		/// <param name="args"></param>
		public static void OnTransPlcLog(TransEventArgs args)
		{
			if (transPlcLog != null)
			{
				transPlcLog(args);
			}
		}

        /// <summary></summary>
        /// <param name="args"></param>
        public static void OnTransPlcCDLog(TransEventArgs args)
        {
            if (transPlcCDLog != null)
            {
                transPlcCDLog(args);
            }
        }
	}
	
	/// <summary>Event</summary>
	public class TransEventArgs : EventArgs
	{
		/// <summary>
		/// Both fields start as null, so a handler must allow for either one being unset.
		/// </summary>
		private string strTransMsg;
		private byte[] bytTransByte;

		/// <summary>생성자</summary>
		public TransEventArgs()
		{}
		/// <summary></summary>
		public string TransMsg
		{
			get { return strTransMsg; }
			set { strTransMsg = value; }
		}
		/// <summary></summary>
		public byte[] TransByte
		{
			// The setter stores the array reference itself, so later writes to that array by the
			// sender show through to every holder of these args.
			get { return bytTransByte; }
			set { bytTransByte = value; }
		}
	}
    #endregion

    #region EquipDisp
    public class EquipDisp
    {
        /// <summary>
        /// Tag passed to LogErrorWrite so errors from the display code can be told apart in the
        /// log.
        /// </summary>
        private const string TASK = "EQP";
        /// <summary>
        /// Horizontal pixel margin; GetXLocation removes twice this value from the usable width and
        /// uses it as the fallback result.
        /// </summary>
        private int intXStartPoint = 20;
        /// <summary>
        /// Vertical pixel margin, used by GetYLocation the same way.
        /// </summary>
        private int intYStartPoint = 15;

        /// <summary>
        /// Each display object creates its own LogManage for error output.
        /// </summary>
        LogManage log = new LogManage();

        #region 생성장

        /// <summary>
        /// 생성자
        /// </summary>
        public EquipDisp()
        {
        }


        #endregion


        #region GetXLocation()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strCabinDir"></param>
        /// <param name="intScreenXMax"></param>
        /// <param name="intCurX"></param>
        /// <param name="intXMax"></param>
        /// <returns></returns>
        protected int GetXLocation(string strCabinDir, int intScreenXMax,
            int intCurX, int intXMax)
        {
            //-- 표시할 스크린의 x최대크기를 적게 한후 원래 크기에서 X스타트 포인트 만큼 
            //-- 더해준다
            int intX = intXStartPoint;
            // Example: a 500-pixel panel leaves 460 pixels of travel after the two 20-pixel
            // margins.
            intScreenXMax = intScreenXMax - (intXStartPoint * 2);

            try
            {
                // The position is scaled linearly, with the multiply done before the integer
                // divide. With 460 pixels, intCurX 2500 and intXMax 10000, this gives 115. A zero
                // intXMax throws DivideByZeroException, which is logged, and intX stays at the
                // 20-pixel start.
                intX = intScreenXMax * intCurX / intXMax;

                //-- 크레인진행방향 '+' : '-' 에 따라 결정
                if (Common.strCraneDir.Equals("+"))
                {
                    // A crane direction of '+' only shifts the value by the margin, so 115 becomes
                    // 135.
                    intX = intX + intXStartPoint;
                }
                else
                {
                    // Any other direction mirrors the axis: 115 - 20 = 95, then 460 - 95 = 365, so
                    // the same position lands near the opposite edge.
                    intX = intX - intXStartPoint;
                    intX = intScreenXMax - intX;
                }
                
            }
            catch (Exception e)
            {
                string strMsg = "GetXLocation()메서드 Exception Message[" + e.Message.ToString() + "] ";
                log.LogErrorWrite(TASK, strMsg);
            }

            return intX;
        }
        #endregion

        #region GetYLocation()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strCabinDir"></param>
        /// <param name="intScreenYMax"></param>
        /// <param name="intCurY"></param>
        /// <param name="intYMax"></param>
        /// <returns></returns>
        protected int GetYLocation(string strCabinDir, int intScreenYMax,
            int intCurY, int intYMax)
        {
            int intY = intYStartPoint;
            // With a 300-pixel panel, this leaves 270 pixels after the two 15-pixel margins.
            intScreenYMax = intScreenYMax - (intYStartPoint * 2);

            try
            {
                // For intCurY 3500 of 14000, this is 270 * 3500 / 14000 = 67 after integer
                // truncation.
                intY = intScreenYMax * intCurY / intYMax;


                //-- 포지션모니터의 방향 '+' : '-' 에 따라 결정

                if (Common.strCabinDir.Equals("+"))
                {
                    // A cabin direction of '+' flips the axis: 67 - 15 = 52, then 270 - 52 = 218,
                    // so larger positions are drawn higher on screen.
                    intY = intY - intYStartPoint;
                    intY = intScreenYMax - intY;

                }
                else
                {
                    // Other values keep screen order with the margin added, so 67 becomes 82.
                    intY = intY + intYStartPoint;
                }
            }
            catch
            {
            }

            // On any exception, including a zero intYMax, nothing is logged and the 15-pixel start
            // is returned.
            return intY;
        }
        #endregion
    }
    #endregion

    #region CraneDisp
    /// <summary>
    /// Keeps three labels on the caller's panel: a horizontal line and a vertical line that form a
    /// crosshair, plus an image label whose visibility follows the bVisible argument of CraneMove.
    /// </summary>
    public class CraneDisp : EquipDisp
    {
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ImageList imgList;
        /// <summary>
        /// The screen size is captured once in the constructor. If the panel is resized later, the
        /// line lengths set in CraneMove change, but the scaling does not.
        /// </summary>
        private int intScreenXMax;
        private int intScreenYMax;

        System.Windows.Forms.Label lblCrHor = new System.Windows.Forms.Label();
        System.Windows.Forms.Label lblCrVer = new System.Windows.Forms.Label();
        System.Windows.Forms.Label lblPickSlab = new System.Windows.Forms.Label();

        #region 생성자
        /// <summary>
        /// 
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="imgList"></param>
        public CraneDisp(System.Windows.Forms.Panel panel, System.Windows.Forms.ImageList imgList)
        {
            this.panel = panel;
            this.imgList = imgList;

            //
            // lblCrHor
            // 
            this.panel.Controls.Add(this.lblCrHor);
            this.lblCrHor.BackColor = System.Drawing.Color.White;
            this.lblCrHor.Location = new System.Drawing.Point(0, 0);
            this.lblCrHor.Name = "lblCrHor";
            // The horizontal line starts 2 pixels tall and spans the panel width; CraneMove only
            // moves it by Top.
            this.lblCrHor.Size = new System.Drawing.Size(this.panel.Width, 2);
            this.lblCrHor.TabIndex = 0;
            //
            // lblCrVer
            // 
            this.panel.Controls.Add(this.lblCrVer);
            this.lblCrVer.BackColor = System.Drawing.Color.White;
            this.lblCrVer.Location = new System.Drawing.Point(0, 0);
            this.lblCrVer.Name = "lblCrVer";
            this.lblCrVer.Size = new System.Drawing.Size(2, this.panel.Height);
            this.lblCrVer.TabIndex = 1;
            //
            // lblSlab
            // 
            this.panel.Controls.Add(this.lblPickSlab);
            this.lblPickSlab.BackColor = System.Drawing.Color.Transparent;
            // imgList must hold at least three images, or this index throws inside the
            // constructor.
            this.lblPickSlab.Image = imgList.Images[2];
            this.lblPickSlab.Location = new System.Drawing.Point(0, 0);
            this.lblPickSlab.Name = "lblPickCoil";
            // The 60x30 size matches the -30/-15 offset in CraneMove, which centres this image on
            // the crosshair.
            this.lblPickSlab.Size = new System.Drawing.Size(60, 30);
            this.lblPickSlab.TabIndex = 0;
            this.lblPickSlab.Visible = false;

            intScreenXMax = panel.Width;
            intScreenYMax = panel.Height;

            // Brings the markers in front of controls already on the panel, image last so it
            // covers the lines.
            lblCrHor.BringToFront();
            lblCrVer.BringToFront();
            lblPickSlab.BringToFront();

        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        /// <param name="intCurX"></param>
        /// <param name="intCurY"></param>
        /// <param name="bVisible"></param>
        public void CraneMove(int intCurX, int intCurY, bool bVisible)
        {
            int intXpos = 0;
            int intYpos = 0;

            //-- 슬랩표시부분
            lblPickSlab.Visible = bVisible;

            //-- 세류면 0, 인상이면 14000(셀(+),팬트(-))
            intYpos = GetYLocation(Common.strCabinDir, intScreenYMax, intCurY, Common.intMaxDY);
            // In approach mode, the X axis uses a fixed span instead of Common.intMaxDX, and both
            // lines thicken to 5 pixels.
            if (!Common.m_bApproach)
            {
                intXpos = GetXLocation(Common.strCabinDir, intScreenXMax, intCurX, Common.intMaxDX);
                // Lines are resized from the current panel size on each call, so they return to 2
                // pixels once approach mode ends.
                lblCrHor.Size = new System.Drawing.Size(panel.Width, 2);
                
                lblCrVer.Size = new System.Drawing.Size(2, panel.Height);
            }
            else
            {
                
                // X is mirrored around 10000 and scaled over 20000. For example, intCurX 4000
                // becomes 6000, which is 30% of the usable width before GetXLocation applies its
                // direction adjustment.
                intXpos = GetXLocation(Common.strCabinDir, intScreenXMax, 10000 - intCurX, 20000);
                lblCrHor.Size = new System.Drawing.Size(panel.Width, 5);
                lblCrVer.Size = new System.Drawing.Size(5, panel.Height);
            }

            // Only the moving coordinate of each line changes; the horizontal line keeps Left 0
            // and the vertical line keeps Top 0.
            lblCrHor.Top = intYpos;
            lblCrVer.Left = intXpos;

            // Subtracting half of the 60x30 label size centres the image on the crosshair point.
            lblPickSlab.Location = new System.Drawing.Point(intXpos - 30, intYpos - 15);
        }
    }
    #endregion
}
