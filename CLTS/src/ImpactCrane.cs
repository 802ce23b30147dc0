/*
 * Draws one crane on a panel as an outline of thin lime labels, a gold number tag and a white
 * distance caption, and slides them sideways as position updates arrive. CraneCreate must run
 * first: it adds the labels to the panel and records the panel size. CraneMove later passes that
 * size to GetXLocation together with Common.strCabinDir and Common.intMaxDX. CraneMove then places
 * every label around the mapped X, CraneName sets the tag text, and CraneVisible shows or hides
 * all six labels together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
	public class ImpactCrane :EquipDisp
	{		
        /// <summary>
        /// The top and bottom bars (20 by 2 pixels) and the left and right posts (2 pixels wide)
        /// together form the crane outline.
        /// </summary>
        private System.Windows.Forms.Label lblCrUp = new Label();
        private System.Windows.Forms.Label lblCrDn = new Label();
        private System.Windows.Forms.Label lblCrLeft = new Label();
        private System.Windows.Forms.Label lblCrRight = new Label();        
        private System.Windows.Forms.Label lblNo = new Label();
        private System.Windows.Forms.Label lblLocation = new Label();


        private System.Windows.Forms.Panel panel;
        /// <summary>
        /// The panel size is captured in CraneCreate, not in the constructor, so both values stay 0
        /// until then; later resizes of the panel are not picked up.
        /// </summary>
        private int intScreenXMax;
        private int intScreenYMax;


        public  ImpactCrane( System.Windows.Forms.Panel panel )
        {
            this.panel = panel;            
        }
        

        /// <summary>
        /// intXPosi is the starting left edge in panel pixels. Label heights and positions are read
        /// from the panel's current height, so the panel should already have its final size, and
        /// CraneMove depends on this method having run.
        /// </summary>
        public void CraneCreate( int intXPosi )
        {
            panel.Controls.Add(this.lblLocation);
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
            this.lblLocation.ForeColor = System.Drawing.Color.White;
            this.lblLocation.Location = new System.Drawing.Point(intXPosi -10, panel.Height - 20);
            this.lblLocation.Name = "lblLoaction";
            this.lblLocation.Size = new System.Drawing.Size(60, 20);
            this.lblLocation.TabIndex = 6;
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      

            panel.Controls.Add(this.lblCrUp);
            this.lblCrUp.BackColor = System.Drawing.Color.Lime;
            this.lblCrUp.Location = new System.Drawing.Point(intXPosi, 2);
            this.lblCrUp.Name = "lblCrUp";
            this.lblCrUp.Size = new System.Drawing.Size(20, 2);
            this.lblCrUp.TabIndex = 0;


            panel.Controls.Add(this.lblCrDn);
            this.lblCrDn.BackColor = System.Drawing.Color.Lime;
            this.lblCrDn.Location = new System.Drawing.Point(intXPosi, panel.Height - 22);
            this.lblCrDn.Name = "lblCrDn";
            this.lblCrDn.Size = new System.Drawing.Size(20, 2);
            this.lblCrDn.TabIndex = 2;


            panel.Controls.Add(this.lblCrLeft);
            this.lblCrLeft.BackColor = System.Drawing.Color.Lime;
            this.lblCrLeft.Location = new System.Drawing.Point(intXPosi , 2);
            this.lblCrLeft.Name = "lblCrLeft";
            // The left post stops 22 pixels above the bottom, level with lblCrDn, while the right
            // post runs to 4 pixels above the bottom.
            this.lblCrLeft.Size = new System.Drawing.Size(2, panel.Height - 22 );
            this.lblCrLeft.TabIndex = 3;
            

            panel.Controls.Add(this.lblCrRight);
            this.lblCrRight.BackColor = System.Drawing.Color.Lime;
            this.lblCrRight.Location = new System.Drawing.Point(intXPosi + 20, 2);
            this.lblCrRight.Name = "lblRight";
            this.lblCrRight.Size = new System.Drawing.Size(2, panel.Height - 4);
            this.lblCrRight.TabIndex = 4;
            
            panel.Controls.Add(this.lblNo);
            this.lblNo.BackColor = System.Drawing.Color.Gold;
            this.lblNo.Font = new System.Drawing.Font("굴림체", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
            this.lblNo.ForeColor = System.Drawing.Color.Black;
            this.lblNo.Location = new System.Drawing.Point(intXPosi , this.panel.Height - 80);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(22, 40);
            this.lblNo.TabIndex = 5;
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            intScreenXMax = panel.Width;
            intScreenYMax = panel.Height;


            // Each BringToFront puts its label above the ones raised before it, so lblLocation
            // ends up on top and lblNo lowest of the six.
            this.lblNo.BringToFront();
            this.lblCrDn.BringToFront();
            this.lblCrUp.BringToFront();
            this.lblCrRight.BringToFront();
            this.lblCrLeft.BringToFront();
            this.lblLocation.BringToFront();
        }

        public void CraneVisible( bool bVisible )
        {
            lblCrUp.Visible = bVisible;
            lblCrDn.Visible = bVisible;
            lblCrRight.Visible = bVisible;
            lblCrLeft.Visible = bVisible;
            lblNo.Visible = bVisible;
            lblLocation.Visible = bVisible;       
        }

        /// <summary>
        /// intCurX is in the same units as Common.intMaxDX. The outline stays 20 pixels wide around
        /// the mapped X: for a mapped X of 200, the bars, left post and tag start at 190 and the
        /// right post sits at 210.
        /// </summary>
        public void CraneMove( int intCurX, int intDirection  )
        {                         
            int intXposi = 0;
            

            intXposi = GetXLocation( Common.strCabinDir, intScreenXMax, intCurX, Common.intMaxDX );
            
            lblCrUp.Left = intXposi-10;
            lblCrDn.Left = intXposi-10;
            lblCrRight.Left = intXposi+10;
            lblCrLeft.Left = intXposi-10;                        
            lblNo.Left = intXposi -10;

            // The caption moves only for direction 3 or 9, to 30 pixels left of the mapped X; for
            // any other value it keeps its last position.
            if( intDirection == 3)
                lblLocation.Left = intXposi -30;

            if( intDirection == 9)
                lblLocation.Left = intXposi - 30;
            

            // Shows the absolute gap to Common.intDX, so for intCurX 12000 and intDX 15000 the
            // caption reads 3000 whichever side the crane is on.
            lblLocation.Text = Convert.ToString( Math.Abs( (intCurX - Common.intDX)  ) );            
        }
    

        public void CraneName( string strCrName )
        {
            lblNo.Text = strCrName;
        }
    }
}
