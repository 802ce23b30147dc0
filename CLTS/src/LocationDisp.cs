/*
 * Draws a target marker and a product label on a panel, placing them from crane coordinates. The
 * constructor records the panel size, and CreateControl adds both labels hidden. The pick, put and
 * ready methods map X and Y through GetXLocation and GetYLocation with Common.strCabinDir and the
 * Common.intMaxDX and Common.intMaxDY limits, and WaitDisp hides both again. Common.m_bApproach
 * switches pick and put to a larger marker centred across the panel, whose X no longer follows the
 * coordinate.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
	public class LocationDisp : EquipDisp
	{		
        private System.Windows.Forms.Label lblTarget = new Label();
        private System.Windows.Forms.Label lblProduct = new Label();

        private System.Windows.Forms.Panel panel;
        private ImageList imgList;
        /// <summary>
        /// The panel size is captured once in the constructor, so the panel should already be
        /// sized; later changes are not seen.
        /// </summary>
        private int intScreenXMax;
        private int intScreenYMax;        

        public LocationDisp(System.Windows.Forms.Panel panel, System.Windows.Forms.ImageList imgList)
        {
            this.panel = panel;
            this.imgList = imgList;
            this.intScreenXMax = panel.Width;
            this.intScreenYMax = panel.Height;
        }


        /// <summary>
        /// This must run before any display method for the labels to appear on the panel. Both
        /// labels start hidden, and lblProduct is raised last so it draws above lblTarget.
        /// </summary>
        public void CreateControl()
        {
            this.panel.Controls.Add(this.lblProduct);
            this.lblProduct.BackColor = System.Drawing.Color.Yellow;
            this.lblProduct.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;            
            this.lblProduct.Location = new System.Drawing.Point(0, 0);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(60, 30);
            this.lblProduct.TabIndex = 1;
            this.lblProduct.Visible = false;

            this.panel.Controls.Add( this.lblTarget );
            this.lblTarget.BackColor = System.Drawing.Color.Red;
            this.lblTarget.Location = new System.Drawing.Point(0, 0);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(10, 10);
            this.lblTarget.TabIndex = 0;
            this.lblTarget.Visible = false;
            this.lblTarget.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            
                                         
            this.lblTarget.BringToFront();
            this.lblProduct.BringToFront();
        }


        public void WaitDisp()
        {
            lblTarget.Visible = false;
            lblProduct.Visible = false;
        }
        
        #region [ 단순 위치 Display ]
        /// <summary>
        /// When bVisible is true, the marker is shown in red. When it is false, the marker is only
        /// recoloured light green and keeps its current visibility, so a marker that is already
        /// hidden stays hidden.
        /// </summary>
        public void PickDisp( int intX, int intY, bool bVisible, int intOrdCnt )
        {
            int intXposi = 0;
			int intYposi = 0;

            if( bVisible == true )
            {
                lblTarget.Visible = bVisible;                                                                         

                lblTarget.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                lblTarget.BackColor = System.Drawing.Color.LightGreen;
            }
            
            intYposi = GetYLocation( Common.strCabinDir, intScreenYMax, intY, Common.intMaxDY );

            // In normal mode, an 8-pixel marker is offset by 3 so it sits over the mapped point.
            if( Common.m_bApproach == false )
            {
                
                intXposi = GetXLocation( Common.strCabinDir, intScreenXMax, intX, Common.intMaxDX );            
                
                lblTarget.Size = new System.Drawing.Size(8,8);
                lblTarget.Location = new System.Drawing.Point(intXposi-3, intYposi-3);
            }
            else
            {
                // Approach mode pins X to the middle of the panel: with a 600-pixel panel, the
                // 15-pixel marker's left edge is at 295. Y still follows the coordinate.
                intXposi = intScreenXMax/2;

                lblTarget.Size = new System.Drawing.Size(15,15);
                lblTarget.Location = new System.Drawing.Point(intXposi-5, intYposi-5);
            }            

       }

        /// <summary>
        /// Follows the same placement and colour rules as PickDisp, and also clears any image on
        /// lblProduct.
        /// </summary>
        public void PutDisp(int intX, int intY, bool bVisible )
        {
            int intXposi = 0;
            int intYposi = 0;

            if( bVisible == true )
            {                
                lblTarget.Visible = bVisible;

                lblTarget.BackColor = System.Drawing.Color.Red;                         
            }
            else
            {
                lblTarget.BackColor = System.Drawing.Color.LightGreen;
            }

            intYposi = GetYLocation( Common.strCabinDir, intScreenYMax, intY, Common.intMaxDY );

            if( Common.m_bApproach == false )
            {
                intXposi = GetXLocation( Common.strCabinDir, intScreenXMax, intX, Common.intMaxDX );                        
            

                lblTarget.Size = new System.Drawing.Size(8,8);
                lblTarget.Location = new System.Drawing.Point(intXposi-3, intYposi-3);
            }
            else
            {
                intXposi = intScreenXMax /2;

                lblTarget.Size = new System.Drawing.Size(15,15);
                lblTarget.Location = new System.Drawing.Point(intXposi-5, intYposi-5);
            }

            lblProduct.Image = null;
            
        }

		/// <summary>
		/// Unlike pick and put, this sets both labels' visibility in either direction and ignores
		/// Common.m_bApproach. At 60 by 30, lblProduct is centred on the mapped point. lblTarget
		/// keeps whatever size the last pick or put gave it and is placed 60 pixels left of and 30
		/// pixels above that point.
		/// </summary>
		public void ReadyDisp( int intX, int intY, bool bVisible )
		{		
			lblTarget.Visible = bVisible;

			lblProduct.Visible = bVisible;
			
			int intXposi = GetXLocation( Common.strCabinDir, intScreenXMax, intX, Common.intMaxDX );
			int intYposi = GetYLocation( Common.strCabinDir, intScreenYMax, intY, Common.intMaxDY );

			lblTarget.Location = new System.Drawing.Point(intXposi - 60, intYposi - 30);
			lblProduct.Location = new System.Drawing.Point(intXposi - 30, intYposi - 15);

			lblProduct.Image = null;

			
		}


        #endregion
    }
}
