using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
namespace CLTS
{
	public partial class RequestSch
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancle;
		private C1.Win.C1FlexGrid.C1FlexGrid GridSch;

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CLTS.RequestSch));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.GridSch = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.GridSch)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnOk.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOk.Location = new System.Drawing.Point(351, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(158, 71);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "작업요청";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.BackColor = System.Drawing.Color.LightSalmon;
            this.btnCancle.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancle.Location = new System.Drawing.Point(351, 92);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(158, 71);
            this.btnCancle.TabIndex = 2;
            this.btnCancle.Text = "취소";
            this.btnCancle.UseVisualStyleBackColor = false;
            this.btnCancle.Click += new System.EventHandler(this.button2_Click);
            // 
            // GridSch
            // 
            this.GridSch.AllowEditing = false;
            this.GridSch.BackColor = System.Drawing.Color.White;
            this.GridSch.ColumnInfo = resources.GetString("GridSch.ColumnInfo");
            this.GridSch.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.GridSch.Location = new System.Drawing.Point(12, 12);
            this.GridSch.Name = "GridSch";
            this.GridSch.Rows.Count = 13;
            this.GridSch.Rows.DefaultSize = 22;
            this.GridSch.Rows.MaxSize = 45;
            this.GridSch.Rows.MinSize = 45;
            this.GridSch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GridSch.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.GridSch.Size = new System.Drawing.Size(325, 589);
            this.GridSch.StyleInfo = resources.GetString("GridSch.StyleInfo");
            this.GridSch.TabIndex = 3;
            this.GridSch.Click += new System.EventHandler(this.GridSch_Click);
            // 
            // RequestSch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 609);
            this.Controls.Add(this.GridSch);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RequestSch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RequestSch";
            this.Load += new System.EventHandler(this.RequestSch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridSch)).EndInit();
            this.ResumeLayout(false);

		}



		#endregion

    }
}
