/*
 * Shows a monitor window of live server and PLC message traffic and dx, dy and dz offsets, and
 * sends a typed message to the server. The constructor subscribes handlers to static EventTrans
 * events. The server and PLC handlers record messages only while timer1 is enabled: the start
 * button turns it on and closing the form turns it off, so the timer serves as a capture switch.
 * Each message is sorted into a list box by its first five characters. It is added through
 * ListBoxDisp, which marshals the change onto the UI thread, puts the newest entry at the top and
 * drops the oldest past 30 entries. Offset messages are appended directly to their own list boxes
 * and are never trimmed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace CLTS
{
    public class CommStat : Form
    {
        private System.ComponentModel.IContainer components = null;

        #region 로그
        /// <summary>
        /// Handler exceptions are logged under the task name "LOG". Exceptions inside ListBoxDisp
        /// are logged under the list box's Name.
        /// </summary>
        LogManage log = new LogManage();
        string strLogMsg = "";
        string TASK = "LOG";
        #endregion 로그

        private ListBox listBox1;
        private GroupBox groupBox1;
        private ListBox listBox2;
        private GroupBox groupBox2;
        private ListBox listBox3;
        private GroupBox groupBox3;
        private ListBox listBox4;
        private GroupBox groupBox4;
        private ListBox listBox5;
        private GroupBox groupBox5;
        private ListBox listBox7;
        private ListBox listBox6;
        private TextBox Sever_Msg;
        private Label label1;
        private Button button1;
        private Button button2;
        private Button button3;
        private Timer timer1;

        /// <summary>
        /// Set only by the HmiScreen constructor. button1 reaches the server socket through it, so
        /// sending needs that constructor.
        /// </summary>
        private HmiScreen frmParent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components   = new System.ComponentModel.Container();
            this.listBox1     = new ListBox();
            this.groupBox1    = new GroupBox();
            this.listBox2     = new ListBox();
            this.groupBox2    = new GroupBox();
            this.listBox3     = new ListBox();
            this.groupBox3    = new GroupBox();
            this.listBox4     = new ListBox();
            this.groupBox4    = new GroupBox();
            this.listBox5     = new ListBox();
            this.groupBox5    = new GroupBox();
            this.listBox7     = new ListBox();
            this.listBox6     = new ListBox();
            this.Sever_Msg    = new TextBox();
            this.label1       = new Label();
            this.button1      = new Button();
            this.button2      = new Button();
            this.button3      = new Button();
            this.timer1       = new Timer(this.components);

            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(6, 20);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(467, 220);
            this.listBox1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox2);
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(938, 245);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "서버 메세지 송신/수신";
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(479, 20);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(453, 220);
            this.listBox2.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listBox3);
            this.groupBox2.Location = new System.Drawing.Point(12, 263);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(110, 236);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dx 통신";
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.ItemHeight = 12;
            this.listBox3.Location = new System.Drawing.Point(6, 20);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(98, 208);
            this.listBox3.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listBox4);
            this.groupBox3.Location = new System.Drawing.Point(138, 263);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(110, 236);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dy 통신";
            // 
            // listBox4
            // 
            this.listBox4.FormattingEnabled = true;
            this.listBox4.ItemHeight = 12;
            this.listBox4.Location = new System.Drawing.Point(6, 20);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(98, 208);
            this.listBox4.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.listBox5);
            this.groupBox4.Location = new System.Drawing.Point(254, 263);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(110, 236);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Dz 통신";
            // 
            // listBox5
            // 
            this.listBox5.FormattingEnabled = true;
            this.listBox5.ItemHeight = 12;
            this.listBox5.Location = new System.Drawing.Point(6, 20);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(98, 208);
            this.listBox5.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.listBox7);
            this.groupBox5.Controls.Add(this.listBox6);
            this.groupBox5.Location = new System.Drawing.Point(375, 263);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(575, 236);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "PLC 메세지 송신/수신";
            // 
            // listBox7
            // 
            this.listBox7.FormattingEnabled = true;
            this.listBox7.ItemHeight = 12;
            this.listBox7.Location = new System.Drawing.Point(287, 20);
            this.listBox7.Name = "listBox7";
            this.listBox7.Size = new System.Drawing.Size(282, 208);
            this.listBox7.TabIndex = 1;
            // 
            // listBox6
            // 
            this.listBox6.FormattingEnabled = true;
            this.listBox6.ItemHeight = 12;
            this.listBox6.Location = new System.Drawing.Point(6, 20);
            this.listBox6.Name = "listBox6";
            this.listBox6.Size = new System.Drawing.Size(275, 208);
            this.listBox6.TabIndex = 0;
            // 
            // Sever_Msg
            // 
            this.Sever_Msg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Sever_Msg.Font = new System.Drawing.Font("굴림", 17.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Sever_Msg.Location = new System.Drawing.Point(139, 512);
            this.Sever_Msg.Name = "Sever_Msg";
            this.Sever_Msg.Size = new System.Drawing.Size(600, 34);
            this.Sever_Msg.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(12, 512);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 35);
            this.label1.TabIndex = 6;
            this.label1.Text = "송신메세지";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(745, 512);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(91, 34);
            this.button1.TabIndex = 8;
            this.button1.Text = "서버 송신";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(859, 512);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(91, 34);
            this.button2.TabIndex = 9;
            this.button2.Text = "PLC 송신";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(745, 552);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(205, 50);
            this.button3.TabIndex = 10;
            this.button3.Text = "수신 테스트 시작";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CommStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 614);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Sever_Msg);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "CommStat";
            this.Text = "CommStat";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CommStat_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each holds the last offset text received, as "dx = " followed by the raw message.
        /// </summary>
        public string strDx = "dx = ";
        public string strDy = "dy = ";
        public string strDz = "dz = ";

        public CommStat()
        {
            InitializeComponent();

            // The handlers are attached as soon as the form exists. Every incoming message
            // therefore calls them, and TcpRecv, PlcRecv and PlcCDRecv drop it unless capture has
            // been started.
            EventTrans.transTcpHmi          += new TransEventHandler(TcpRecv);
            EventTrans.transDxLog           += new TransEventHandler(DxRecv);
            EventTrans.transDyLog           += new TransEventHandler(DyRecv);
            EventTrans.transDzLog           += new TransEventHandler(DzRecv);
            EventTrans.transPlcHmi          += new TransEventHandler(PlcRecv);
            EventTrans.transPlcCDHmi        += new TransEventHandler(PlcCDRecv);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls and subscriptions are set up
        /// before the parent is stored.
        /// </summary>
        public CommStat(HmiScreen frmParent)
            : this()
        {
            this.frmParent = frmParent;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Enabling the timer is what starts capture, because the receive handlers check
            // timer1.Enabled before doing anything.
            this.timer1.Enabled = true;
        }

        private void CommStat_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops capture and detaches the handlers, so messages that arrive after closing are
            // not written to the disposed list boxes and the closed form is not kept alive.
            this.timer1.Enabled = false;
            EventTrans.transTcpHmi          -= new TransEventHandler(TcpRecv);
            EventTrans.transDxLog           -= new TransEventHandler(DxRecv);
            EventTrans.transDyLog           -= new TransEventHandler(DyRecv);
            EventTrans.transDzLog           -= new TransEventHandler(DzRecv);
            EventTrans.transPlcHmi          -= new TransEventHandler(PlcRecv);
            EventTrans.transPlcCDHmi        -= new TransEventHandler(PlcCDRecv);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty box sends nothing. Any other text is passed to the server socket unchanged,
            // with no header or padding added.
            if (Sever_Msg.Text != "")
            {
                frmParent.SerSs.SocketSend(Sever_Msg.Text);
            }
        }

        /// <summary>
        /// Server messages starting with "YHPCR" go to listBox1 on the left. "YHPCS" messages and
        /// all other prefixes go to listBox2.
        /// </summary>
        public void TcpRecv(TransEventArgs args)
        {
            if (!timer1.Enabled)
            {
                return;
            }
            try
            {
                // Substring(0, 7) throws for a message shorter than 7 characters. The catch below
                // logs it, so such a message is never listed.
                string strMSg_ID    = args.TransMsg.Substring(0, 7).Trim();         // 전송ID

                // Timestamps use local time at arrival, for example "[20240105 14:03:22]
                // [message]".
                string listMsg      = "[" + string.Format("{0:yyyyMMdd HH:mm:ss}", DateTime.Now) + "] " +
                                      "[" + args.TransMsg + "]";
                if (args.TransMsg.Substring(0, 5).Equals("YHPCS"))
                {
                    ListBoxDisp(listBox2, listMsg, 30);
                }
                else if (args.TransMsg.Substring(0, 5).Equals("YHPCR"))
                {                              
                    ListBoxDisp(listBox1, listMsg, 30);
                }
                else
                {
                    ListBoxDisp(listBox2, listMsg, 30);
                }
            }
            catch (Exception ex)
            {
                strLogMsg = "화면수신이벤트 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }

        }

        /// <summary>
        /// PLC messages starting with "YHPCR" go to listBox6. "YHPCS" messages and all other
        /// prefixes go to listBox7.
        /// </summary>
        public void PlcRecv(TransEventArgs args)
        {
            if (!timer1.Enabled)
            {
                return;
            }
            try
            {
                string strMSg_ID    = args.TransMsg.Substring(0, 7).Trim();         // 전송ID

                string listMsg      = "[" + string.Format("{0:yyyyMMdd HH:mm:ss}", DateTime.Now) + "] " +
                                      "[" + args.TransMsg + "]";
                if (args.TransMsg.Substring(0, 5).Equals("YHPCS"))
                {
                    ListBoxDisp(listBox7, listMsg, 30);
                }
                else if (args.TransMsg.Substring(0, 5).Equals("YHPCR"))
                {
                    ListBoxDisp(listBox6, listMsg, 30);
                }
                else
                {
                    ListBoxDisp(listBox7, listMsg, 30);
                }
            }
            catch (Exception ex)
            {
                strLogMsg = "화면수신이벤트 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }

        }

        /// <summary>
        /// Same routing as PlcRecv, keyed on different prefixes: "YHRCD" messages go to listBox6,
        /// and "YHPCD" messages and all others go to listBox7.
        /// </summary>
        public void PlcCDRecv(TransEventArgs args)
        {
            if (!timer1.Enabled)
            {
                return;
            }
            try
            {
                string strMSg_ID    = args.TransMsg.Substring(0, 7).Trim();         // 전송ID

                string listMsg      = "[" + string.Format("{0:yyyyMMdd HH:mm:ss}", DateTime.Now) + "] " +
                                      "[" + args.TransMsg + "]";
                if (args.TransMsg.Substring(0, 5).Equals("YHPCD"))
                {
                    ListBoxDisp(listBox7, listMsg, 30);
                }
                else if (args.TransMsg.Substring(0, 5).Equals("YHRCD"))
                {
                    ListBoxDisp(listBox6, listMsg, 30);
                }
                else
                {
                    ListBoxDisp(listBox7, listMsg, 30);
                }
            }
            catch (Exception ex)
            {
                strLogMsg = "화면수신이벤트 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }

        }


        /// <summary>
        /// Adds to the bottom of listBox3 with no length limit and without Invoke, unlike the
        /// capture handlers. It also runs whether or not capture has been started.
        /// </summary>
        public void DxRecv(TransEventArgs args)
        {
            strDx = "dx = " + args.TransMsg;
            listBox3.Items.Add(strDx);
        }

        public void DyRecv(TransEventArgs args)
        {
            strDy = "dy = " + args.TransMsg;
            listBox4.Items.Add(strDy);
        }

        public void DzRecv(TransEventArgs args)
        {
            strDz = "dz = " + args.TransMsg;
            listBox5.Items.Add(strDz);
        }


        /// <summary>
        /// Puts the newest entry at the top and keeps at most 20 entries: the 21st insert makes
        /// Count 21, so the item at index 20, the oldest, is removed. It changes the list box on
        /// the calling thread.
        /// </summary>
        public void ListBoxDisp(ListBox listbox, string strListMsg)
        {
            lock (this)
            {
                try
                {
                    // Inserting at index 0 puts the newest entry at the top. That is why the
                    // overflow check removes the last index.
                    listbox.Items.Insert(0, strListMsg);
                    if (listbox.Items.Count > 20)
                        listbox.Items.RemoveAt(listbox.Items.Count - 1);

                }
                catch(Exception e)
                {
                    string strErrMsg = "ListBox Write Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                    strErrMsg = strErrMsg + "  [COUNT : " + listbox.Items.Count.ToString().PadLeft(5) + "]";
                    string strTask = listbox.Name.ToString();
                    log.LogErrorWrite(strTask, strErrMsg);
                }
            }
        }

        /// <summary>
        /// Used by the capture handlers. The body runs on the UI thread through Invoke, which
        /// blocks the caller until it finishes, and lock(this) makes concurrent callers wait their
        /// turn. With a limit of 30, the 31st insert makes Count 31, so index 30, the oldest entry,
        /// is removed.
        /// </summary>
        public void ListBoxDisp(ListBox listbox, string strListMsg, int intListCnt)
        {
            lock (this)
            {
                try
                {
                    // 리스트 박스를 메인폼 스레드에서 접근하여 조작함에 따라 Exception이 발생함
                    // 해당 이슈를 해결하기 위해서 델리게이트 방식을 통해서 처리하도록 해야 함.
                    this.Invoke((MethodInvoker)delegate 
                    {
                        listbox.Items.Insert(0, strListMsg);
                        if (listbox.Items.Count > intListCnt)
                            listbox.Items.RemoveAt(listbox.Items.Count - 1);
                    });
                }
                catch (Exception e)
                {
                    // Exceptions from Invoke, or from the delegate run through it, arrive here and
                    // are logged with the list's current item count.
                    string strErrMsg = "ListBox Write Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                    strErrMsg = strErrMsg + "  [COUNT : " + listbox.Items.Count.ToString().PadLeft(5) + "]";
                    string strTask = listbox.Name.ToString();
                    log.LogErrorWrite(strTask, strErrMsg);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (Sever_Msg.Text != "")
            {
                frmParent.PlcSs.SocketSend(Sever_Msg.Text);
            }
        }
    }
}
