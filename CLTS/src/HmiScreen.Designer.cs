namespace CLTS
{
    public partial class HmiScreen : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HmiScreen));
            this.backpanel4 = new System.Windows.Forms.Panel();
            this.btnPLCCDCommand = new System.Windows.Forms.Button();
            this.btnPLCCDState = new System.Windows.Forms.Button();
            this.Local_Msg = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Sever_Msg = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.backpanel3 = new System.Windows.Forms.Panel();
            this.btn_FORCE_TAKE_UP = new System.Windows.Forms.Button();
            this.btn_FORCE_TAKE_DOWN = new System.Windows.Forms.Button();
            this.btn_REQ_FAULT = new System.Windows.Forms.Button();
            this.btn_REQ_ONOFFMODE = new System.Windows.Forms.Button();
            this.btn_REQ_JOB = new System.Windows.Forms.Button();
            this.btn_REQ_INIT = new System.Windows.Forms.Button();
            this.btn_TAKE_DOWN = new System.Windows.Forms.Button();
            this.btn_TAKE_UP = new System.Windows.Forms.Button();
            this.backpanel1 = new System.Windows.Forms.Panel();
            this.btn_REQ_SCH = new System.Windows.Forms.Button();
            this.btnLOAD_INFO = new System.Windows.Forms.Button();
            this.btnGRIP_INFO = new System.Windows.Forms.Button();
            this.btnDIO_INFO = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPLCCD = new System.Windows.Forms.Button();
            this.btnModPLCCD = new System.Windows.Forms.Button();
            this.btnModAuto = new System.Windows.Forms.Button();
            this.btnPLC = new System.Windows.Forms.Button();
            this.btnModCha = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lblTimer = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnFAULT_INFO = new System.Windows.Forms.Button();
            this.btnINIT_INFO = new System.Windows.Forms.Button();
            this.btnDZLASER_INFO = new System.Windows.Forms.Button();
            this.btnDYLASER_INFO = new System.Windows.Forms.Button();
            this.btnDXLASER_INFO = new System.Windows.Forms.Button();
            this.btnSERVER_INFO = new System.Windows.Forms.Button();
            this.btnONOFLINE_INFO = new System.Windows.Forms.Button();
            this.backpanel2 = new System.Windows.Forms.Panel();
            this.lblIL_HFL_IN = new System.Windows.Forms.Label();
            this.lblIL_HFL_OUT = new System.Windows.Forms.Label();
            this.lblIL_SPM_IN = new System.Windows.Forms.Label();
            this.lblIL_SPM_OUT = new System.Windows.Forms.Label();
            this.lblIL_CONV = new System.Windows.Forms.Label();
            this.lblIL_CAR5 = new System.Windows.Forms.Label();
            this.lblIL_CAR4 = new System.Windows.Forms.Label();
            this.lblIL_CAR3 = new System.Windows.Forms.Label();
            this.lblIL_CAR2 = new System.Windows.Forms.Label();
            this.lblIL_CAR1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_IL_Pick = new System.Windows.Forms.Button();
            this.lbl_IL_Pick = new System.Windows.Forms.Label();
            this.lbl_IL_Car = new System.Windows.Forms.Label();
            this.lbl_IL_Sca = new System.Windows.Forms.Label();
            this.btn_IL_Car = new System.Windows.Forms.Button();
            this.btn_IL_Sca = new System.Windows.Forms.Button();
            this.btnIL_HFL_IN = new System.Windows.Forms.Button();
            this.btnIL_HFL_OUT = new System.Windows.Forms.Button();
            this.btnIL_SPM_IN = new System.Windows.Forms.Button();
            this.btnIL_SPM_OUT = new System.Windows.Forms.Button();
            this.btnIL_CONV = new System.Windows.Forms.Button();
            this.btnIL_CAR5 = new System.Windows.Forms.Button();
            this.btnIL_CAR4 = new System.Windows.Forms.Button();
            this.btnIL_CAR3 = new System.Windows.Forms.Button();
            this.btnIL_CAR2 = new System.Windows.Forms.Button();
            this.btnIL_CAR1 = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.lbl_CARJOB_INFO_GBN = new System.Windows.Forms.Label();
            this.lbl_COIL_WEIGHT = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_COIL_WIDTH = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbl_COIL_OUT_DIA = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbl_COIL_THICK = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnNO5_BGY_STOP = new System.Windows.Forms.Button();
            this.btnNO4_BGY_STOP = new System.Windows.Forms.Button();
            this.btnNO3_BGY_STOP = new System.Windows.Forms.Button();
            this.btnNO2_BGY_STOP = new System.Windows.Forms.Button();
            this.btnNO1_BGY_STOP = new System.Windows.Forms.Button();
            this.label82 = new System.Windows.Forms.Label();
            this.lbl_NEXT_JOB_DOWN = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.lbl_NEXT_JOB_COIL = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.lbl_NEXT_JOB_NAME = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lbl_NEXT_JOB_UP = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lbl_CARJOB_JISI_DATA = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lbl_CARJOB_INFO_NUM = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lbl_CARJOB_INFO_TERM = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_GAP_DZ = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_GAP_DX = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_NOW_DX = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_TARGET_DX = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_GAP_DY = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_NOW_DY = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_TARGET_DY = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_NOW_DZ = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_TARGET_DZ = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lbl_NOW_JOB_NAME = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_NOW_JOB_DOWN = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_COIL_NO = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_NOW_JOB_UP = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlCrane = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.backpanel4.SuspendLayout();
            this.backpanel3.SuspendLayout();
            this.backpanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.backpanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // backpanel4
            // 
            this.backpanel4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.backpanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backpanel4.Controls.Add(this.btnPLCCDCommand);
            this.backpanel4.Controls.Add(this.btnPLCCDState);
            this.backpanel4.Controls.Add(this.Local_Msg);
            this.backpanel4.Controls.Add(this.label2);
            this.backpanel4.Controls.Add(this.Sever_Msg);
            this.backpanel4.Controls.Add(this.label1);
            this.backpanel4.Location = new System.Drawing.Point(1, 660);
            this.backpanel4.Name = "backpanel4";
            this.backpanel4.Size = new System.Drawing.Size(1014, 83);
            this.backpanel4.TabIndex = 1;
            // 
            // btnPLCCDCommand
            // 
            this.btnPLCCDCommand.BackColor = System.Drawing.Color.LightGray;
            this.btnPLCCDCommand.Enabled = false;
            this.btnPLCCDCommand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLCCDCommand.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPLCCDCommand.Location = new System.Drawing.Point(922, 43);
            this.btnPLCCDCommand.Name = "btnPLCCDCommand";
            this.btnPLCCDCommand.Size = new System.Drawing.Size(85, 34);
            this.btnPLCCDCommand.TabIndex = 22;
            this.btnPLCCDCommand.Text = "오른쪽 정지";
            this.btnPLCCDCommand.UseVisualStyleBackColor = false;
            this.btnPLCCDCommand.Visible = false;
            // 
            // btnPLCCDState
            // 
            this.btnPLCCDState.BackColor = System.Drawing.Color.LightGray;
            this.btnPLCCDState.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.btnPLCCDState.Enabled = false;
            this.btnPLCCDState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLCCDState.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPLCCDState.Location = new System.Drawing.Point(922, 4);
            this.btnPLCCDState.Name = "btnPLCCDState";
            this.btnPLCCDState.Size = new System.Drawing.Size(85, 34);
            this.btnPLCCDState.TabIndex = 21;
            this.btnPLCCDState.Text = "정상구간";
            this.btnPLCCDState.UseVisualStyleBackColor = false;
            this.btnPLCCDState.Visible = false;
            // 
            // Local_Msg
            // 
            this.Local_Msg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Local_Msg.Font = new System.Drawing.Font("굴림", 17.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Local_Msg.Location = new System.Drawing.Point(85, 43);
            this.Local_Msg.Name = "Local_Msg";
            this.Local_Msg.ReadOnly = true;
            this.Local_Msg.Size = new System.Drawing.Size(923, 34);
            this.Local_Msg.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(4, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 35);
            this.label2.TabIndex = 2;
            this.label2.Text = "차상국";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Sever_Msg
            // 
            this.Sever_Msg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Sever_Msg.Font = new System.Drawing.Font("굴림", 17.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Sever_Msg.Location = new System.Drawing.Point(85, 4);
            this.Sever_Msg.Name = "Sever_Msg";
            this.Sever_Msg.ReadOnly = true;
            this.Sever_Msg.Size = new System.Drawing.Size(923, 34);
            this.Sever_Msg.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 35);
            this.label1.TabIndex = 0;
            this.label1.Text = "지상국";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // backpanel3
            // 
            this.backpanel3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.backpanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backpanel3.Controls.Add(this.btn_FORCE_TAKE_UP);
            this.backpanel3.Controls.Add(this.btn_FORCE_TAKE_DOWN);
            this.backpanel3.Controls.Add(this.btn_REQ_FAULT);
            this.backpanel3.Controls.Add(this.btn_REQ_ONOFFMODE);
            this.backpanel3.Controls.Add(this.btn_REQ_JOB);
            this.backpanel3.Controls.Add(this.btn_REQ_INIT);
            this.backpanel3.Controls.Add(this.btn_TAKE_DOWN);
            this.backpanel3.Controls.Add(this.btn_TAKE_UP);
            this.backpanel3.Location = new System.Drawing.Point(1, 596);
            this.backpanel3.Name = "backpanel3";
            this.backpanel3.Size = new System.Drawing.Size(1014, 65);
            this.backpanel3.TabIndex = 2;
            // 
            // btn_FORCE_TAKE_UP
            // 
            this.btn_FORCE_TAKE_UP.BackColor = System.Drawing.Color.LightBlue;
            this.btn_FORCE_TAKE_UP.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_FORCE_TAKE_UP.FlatAppearance.BorderSize = 2;
            this.btn_FORCE_TAKE_UP.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_FORCE_TAKE_UP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_FORCE_TAKE_UP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_FORCE_TAKE_UP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_FORCE_TAKE_UP.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_FORCE_TAKE_UP.Location = new System.Drawing.Point(771, 4);
            this.btn_FORCE_TAKE_UP.Name = "btn_FORCE_TAKE_UP";
            this.btn_FORCE_TAKE_UP.Size = new System.Drawing.Size(110, 55);
            this.btn_FORCE_TAKE_UP.TabIndex = 9;
            this.btn_FORCE_TAKE_UP.Text = "강제 권상 요구";
            this.btn_FORCE_TAKE_UP.UseVisualStyleBackColor = false;
            // 
            // btn_FORCE_TAKE_DOWN
            // 
            this.btn_FORCE_TAKE_DOWN.BackColor = System.Drawing.Color.LightBlue;
            this.btn_FORCE_TAKE_DOWN.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_FORCE_TAKE_DOWN.FlatAppearance.BorderSize = 2;
            this.btn_FORCE_TAKE_DOWN.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_FORCE_TAKE_DOWN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_FORCE_TAKE_DOWN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_FORCE_TAKE_DOWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_FORCE_TAKE_DOWN.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_FORCE_TAKE_DOWN.Location = new System.Drawing.Point(899, 4);
            this.btn_FORCE_TAKE_DOWN.Name = "btn_FORCE_TAKE_DOWN";
            this.btn_FORCE_TAKE_DOWN.Size = new System.Drawing.Size(110, 55);
            this.btn_FORCE_TAKE_DOWN.TabIndex = CONSTILCNT;
            this.btn_FORCE_TAKE_DOWN.Text = "강제 권하";
            this.btn_FORCE_TAKE_DOWN.UseVisualStyleBackColor = false;
            // 
            // btn_REQ_FAULT
            // 
            this.btn_REQ_FAULT.BackColor = System.Drawing.Color.LightBlue;
            this.btn_REQ_FAULT.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_REQ_FAULT.FlatAppearance.BorderSize = 2;
            this.btn_REQ_FAULT.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_REQ_FAULT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_REQ_FAULT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_REQ_FAULT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_REQ_FAULT.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_REQ_FAULT.Location = new System.Drawing.Point(515, 4);
            this.btn_REQ_FAULT.Name = "btn_REQ_FAULT";
            this.btn_REQ_FAULT.Size = new System.Drawing.Size(110, 55);
            this.btn_REQ_FAULT.TabIndex = 7;
            this.btn_REQ_FAULT.Text = "고장등록";
            this.btn_REQ_FAULT.UseVisualStyleBackColor = false;
            // 
            // btn_REQ_ONOFFMODE
            // 
            this.btn_REQ_ONOFFMODE.BackColor = System.Drawing.Color.LightBlue;
            this.btn_REQ_ONOFFMODE.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_REQ_ONOFFMODE.FlatAppearance.BorderSize = 2;
            this.btn_REQ_ONOFFMODE.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_REQ_ONOFFMODE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_REQ_ONOFFMODE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_REQ_ONOFFMODE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_REQ_ONOFFMODE.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_REQ_ONOFFMODE.Location = new System.Drawing.Point(387, 4);
            this.btn_REQ_ONOFFMODE.Name = "btn_REQ_ONOFFMODE";
            this.btn_REQ_ONOFFMODE.Size = new System.Drawing.Size(110, 55);
            this.btn_REQ_ONOFFMODE.TabIndex = 6;
            this.btn_REQ_ONOFFMODE.Text = "운전 모드 변경";
            this.btn_REQ_ONOFFMODE.UseVisualStyleBackColor = false;
            // 
            // btn_REQ_JOB
            // 
            this.btn_REQ_JOB.BackColor = System.Drawing.Color.LightBlue;
            this.btn_REQ_JOB.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_REQ_JOB.FlatAppearance.BorderSize = 2;
            this.btn_REQ_JOB.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_REQ_JOB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_REQ_JOB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_REQ_JOB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_REQ_JOB.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_REQ_JOB.Location = new System.Drawing.Point(643, 4);
            this.btn_REQ_JOB.Name = "btn_REQ_JOB";
            this.btn_REQ_JOB.Size = new System.Drawing.Size(110, 55);
            this.btn_REQ_JOB.TabIndex = 5;
            this.btn_REQ_JOB.Text = "작업 지시 요구";
            this.btn_REQ_JOB.UseVisualStyleBackColor = false;
            // 
            // btn_REQ_INIT
            // 
            this.btn_REQ_INIT.BackColor = System.Drawing.Color.LightBlue;
            this.btn_REQ_INIT.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_REQ_INIT.FlatAppearance.BorderSize = 2;
            this.btn_REQ_INIT.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_REQ_INIT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_REQ_INIT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_REQ_INIT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_REQ_INIT.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_REQ_INIT.Location = new System.Drawing.Point(259, 4);
            this.btn_REQ_INIT.Name = "btn_REQ_INIT";
            this.btn_REQ_INIT.Size = new System.Drawing.Size(110, 55);
            this.btn_REQ_INIT.TabIndex = 4;
            this.btn_REQ_INIT.Text = "초기 정보 요구";
            this.btn_REQ_INIT.UseVisualStyleBackColor = false;
            // 
            // btn_TAKE_DOWN
            // 
            this.btn_TAKE_DOWN.BackColor = System.Drawing.Color.LightBlue;
            this.btn_TAKE_DOWN.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_TAKE_DOWN.FlatAppearance.BorderSize = 2;
            this.btn_TAKE_DOWN.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_TAKE_DOWN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_TAKE_DOWN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_TAKE_DOWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_TAKE_DOWN.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_TAKE_DOWN.Location = new System.Drawing.Point(131, 4);
            this.btn_TAKE_DOWN.Name = "btn_TAKE_DOWN";
            this.btn_TAKE_DOWN.Size = new System.Drawing.Size(110, 55);
            this.btn_TAKE_DOWN.TabIndex = 3;
            this.btn_TAKE_DOWN.Text = "권하 실적 (AUTO)";
            this.btn_TAKE_DOWN.UseVisualStyleBackColor = false;
            // 
            // btn_TAKE_UP
            // 
            this.btn_TAKE_UP.BackColor = System.Drawing.Color.LightBlue;
            this.btn_TAKE_UP.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_TAKE_UP.FlatAppearance.BorderSize = 2;
            this.btn_TAKE_UP.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_TAKE_UP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_TAKE_UP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_TAKE_UP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_TAKE_UP.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_TAKE_UP.Location = new System.Drawing.Point(3, 4);
            this.btn_TAKE_UP.Name = "btn_TAKE_UP";
            this.btn_TAKE_UP.Size = new System.Drawing.Size(110, 55);
            this.btn_TAKE_UP.TabIndex = 2;
            this.btn_TAKE_UP.Text = "권상 실적 (AUTO)";
            this.btn_TAKE_UP.UseVisualStyleBackColor = false;
            // 
            // backpanel1
            // 
            this.backpanel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.backpanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backpanel1.Controls.Add(this.btn_REQ_SCH);
            this.backpanel1.Controls.Add(this.btnLOAD_INFO);
            this.backpanel1.Controls.Add(this.btnGRIP_INFO);
            this.backpanel1.Controls.Add(this.btnDIO_INFO);
            this.backpanel1.Controls.Add(this.panel1);
            this.backpanel1.Controls.Add(this.button2);
            this.backpanel1.Controls.Add(this.textBox1);
            this.backpanel1.Controls.Add(this.button1);
            this.backpanel1.Controls.Add(this.lblTimer);
            this.backpanel1.Controls.Add(this.lblTitle);
            this.backpanel1.Controls.Add(this.btnFAULT_INFO);
            this.backpanel1.Controls.Add(this.btnINIT_INFO);
            this.backpanel1.Controls.Add(this.btnDZLASER_INFO);
            this.backpanel1.Controls.Add(this.btnDYLASER_INFO);
            this.backpanel1.Controls.Add(this.btnDXLASER_INFO);
            this.backpanel1.Controls.Add(this.btnSERVER_INFO);
            this.backpanel1.Controls.Add(this.btnONOFLINE_INFO);
            this.backpanel1.Location = new System.Drawing.Point(1, 1);
            this.backpanel1.Name = "backpanel1";
            this.backpanel1.Size = new System.Drawing.Size(1014, 79);
            this.backpanel1.TabIndex = 4;
            // 
            // btn_REQ_SCH
            // 
            this.btn_REQ_SCH.BackColor = System.Drawing.Color.LightBlue;
            this.btn_REQ_SCH.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_REQ_SCH.FlatAppearance.BorderSize = 2;
            this.btn_REQ_SCH.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_REQ_SCH.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_REQ_SCH.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_REQ_SCH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_REQ_SCH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_REQ_SCH.Location = new System.Drawing.Point(913, 37);
            this.btn_REQ_SCH.Name = "btn_REQ_SCH";
            this.btn_REQ_SCH.Size = new System.Drawing.Size(96, 37);
            this.btn_REQ_SCH.TabIndex = 26;
            this.btn_REQ_SCH.Text = "작업현황요구";
            this.btn_REQ_SCH.UseVisualStyleBackColor = false;
            // 
            // btnLOAD_INFO
            // 
            this.btnLOAD_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnLOAD_INFO.Enabled = false;
            this.btnLOAD_INFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLOAD_INFO.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnLOAD_INFO.Location = new System.Drawing.Point(640, 37);
            this.btnLOAD_INFO.Name = "btnLOAD_INFO";
            this.btnLOAD_INFO.Size = new System.Drawing.Size(87, 37);
            this.btnLOAD_INFO.TabIndex = 25;
            this.btnLOAD_INFO.Text = "LOAD";
            this.btnLOAD_INFO.UseVisualStyleBackColor = false;
            // 
            // btnGRIP_INFO
            // 
            this.btnGRIP_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnGRIP_INFO.Enabled = false;
            this.btnGRIP_INFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGRIP_INFO.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnGRIP_INFO.Location = new System.Drawing.Point(549, 37);
            this.btnGRIP_INFO.Name = "btnGRIP_INFO";
            this.btnGRIP_INFO.Size = new System.Drawing.Size(87, 37);
            this.btnGRIP_INFO.TabIndex = 24;
            this.btnGRIP_INFO.Text = "GRIP";
            this.btnGRIP_INFO.UseVisualStyleBackColor = false;
            // 
            // btnDIO_INFO
            // 
            this.btnDIO_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDIO_INFO.Enabled = false;
            this.btnDIO_INFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDIO_INFO.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDIO_INFO.Location = new System.Drawing.Point(458, 37);
            this.btnDIO_INFO.Name = "btnDIO_INFO";
            this.btnDIO_INFO.Size = new System.Drawing.Size(87, 37);
            this.btnDIO_INFO.TabIndex = 23;
            this.btnDIO_INFO.Text = "DIO";
            this.btnDIO_INFO.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPLCCD);
            this.panel1.Controls.Add(this.btnModPLCCD);
            this.panel1.Controls.Add(this.btnModAuto);
            this.panel1.Controls.Add(this.btnPLC);
            this.panel1.Controls.Add(this.btnModCha);
            this.panel1.Location = new System.Drawing.Point(945, CONSTILCNT);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(75, 24);
            this.panel1.TabIndex = 22;
            this.panel1.Visible = false;
            // 
            // btnPLCCD
            // 
            this.btnPLCCD.BackColor = System.Drawing.Color.DarkOrange;
            this.btnPLCCD.Enabled = false;
            this.btnPLCCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLCCD.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPLCCD.Location = new System.Drawing.Point(3, 12);
            this.btnPLCCD.Name = "btnPLCCD";
            this.btnPLCCD.Size = new System.Drawing.Size(81, 37);
            this.btnPLCCD.TabIndex = 20;
            this.btnPLCCD.Text = "충돌방지";
            this.btnPLCCD.UseVisualStyleBackColor = false;
            // 
            // btnModPLCCD
            // 
            this.btnModPLCCD.BackColor = System.Drawing.Color.LightBlue;
            this.btnModPLCCD.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnModPLCCD.FlatAppearance.BorderSize = 2;
            this.btnModPLCCD.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnModPLCCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnModPLCCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnModPLCCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModPLCCD.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnModPLCCD.Location = new System.Drawing.Point(86, 12);
            this.btnModPLCCD.Name = "btnModPLCCD";
            this.btnModPLCCD.Size = new System.Drawing.Size(88, 37);
            this.btnModPLCCD.TabIndex = 21;
            this.btnModPLCCD.Text = "충돌방지OFF";
            this.btnModPLCCD.UseVisualStyleBackColor = false;
            // 
            // btnModAuto
            // 
            this.btnModAuto.BackColor = System.Drawing.Color.LightBlue;
            this.btnModAuto.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnModAuto.FlatAppearance.BorderSize = 2;
            this.btnModAuto.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnModAuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnModAuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnModAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModAuto.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnModAuto.Location = new System.Drawing.Point(348, 12);
            this.btnModAuto.Name = "btnModAuto";
            this.btnModAuto.Size = new System.Drawing.Size(88, 37);
            this.btnModAuto.TabIndex = 1;
            this.btnModAuto.Text = "AUTO 모드";
            this.btnModAuto.UseVisualStyleBackColor = false;
            // 
            // btnPLC
            // 
            this.btnPLC.BackColor = System.Drawing.Color.DarkOrange;
            this.btnPLC.Enabled = false;
            this.btnPLC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLC.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPLC.Location = new System.Drawing.Point(175, 12);
            this.btnPLC.Name = "btnPLC";
            this.btnPLC.Size = new System.Drawing.Size(81, 37);
            this.btnPLC.TabIndex = 17;
            this.btnPLC.Text = "SLAB TONG";
            this.btnPLC.UseVisualStyleBackColor = false;
            // 
            // btnModCha
            // 
            this.btnModCha.BackColor = System.Drawing.Color.LightBlue;
            this.btnModCha.Enabled = false;
            this.btnModCha.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnModCha.FlatAppearance.BorderSize = 2;
            this.btnModCha.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnModCha.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnModCha.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnModCha.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModCha.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnModCha.Location = new System.Drawing.Point(258, 12);
            this.btnModCha.Name = "btnModCha";
            this.btnModCha.Size = new System.Drawing.Size(88, 37);
            this.btnModCha.TabIndex = 18;
            this.btnModCha.Text = "차상국 모드";
            this.btnModCha.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LightBlue;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.button2.FlatAppearance.BorderSize = 2;
            this.button2.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button2.Location = new System.Drawing.Point(3, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(101, 32);
            this.button2.TabIndex = 19;
            this.button2.Text = "프로그램 종료";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(210, 9);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(45, 21);
            this.textBox1.TabIndex = 16;
            this.textBox1.Text = "샘플";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.Visible = false;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(128, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = CONSTKEYCNT;
            this.button1.Text = "테스트버튼";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblTimer
            // 
            this.lblTimer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblTimer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTimer.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTimer.Location = new System.Drawing.Point(788, 6);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(219, 21);
            this.lblTimer.TabIndex = 14;
            this.lblTimer.Text = "2012년 04월 17일 화요일 오후 12:30:30";
            this.lblTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTimer.DoubleClick += new System.EventHandler(this.lblTimer_DoubleClick);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.Location = new System.Drawing.Point(284, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(444, 31);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "C열연 Crane 차상국 화면";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFAULT_INFO
            // 
            this.btnFAULT_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnFAULT_INFO.Enabled = false;
            this.btnFAULT_INFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFAULT_INFO.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFAULT_INFO.Location = new System.Drawing.Point(822, 37);
            this.btnFAULT_INFO.Name = "btnFAULT_INFO";
            this.btnFAULT_INFO.Size = new System.Drawing.Size(87, 37);
            this.btnFAULT_INFO.TabIndex = 11;
            this.btnFAULT_INFO.Text = "정상";
            this.btnFAULT_INFO.UseVisualStyleBackColor = false;
            // 
            // btnINIT_INFO
            // 
            this.btnINIT_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnINIT_INFO.Enabled = false;
            this.btnINIT_INFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnINIT_INFO.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnINIT_INFO.Location = new System.Drawing.Point(731, 37);
            this.btnINIT_INFO.Name = "btnINIT_INFO";
            this.btnINIT_INFO.Size = new System.Drawing.Size(87, 37);
            this.btnINIT_INFO.TabIndex = CONSTILCNT;
            this.btnINIT_INFO.Text = "초기정보";
            this.btnINIT_INFO.UseVisualStyleBackColor = false;
            // 
            // btnDZLASER_INFO
            // 
            this.btnDZLASER_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDZLASER_INFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDZLASER_INFO.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDZLASER_INFO.Location = new System.Drawing.Point(367, 37);
            this.btnDZLASER_INFO.Name = "btnDZLASER_INFO";
            this.btnDZLASER_INFO.Size = new System.Drawing.Size(87, 37);
            this.btnDZLASER_INFO.TabIndex = 6;
            this.btnDZLASER_INFO.Text = "높이";
            this.btnDZLASER_INFO.UseVisualStyleBackColor = false;
            this.btnDZLASER_INFO.Click += new System.EventHandler(this.btnDZLASER_INFO_Click);
            // 
            // btnDYLASER_INFO
            // 
            this.btnDYLASER_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDYLASER_INFO.Enabled = false;
            this.btnDYLASER_INFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDYLASER_INFO.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDYLASER_INFO.Location = new System.Drawing.Point(276, 37);
            this.btnDYLASER_INFO.Name = "btnDYLASER_INFO";
            this.btnDYLASER_INFO.Size = new System.Drawing.Size(87, 37);
            this.btnDYLASER_INFO.TabIndex = 5;
            this.btnDYLASER_INFO.Text = "횡행";
            this.btnDYLASER_INFO.UseVisualStyleBackColor = false;
            // 
            // btnDXLASER_INFO
            // 
            this.btnDXLASER_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDXLASER_INFO.Enabled = false;
            this.btnDXLASER_INFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDXLASER_INFO.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDXLASER_INFO.Location = new System.Drawing.Point(185, 37);
            this.btnDXLASER_INFO.Name = "btnDXLASER_INFO";
            this.btnDXLASER_INFO.Size = new System.Drawing.Size(87, 37);
            this.btnDXLASER_INFO.TabIndex = 4;
            this.btnDXLASER_INFO.Text = "주행";
            this.btnDXLASER_INFO.UseVisualStyleBackColor = false;
            // 
            // btnSERVER_INFO
            // 
            this.btnSERVER_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnSERVER_INFO.Enabled = false;
            this.btnSERVER_INFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSERVER_INFO.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSERVER_INFO.Location = new System.Drawing.Point(94, 37);
            this.btnSERVER_INFO.Name = "btnSERVER_INFO";
            this.btnSERVER_INFO.Size = new System.Drawing.Size(87, 37);
            this.btnSERVER_INFO.TabIndex = 3;
            this.btnSERVER_INFO.Text = "지상국";
            this.btnSERVER_INFO.UseVisualStyleBackColor = false;
            // 
            // btnONOFLINE_INFO
            // 
            this.btnONOFLINE_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnONOFLINE_INFO.Enabled = false;
            this.btnONOFLINE_INFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnONOFLINE_INFO.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnONOFLINE_INFO.Location = new System.Drawing.Point(3, 37);
            this.btnONOFLINE_INFO.Name = "btnONOFLINE_INFO";
            this.btnONOFLINE_INFO.Size = new System.Drawing.Size(87, 37);
            this.btnONOFLINE_INFO.TabIndex = 2;
            this.btnONOFLINE_INFO.Text = "ON LINE";
            this.btnONOFLINE_INFO.UseVisualStyleBackColor = false;
            // 
            // backpanel2
            // 
            this.backpanel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.backpanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backpanel2.Controls.Add(this.lblIL_HFL_IN);
            this.backpanel2.Controls.Add(this.lblIL_HFL_OUT);
            this.backpanel2.Controls.Add(this.lblIL_SPM_IN);
            this.backpanel2.Controls.Add(this.lblIL_SPM_OUT);
            this.backpanel2.Controls.Add(this.lblIL_CONV);
            this.backpanel2.Controls.Add(this.lblIL_CAR5);
            this.backpanel2.Controls.Add(this.lblIL_CAR4);
            this.backpanel2.Controls.Add(this.lblIL_CAR3);
            this.backpanel2.Controls.Add(this.lblIL_CAR2);
            this.backpanel2.Controls.Add(this.lblIL_CAR1);
            this.backpanel2.Controls.Add(this.panel3);
            this.backpanel2.Controls.Add(this.btnIL_HFL_IN);
            this.backpanel2.Controls.Add(this.btnIL_HFL_OUT);
            this.backpanel2.Controls.Add(this.btnIL_SPM_IN);
            this.backpanel2.Controls.Add(this.btnIL_SPM_OUT);
            this.backpanel2.Controls.Add(this.btnIL_CONV);
            this.backpanel2.Controls.Add(this.btnIL_CAR5);
            this.backpanel2.Controls.Add(this.btnIL_CAR4);
            this.backpanel2.Controls.Add(this.btnIL_CAR3);
            this.backpanel2.Controls.Add(this.btnIL_CAR2);
            this.backpanel2.Controls.Add(this.btnIL_CAR1);
            this.backpanel2.Controls.Add(this.label26);
            this.backpanel2.Controls.Add(this.lbl_CARJOB_INFO_GBN);
            this.backpanel2.Controls.Add(this.lbl_COIL_WEIGHT);
            this.backpanel2.Controls.Add(this.label9);
            this.backpanel2.Controls.Add(this.lbl_COIL_WIDTH);
            this.backpanel2.Controls.Add(this.label14);
            this.backpanel2.Controls.Add(this.label21);
            this.backpanel2.Controls.Add(this.lbl_COIL_OUT_DIA);
            this.backpanel2.Controls.Add(this.label23);
            this.backpanel2.Controls.Add(this.lbl_COIL_THICK);
            this.backpanel2.Controls.Add(this.label25);
            this.backpanel2.Controls.Add(this.label4);
            this.backpanel2.Controls.Add(this.btnNO5_BGY_STOP);
            this.backpanel2.Controls.Add(this.btnNO4_BGY_STOP);
            this.backpanel2.Controls.Add(this.btnNO3_BGY_STOP);
            this.backpanel2.Controls.Add(this.btnNO2_BGY_STOP);
            this.backpanel2.Controls.Add(this.btnNO1_BGY_STOP);
            this.backpanel2.Controls.Add(this.label82);
            this.backpanel2.Controls.Add(this.lbl_NEXT_JOB_DOWN);
            this.backpanel2.Controls.Add(this.label60);
            this.backpanel2.Controls.Add(this.lbl_NEXT_JOB_COIL);
            this.backpanel2.Controls.Add(this.label62);
            this.backpanel2.Controls.Add(this.lbl_NEXT_JOB_NAME);
            this.backpanel2.Controls.Add(this.label56);
            this.backpanel2.Controls.Add(this.lbl_NEXT_JOB_UP);
            this.backpanel2.Controls.Add(this.label58);
            this.backpanel2.Controls.Add(this.label27);
            this.backpanel2.Controls.Add(this.lbl_CARJOB_JISI_DATA);
            this.backpanel2.Controls.Add(this.label29);
            this.backpanel2.Controls.Add(this.label30);
            this.backpanel2.Controls.Add(this.lbl_CARJOB_INFO_NUM);
            this.backpanel2.Controls.Add(this.label33);
            this.backpanel2.Controls.Add(this.lbl_CARJOB_INFO_TERM);
            this.backpanel2.Controls.Add(this.label75);
            this.backpanel2.Controls.Add(this.lbl_CRANE_LOCATION_GAP_DZ);
            this.backpanel2.Controls.Add(this.lbl_CRANE_LOCATION_GAP_DX);
            this.backpanel2.Controls.Add(this.label44);
            this.backpanel2.Controls.Add(this.lbl_CRANE_LOCATION_NOW_DX);
            this.backpanel2.Controls.Add(this.label46);
            this.backpanel2.Controls.Add(this.lbl_CRANE_LOCATION_TARGET_DX);
            this.backpanel2.Controls.Add(this.label48);
            this.backpanel2.Controls.Add(this.lbl_CRANE_LOCATION_GAP_DY);
            this.backpanel2.Controls.Add(this.label50);
            this.backpanel2.Controls.Add(this.lbl_CRANE_LOCATION_NOW_DY);
            this.backpanel2.Controls.Add(this.lbl_CRANE_LOCATION_TARGET_DY);
            this.backpanel2.Controls.Add(this.label38);
            this.backpanel2.Controls.Add(this.lbl_CRANE_LOCATION_NOW_DZ);
            this.backpanel2.Controls.Add(this.label40);
            this.backpanel2.Controls.Add(this.lbl_CRANE_LOCATION_TARGET_DZ);
            this.backpanel2.Controls.Add(this.label42);
            this.backpanel2.Controls.Add(this.lbl_NOW_JOB_NAME);
            this.backpanel2.Controls.Add(this.label10);
            this.backpanel2.Controls.Add(this.lbl_NOW_JOB_DOWN);
            this.backpanel2.Controls.Add(this.label8);
            this.backpanel2.Controls.Add(this.lbl_COIL_NO);
            this.backpanel2.Controls.Add(this.label6);
            this.backpanel2.Controls.Add(this.lbl_NOW_JOB_UP);
            this.backpanel2.Controls.Add(this.label3);
            this.backpanel2.Controls.Add(this.pnlCrane);
            this.backpanel2.Location = new System.Drawing.Point(1, 79);
            this.backpanel2.Name = "backpanel2";
            this.backpanel2.Size = new System.Drawing.Size(1013, 518);
            this.backpanel2.TabIndex = 5;
            // 
            // lblIL_HFL_IN
            // 
            this.lblIL_HFL_IN.BackColor = System.Drawing.Color.LightGray;
            this.lblIL_HFL_IN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIL_HFL_IN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIL_HFL_IN.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIL_HFL_IN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblIL_HFL_IN.Location = new System.Drawing.Point(916, 123);
            this.lblIL_HFL_IN.Name = "lblIL_HFL_IN";
            this.lblIL_HFL_IN.Size = new System.Drawing.Size(93, 34);
            this.lblIL_HFL_IN.TabIndex = 292;
            this.lblIL_HFL_IN.Text = "X";
            this.lblIL_HFL_IN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIL_HFL_OUT
            // 
            this.lblIL_HFL_OUT.BackColor = System.Drawing.Color.LightGray;
            this.lblIL_HFL_OUT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIL_HFL_OUT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIL_HFL_OUT.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIL_HFL_OUT.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblIL_HFL_OUT.Location = new System.Drawing.Point(816, 123);
            this.lblIL_HFL_OUT.Name = "lblIL_HFL_OUT";
            this.lblIL_HFL_OUT.Size = new System.Drawing.Size(96, 34);
            this.lblIL_HFL_OUT.TabIndex = 291;
            this.lblIL_HFL_OUT.Text = "X";
            this.lblIL_HFL_OUT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIL_SPM_IN
            // 
            this.lblIL_SPM_IN.BackColor = System.Drawing.Color.LightGray;
            this.lblIL_SPM_IN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIL_SPM_IN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIL_SPM_IN.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIL_SPM_IN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblIL_SPM_IN.Location = new System.Drawing.Point(716, 123);
            this.lblIL_SPM_IN.Name = "lblIL_SPM_IN";
            this.lblIL_SPM_IN.Size = new System.Drawing.Size(96, 34);
            this.lblIL_SPM_IN.TabIndex = 290;
            this.lblIL_SPM_IN.Text = "X";
            this.lblIL_SPM_IN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIL_SPM_OUT
            // 
            this.lblIL_SPM_OUT.BackColor = System.Drawing.Color.LightGray;
            this.lblIL_SPM_OUT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIL_SPM_OUT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIL_SPM_OUT.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIL_SPM_OUT.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblIL_SPM_OUT.Location = new System.Drawing.Point(616, 123);
            this.lblIL_SPM_OUT.Name = "lblIL_SPM_OUT";
            this.lblIL_SPM_OUT.Size = new System.Drawing.Size(96, 34);
            this.lblIL_SPM_OUT.TabIndex = 289;
            this.lblIL_SPM_OUT.Text = "X";
            this.lblIL_SPM_OUT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIL_CONV
            // 
            this.lblIL_CONV.BackColor = System.Drawing.Color.LightGray;
            this.lblIL_CONV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIL_CONV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIL_CONV.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIL_CONV.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblIL_CONV.Location = new System.Drawing.Point(512, 123);
            this.lblIL_CONV.Name = "lblIL_CONV";
            this.lblIL_CONV.Size = new System.Drawing.Size(100, 34);
            this.lblIL_CONV.TabIndex = 288;
            this.lblIL_CONV.Text = "X";
            this.lblIL_CONV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIL_CAR5
            // 
            this.lblIL_CAR5.BackColor = System.Drawing.Color.LightGray;
            this.lblIL_CAR5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIL_CAR5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIL_CAR5.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIL_CAR5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblIL_CAR5.Location = new System.Drawing.Point(916, 212);
            this.lblIL_CAR5.Name = "lblIL_CAR5";
            this.lblIL_CAR5.Size = new System.Drawing.Size(93, 34);
            this.lblIL_CAR5.TabIndex = 287;
            this.lblIL_CAR5.Text = "X";
            this.lblIL_CAR5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIL_CAR4
            // 
            this.lblIL_CAR4.BackColor = System.Drawing.Color.LightGray;
            this.lblIL_CAR4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIL_CAR4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIL_CAR4.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIL_CAR4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblIL_CAR4.Location = new System.Drawing.Point(816, 212);
            this.lblIL_CAR4.Name = "lblIL_CAR4";
            this.lblIL_CAR4.Size = new System.Drawing.Size(96, 34);
            this.lblIL_CAR4.TabIndex = 286;
            this.lblIL_CAR4.Text = "X";
            this.lblIL_CAR4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIL_CAR3
            // 
            this.lblIL_CAR3.BackColor = System.Drawing.Color.LightGray;
            this.lblIL_CAR3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIL_CAR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIL_CAR3.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIL_CAR3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblIL_CAR3.Location = new System.Drawing.Point(716, 212);
            this.lblIL_CAR3.Name = "lblIL_CAR3";
            this.lblIL_CAR3.Size = new System.Drawing.Size(96, 34);
            this.lblIL_CAR3.TabIndex = 285;
            this.lblIL_CAR3.Text = "X";
            this.lblIL_CAR3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIL_CAR2
            // 
            this.lblIL_CAR2.BackColor = System.Drawing.Color.LightGray;
            this.lblIL_CAR2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIL_CAR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIL_CAR2.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIL_CAR2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblIL_CAR2.Location = new System.Drawing.Point(616, 212);
            this.lblIL_CAR2.Name = "lblIL_CAR2";
            this.lblIL_CAR2.Size = new System.Drawing.Size(96, 34);
            this.lblIL_CAR2.TabIndex = 284;
            this.lblIL_CAR2.Text = "X";
            this.lblIL_CAR2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIL_CAR1
            // 
            this.lblIL_CAR1.BackColor = System.Drawing.Color.LightGray;
            this.lblIL_CAR1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIL_CAR1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIL_CAR1.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIL_CAR1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblIL_CAR1.Location = new System.Drawing.Point(512, 212);
            this.lblIL_CAR1.Name = "lblIL_CAR1";
            this.lblIL_CAR1.Size = new System.Drawing.Size(100, 34);
            this.lblIL_CAR1.TabIndex = 283;
            this.lblIL_CAR1.Text = "X";
            this.lblIL_CAR1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btn_IL_Pick);
            this.panel3.Controls.Add(this.lbl_IL_Pick);
            this.panel3.Controls.Add(this.lbl_IL_Car);
            this.panel3.Controls.Add(this.lbl_IL_Sca);
            this.panel3.Controls.Add(this.btn_IL_Car);
            this.panel3.Controls.Add(this.btn_IL_Sca);
            this.panel3.Location = new System.Drawing.Point(959, 64);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(104, 49);
            this.panel3.TabIndex = 282;
            this.panel3.Visible = false;
            // 
            // btn_IL_Pick
            // 
            this.btn_IL_Pick.BackColor = System.Drawing.Color.LightBlue;
            this.btn_IL_Pick.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_IL_Pick.FlatAppearance.BorderSize = 2;
            this.btn_IL_Pick.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_IL_Pick.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_IL_Pick.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_IL_Pick.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_IL_Pick.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_IL_Pick.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_IL_Pick.Location = new System.Drawing.Point(-70, CONSTKEYCNT);
            this.btn_IL_Pick.Name = "btn_IL_Pick";
            this.btn_IL_Pick.Size = new System.Drawing.Size(123, 34);
            this.btn_IL_Pick.TabIndex = 121;
            this.btn_IL_Pick.Text = "픽업";
            this.btn_IL_Pick.UseVisualStyleBackColor = false;
            // 
            // lbl_IL_Pick
            // 
            this.lbl_IL_Pick.BackColor = System.Drawing.Color.DarkOrange;
            this.lbl_IL_Pick.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_IL_Pick.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_IL_Pick.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_IL_Pick.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_IL_Pick.Location = new System.Drawing.Point(CONSTJISICNT, CONSTKEYCNT);
            this.lbl_IL_Pick.Name = "lbl_IL_Pick";
            this.lbl_IL_Pick.Size = new System.Drawing.Size(60, 34);
            this.lbl_IL_Pick.TabIndex = 76;
            this.lbl_IL_Pick.Text = "L해제";
            this.lbl_IL_Pick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_IL_Car
            // 
            this.lbl_IL_Car.BackColor = System.Drawing.Color.DarkOrange;
            this.lbl_IL_Car.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_IL_Car.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_IL_Car.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_IL_Car.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_IL_Car.Location = new System.Drawing.Point(233, CONSTKEYCNT);
            this.lbl_IL_Car.Name = "lbl_IL_Car";
            this.lbl_IL_Car.Size = new System.Drawing.Size(47, 34);
            this.lbl_IL_Car.TabIndex = 77;
            this.lbl_IL_Car.Text = "해제";
            this.lbl_IL_Car.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_IL_Sca
            // 
            this.lbl_IL_Sca.BackColor = System.Drawing.Color.DarkOrange;
            this.lbl_IL_Sca.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_IL_Sca.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_IL_Sca.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_IL_Sca.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_IL_Sca.Location = new System.Drawing.Point(366, CONSTKEYCNT);
            this.lbl_IL_Sca.Name = "lbl_IL_Sca";
            this.lbl_IL_Sca.Size = new System.Drawing.Size(60, 34);
            this.lbl_IL_Sca.TabIndex = 78;
            this.lbl_IL_Sca.Text = "해제";
            this.lbl_IL_Sca.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_IL_Car
            // 
            this.btn_IL_Car.BackColor = System.Drawing.Color.LightBlue;
            this.btn_IL_Car.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_IL_Car.FlatAppearance.BorderSize = 2;
            this.btn_IL_Car.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_IL_Car.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_IL_Car.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_IL_Car.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_IL_Car.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_IL_Car.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_IL_Car.Location = new System.Drawing.Point(115, CONSTKEYCNT);
            this.btn_IL_Car.Name = "btn_IL_Car";
            this.btn_IL_Car.Size = new System.Drawing.Size(117, 34);
            this.btn_IL_Car.TabIndex = 120;
            this.btn_IL_Car.Text = "대차";
            this.btn_IL_Car.UseVisualStyleBackColor = false;
            // 
            // btn_IL_Sca
            // 
            this.btn_IL_Sca.BackColor = System.Drawing.Color.LightBlue;
            this.btn_IL_Sca.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btn_IL_Sca.FlatAppearance.BorderSize = 2;
            this.btn_IL_Sca.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btn_IL_Sca.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btn_IL_Sca.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btn_IL_Sca.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_IL_Sca.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_IL_Sca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_IL_Sca.Location = new System.Drawing.Point(281, CONSTKEYCNT);
            this.btn_IL_Sca.Name = "btn_IL_Sca";
            this.btn_IL_Sca.Size = new System.Drawing.Size(84, 34);
            this.btn_IL_Sca.TabIndex = 123;
            this.btn_IL_Sca.Text = "스카핑";
            this.btn_IL_Sca.UseVisualStyleBackColor = false;
            // 
            // btnIL_HFL_IN
            // 
            this.btnIL_HFL_IN.BackColor = System.Drawing.Color.LightBlue;
            this.btnIL_HFL_IN.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnIL_HFL_IN.FlatAppearance.BorderSize = 2;
            this.btnIL_HFL_IN.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnIL_HFL_IN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnIL_HFL_IN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnIL_HFL_IN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIL_HFL_IN.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIL_HFL_IN.Location = new System.Drawing.Point(916, 79);
            this.btnIL_HFL_IN.Name = "btnIL_HFL_IN";
            this.btnIL_HFL_IN.Size = new System.Drawing.Size(94, 44);
            this.btnIL_HFL_IN.TabIndex = 281;
            this.btnIL_HFL_IN.Text = "HFL 입측";
            this.btnIL_HFL_IN.UseVisualStyleBackColor = false;
            // 
            // btnIL_HFL_OUT
            // 
            this.btnIL_HFL_OUT.BackColor = System.Drawing.Color.LightBlue;
            this.btnIL_HFL_OUT.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnIL_HFL_OUT.FlatAppearance.BorderSize = 2;
            this.btnIL_HFL_OUT.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnIL_HFL_OUT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnIL_HFL_OUT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnIL_HFL_OUT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIL_HFL_OUT.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIL_HFL_OUT.Location = new System.Drawing.Point(816, 79);
            this.btnIL_HFL_OUT.Name = "btnIL_HFL_OUT";
            this.btnIL_HFL_OUT.Size = new System.Drawing.Size(96, 44);
            this.btnIL_HFL_OUT.TabIndex = 280;
            this.btnIL_HFL_OUT.Text = "HFL 출측";
            this.btnIL_HFL_OUT.UseVisualStyleBackColor = false;
            // 
            // btnIL_SPM_IN
            // 
            this.btnIL_SPM_IN.BackColor = System.Drawing.Color.LightBlue;
            this.btnIL_SPM_IN.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnIL_SPM_IN.FlatAppearance.BorderSize = 2;
            this.btnIL_SPM_IN.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnIL_SPM_IN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnIL_SPM_IN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnIL_SPM_IN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIL_SPM_IN.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIL_SPM_IN.Location = new System.Drawing.Point(716, 79);
            this.btnIL_SPM_IN.Name = "btnIL_SPM_IN";
            this.btnIL_SPM_IN.Size = new System.Drawing.Size(96, 44);
            this.btnIL_SPM_IN.TabIndex = 279;
            this.btnIL_SPM_IN.Text = "SPM 입측";
            this.btnIL_SPM_IN.UseVisualStyleBackColor = false;
            // 
            // btnIL_SPM_OUT
            // 
            this.btnIL_SPM_OUT.BackColor = System.Drawing.Color.LightBlue;
            this.btnIL_SPM_OUT.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnIL_SPM_OUT.FlatAppearance.BorderSize = 2;
            this.btnIL_SPM_OUT.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnIL_SPM_OUT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnIL_SPM_OUT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnIL_SPM_OUT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIL_SPM_OUT.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIL_SPM_OUT.Location = new System.Drawing.Point(616, 79);
            this.btnIL_SPM_OUT.Name = "btnIL_SPM_OUT";
            this.btnIL_SPM_OUT.Size = new System.Drawing.Size(96, 44);
            this.btnIL_SPM_OUT.TabIndex = 278;
            this.btnIL_SPM_OUT.Text = "SPM 출측";
            this.btnIL_SPM_OUT.UseVisualStyleBackColor = false;
            // 
            // btnIL_CONV
            // 
            this.btnIL_CONV.BackColor = System.Drawing.Color.LightBlue;
            this.btnIL_CONV.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnIL_CONV.FlatAppearance.BorderSize = 2;
            this.btnIL_CONV.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnIL_CONV.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnIL_CONV.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnIL_CONV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIL_CONV.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIL_CONV.Location = new System.Drawing.Point(512, 79);
            this.btnIL_CONV.Name = "btnIL_CONV";
            this.btnIL_CONV.Size = new System.Drawing.Size(100, 44);
            this.btnIL_CONV.TabIndex = 277;
            this.btnIL_CONV.Text = "분기 CONV";
            this.btnIL_CONV.UseVisualStyleBackColor = false;
            // 
            // btnIL_CAR5
            // 
            this.btnIL_CAR5.BackColor = System.Drawing.Color.LightBlue;
            this.btnIL_CAR5.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnIL_CAR5.FlatAppearance.BorderSize = 2;
            this.btnIL_CAR5.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnIL_CAR5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnIL_CAR5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnIL_CAR5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIL_CAR5.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIL_CAR5.Location = new System.Drawing.Point(916, 168);
            this.btnIL_CAR5.Name = "btnIL_CAR5";
            this.btnIL_CAR5.Size = new System.Drawing.Size(94, 44);
            this.btnIL_CAR5.TabIndex = 276;
            this.btnIL_CAR5.Text = "5번 대차";
            this.btnIL_CAR5.UseVisualStyleBackColor = false;
            // 
            // btnIL_CAR4
            // 
            this.btnIL_CAR4.BackColor = System.Drawing.Color.LightBlue;
            this.btnIL_CAR4.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnIL_CAR4.FlatAppearance.BorderSize = 2;
            this.btnIL_CAR4.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnIL_CAR4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnIL_CAR4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnIL_CAR4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIL_CAR4.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIL_CAR4.Location = new System.Drawing.Point(816, 168);
            this.btnIL_CAR4.Name = "btnIL_CAR4";
            this.btnIL_CAR4.Size = new System.Drawing.Size(96, 44);
            this.btnIL_CAR4.TabIndex = 275;
            this.btnIL_CAR4.Text = "4번 대차";
            this.btnIL_CAR4.UseVisualStyleBackColor = false;
            // 
            // btnIL_CAR3
            // 
            this.btnIL_CAR3.BackColor = System.Drawing.Color.LightBlue;
            this.btnIL_CAR3.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnIL_CAR3.FlatAppearance.BorderSize = 2;
            this.btnIL_CAR3.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnIL_CAR3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnIL_CAR3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnIL_CAR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIL_CAR3.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIL_CAR3.Location = new System.Drawing.Point(716, 168);
            this.btnIL_CAR3.Name = "btnIL_CAR3";
            this.btnIL_CAR3.Size = new System.Drawing.Size(96, 44);
            this.btnIL_CAR3.TabIndex = 274;
            this.btnIL_CAR3.Text = "3번 대차";
            this.btnIL_CAR3.UseVisualStyleBackColor = false;
            // 
            // btnIL_CAR2
            // 
            this.btnIL_CAR2.BackColor = System.Drawing.Color.LightBlue;
            this.btnIL_CAR2.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnIL_CAR2.FlatAppearance.BorderSize = 2;
            this.btnIL_CAR2.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnIL_CAR2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnIL_CAR2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnIL_CAR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIL_CAR2.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIL_CAR2.Location = new System.Drawing.Point(616, 168);
            this.btnIL_CAR2.Name = "btnIL_CAR2";
            this.btnIL_CAR2.Size = new System.Drawing.Size(96, 44);
            this.btnIL_CAR2.TabIndex = 273;
            this.btnIL_CAR2.Text = "2번 대차";
            this.btnIL_CAR2.UseVisualStyleBackColor = false;
            // 
            // btnIL_CAR1
            // 
            this.btnIL_CAR1.BackColor = System.Drawing.Color.LightBlue;
            this.btnIL_CAR1.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnIL_CAR1.FlatAppearance.BorderSize = 2;
            this.btnIL_CAR1.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnIL_CAR1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnIL_CAR1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnIL_CAR1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIL_CAR1.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIL_CAR1.Location = new System.Drawing.Point(512, 168);
            this.btnIL_CAR1.Name = "btnIL_CAR1";
            this.btnIL_CAR1.Size = new System.Drawing.Size(100, 44);
            this.btnIL_CAR1.TabIndex = 272;
            this.btnIL_CAR1.Text = "1번 대차";
            this.btnIL_CAR1.UseVisualStyleBackColor = false;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label26.ForeColor = System.Drawing.Color.Yellow;
            this.label26.Location = new System.Drawing.Point(3, 178);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(250, 34);
            this.label26.TabIndex = 259;
            this.label26.Text = "차량 작업 구분";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CARJOB_INFO_GBN
            // 
            this.lbl_CARJOB_INFO_GBN.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CARJOB_INFO_GBN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CARJOB_INFO_GBN.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CARJOB_INFO_GBN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CARJOB_INFO_GBN.Location = new System.Drawing.Point(252, 178);
            this.lbl_CARJOB_INFO_GBN.Name = "lbl_CARJOB_INFO_GBN";
            this.lbl_CARJOB_INFO_GBN.Size = new System.Drawing.Size(248, 34);
            this.lbl_CARJOB_INFO_GBN.TabIndex = 258;
            this.lbl_CARJOB_INFO_GBN.Text = "123456789012345";
            this.lbl_CARJOB_INFO_GBN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_COIL_WEIGHT
            // 
            this.lbl_COIL_WEIGHT.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_COIL_WEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_COIL_WEIGHT.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_COIL_WEIGHT.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_COIL_WEIGHT.Location = new System.Drawing.Point(130, 79);
            this.lbl_COIL_WEIGHT.Name = "lbl_COIL_WEIGHT";
            this.lbl_COIL_WEIGHT.Size = new System.Drawing.Size(123, 34);
            this.lbl_COIL_WEIGHT.TabIndex = 256;
            this.lbl_COIL_WEIGHT.Text = "33850Kg";
            this.lbl_COIL_WEIGHT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label9.ForeColor = System.Drawing.Color.Yellow;
            this.label9.Location = new System.Drawing.Point(3, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(128, 34);
            this.label9.TabIndex = 255;
            this.label9.Text = "중량";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_COIL_WIDTH
            // 
            this.lbl_COIL_WIDTH.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_COIL_WIDTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_COIL_WIDTH.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_COIL_WIDTH.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_COIL_WIDTH.Location = new System.Drawing.Point(379, 79);
            this.lbl_COIL_WIDTH.Name = "lbl_COIL_WIDTH";
            this.lbl_COIL_WIDTH.Size = new System.Drawing.Size(123, 34);
            this.lbl_COIL_WIDTH.TabIndex = 254;
            this.lbl_COIL_WIDTH.Text = "1593.0";
            this.lbl_COIL_WIDTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label14.ForeColor = System.Drawing.Color.Yellow;
            this.label14.Location = new System.Drawing.Point(252, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(128, 34);
            this.label14.TabIndex = 253;
            this.label14.Text = "폭";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label21.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label21.Location = new System.Drawing.Point(3, 52);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(125, 27);
            this.label21.TabIndex = 250;
            this.label21.Text = "작업 정보";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_COIL_OUT_DIA
            // 
            this.lbl_COIL_OUT_DIA.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_COIL_OUT_DIA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_COIL_OUT_DIA.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_COIL_OUT_DIA.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_COIL_OUT_DIA.Location = new System.Drawing.Point(379, 112);
            this.lbl_COIL_OUT_DIA.Name = "lbl_COIL_OUT_DIA";
            this.lbl_COIL_OUT_DIA.Size = new System.Drawing.Size(123, 34);
            this.lbl_COIL_OUT_DIA.TabIndex = 249;
            this.lbl_COIL_OUT_DIA.Text = "1824";
            this.lbl_COIL_OUT_DIA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label23.ForeColor = System.Drawing.Color.Yellow;
            this.label23.Location = new System.Drawing.Point(252, 112);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(128, 34);
            this.label23.TabIndex = 248;
            this.label23.Text = "외경";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_COIL_THICK
            // 
            this.lbl_COIL_THICK.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_COIL_THICK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_COIL_THICK.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_COIL_THICK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_COIL_THICK.Location = new System.Drawing.Point(130, 112);
            this.lbl_COIL_THICK.Name = "lbl_COIL_THICK";
            this.lbl_COIL_THICK.Size = new System.Drawing.Size(123, 34);
            this.lbl_COIL_THICK.TabIndex = 247;
            this.lbl_COIL_THICK.Text = "1.5";
            this.lbl_COIL_THICK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label25.ForeColor = System.Drawing.Color.Yellow;
            this.label25.Location = new System.Drawing.Point(3, 112);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(128, 34);
            this.label25.TabIndex = 246;
            this.label25.Text = "두께";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(3, 283);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 27);
            this.label4.TabIndex = 242;
            this.label4.Text = "비상 정지";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNO5_BGY_STOP
            // 
            this.btnNO5_BGY_STOP.BackColor = System.Drawing.Color.Orange;
            this.btnNO5_BGY_STOP.FlatAppearance.BorderColor = System.Drawing.Color.OrangeRed;
            this.btnNO5_BGY_STOP.FlatAppearance.BorderSize = 2;
            this.btnNO5_BGY_STOP.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnNO5_BGY_STOP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnNO5_BGY_STOP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.btnNO5_BGY_STOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNO5_BGY_STOP.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNO5_BGY_STOP.Location = new System.Drawing.Point(407, 310);
            this.btnNO5_BGY_STOP.Name = "btnNO5_BGY_STOP";
            this.btnNO5_BGY_STOP.Size = new System.Drawing.Size(92, 34);
            this.btnNO5_BGY_STOP.TabIndex = 241;
            this.btnNO5_BGY_STOP.Text = "5대차정지";
            this.btnNO5_BGY_STOP.UseVisualStyleBackColor = false;
            this.btnNO5_BGY_STOP.Click += new System.EventHandler(this.btnNO5_BGY_STOP_Click);
            // 
            // btnNO4_BGY_STOP
            // 
            this.btnNO4_BGY_STOP.BackColor = System.Drawing.Color.Orange;
            this.btnNO4_BGY_STOP.FlatAppearance.BorderColor = System.Drawing.Color.OrangeRed;
            this.btnNO4_BGY_STOP.FlatAppearance.BorderSize = 2;
            this.btnNO4_BGY_STOP.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnNO4_BGY_STOP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnNO4_BGY_STOP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.btnNO4_BGY_STOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNO4_BGY_STOP.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNO4_BGY_STOP.Location = new System.Drawing.Point(306, 310);
            this.btnNO4_BGY_STOP.Name = "btnNO4_BGY_STOP";
            this.btnNO4_BGY_STOP.Size = new System.Drawing.Size(92, 34);
            this.btnNO4_BGY_STOP.TabIndex = 240;
            this.btnNO4_BGY_STOP.Text = "4대차정지";
            this.btnNO4_BGY_STOP.UseVisualStyleBackColor = false;
            this.btnNO4_BGY_STOP.Click += new System.EventHandler(this.btnNO4_BGY_STOP_Click);
            // 
            // btnNO3_BGY_STOP
            // 
            this.btnNO3_BGY_STOP.BackColor = System.Drawing.Color.Orange;
            this.btnNO3_BGY_STOP.FlatAppearance.BorderColor = System.Drawing.Color.OrangeRed;
            this.btnNO3_BGY_STOP.FlatAppearance.BorderSize = 2;
            this.btnNO3_BGY_STOP.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnNO3_BGY_STOP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnNO3_BGY_STOP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.btnNO3_BGY_STOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNO3_BGY_STOP.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNO3_BGY_STOP.Location = new System.Drawing.Point(205, 310);
            this.btnNO3_BGY_STOP.Name = "btnNO3_BGY_STOP";
            this.btnNO3_BGY_STOP.Size = new System.Drawing.Size(92, 34);
            this.btnNO3_BGY_STOP.TabIndex = 239;
            this.btnNO3_BGY_STOP.Text = "3대차정지";
            this.btnNO3_BGY_STOP.UseVisualStyleBackColor = false;
            this.btnNO3_BGY_STOP.Click += new System.EventHandler(this.btnNO3_BGY_STOP_Click);
            // 
            // btnNO2_BGY_STOP
            // 
            this.btnNO2_BGY_STOP.BackColor = System.Drawing.Color.Orange;
            this.btnNO2_BGY_STOP.FlatAppearance.BorderColor = System.Drawing.Color.OrangeRed;
            this.btnNO2_BGY_STOP.FlatAppearance.BorderSize = 2;
            this.btnNO2_BGY_STOP.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnNO2_BGY_STOP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnNO2_BGY_STOP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.btnNO2_BGY_STOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNO2_BGY_STOP.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNO2_BGY_STOP.Location = new System.Drawing.Point(104, 310);
            this.btnNO2_BGY_STOP.Name = "btnNO2_BGY_STOP";
            this.btnNO2_BGY_STOP.Size = new System.Drawing.Size(92, 34);
            this.btnNO2_BGY_STOP.TabIndex = 238;
            this.btnNO2_BGY_STOP.Text = "2대차정지";
            this.btnNO2_BGY_STOP.UseVisualStyleBackColor = false;
            this.btnNO2_BGY_STOP.Click += new System.EventHandler(this.btnNO2_BGY_STOP_Click);
            // 
            // btnNO1_BGY_STOP
            // 
            this.btnNO1_BGY_STOP.BackColor = System.Drawing.Color.Orange;
            this.btnNO1_BGY_STOP.FlatAppearance.BorderColor = System.Drawing.Color.OrangeRed;
            this.btnNO1_BGY_STOP.FlatAppearance.BorderSize = 2;
            this.btnNO1_BGY_STOP.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Window;
            this.btnNO1_BGY_STOP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.btnNO1_BGY_STOP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.btnNO1_BGY_STOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNO1_BGY_STOP.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNO1_BGY_STOP.Location = new System.Drawing.Point(3, 310);
            this.btnNO1_BGY_STOP.Name = "btnNO1_BGY_STOP";
            this.btnNO1_BGY_STOP.Size = new System.Drawing.Size(92, 34);
            this.btnNO1_BGY_STOP.TabIndex = 237;
            this.btnNO1_BGY_STOP.Text = "1대차정지";
            this.btnNO1_BGY_STOP.UseVisualStyleBackColor = false;
            this.btnNO1_BGY_STOP.Click += new System.EventHandler(this.btnNO1_BGY_STOP_Click);
            // 
            // label82
            // 
            this.label82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label82.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label82.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label82.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label82.Location = new System.Drawing.Point(512, 254);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(125, 27);
            this.label82.TabIndex = 236;
            this.label82.Text = "다음 작업";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NEXT_JOB_DOWN
            // 
            this.lbl_NEXT_JOB_DOWN.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_NEXT_JOB_DOWN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NEXT_JOB_DOWN.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_NEXT_JOB_DOWN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_NEXT_JOB_DOWN.Location = new System.Drawing.Point(802, 312);
            this.lbl_NEXT_JOB_DOWN.Name = "lbl_NEXT_JOB_DOWN";
            this.lbl_NEXT_JOB_DOWN.Size = new System.Drawing.Size(106, 32);
            this.lbl_NEXT_JOB_DOWN.TabIndex = 235;
            this.lbl_NEXT_JOB_DOWN.Text = "JB100409";
            this.lbl_NEXT_JOB_DOWN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label60
            // 
            this.label60.BackColor = System.Drawing.Color.DimGray;
            this.label60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label60.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label60.ForeColor = System.Drawing.Color.Yellow;
            this.label60.Location = new System.Drawing.Point(802, 281);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(106, 32);
            this.label60.TabIndex = 234;
            this.label60.Text = "권 하";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NEXT_JOB_COIL
            // 
            this.lbl_NEXT_JOB_COIL.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_NEXT_JOB_COIL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NEXT_JOB_COIL.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_NEXT_JOB_COIL.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_NEXT_JOB_COIL.Location = new System.Drawing.Point(907, 312);
            this.lbl_NEXT_JOB_COIL.Name = "lbl_NEXT_JOB_COIL";
            this.lbl_NEXT_JOB_COIL.Size = new System.Drawing.Size(102, 32);
            this.lbl_NEXT_JOB_COIL.TabIndex = 233;
            this.lbl_NEXT_JOB_COIL.Text = "CYA70850";
            this.lbl_NEXT_JOB_COIL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label62
            // 
            this.label62.BackColor = System.Drawing.Color.DimGray;
            this.label62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label62.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label62.ForeColor = System.Drawing.Color.Yellow;
            this.label62.Location = new System.Drawing.Point(907, 281);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(102, 32);
            this.label62.TabIndex = 232;
            this.label62.Text = "COIL NO";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NEXT_JOB_NAME
            // 
            this.lbl_NEXT_JOB_NAME.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_NEXT_JOB_NAME.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NEXT_JOB_NAME.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_NEXT_JOB_NAME.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_NEXT_JOB_NAME.Location = new System.Drawing.Point(512, 312);
            this.lbl_NEXT_JOB_NAME.Name = "lbl_NEXT_JOB_NAME";
            this.lbl_NEXT_JOB_NAME.Size = new System.Drawing.Size(186, 32);
            this.lbl_NEXT_JOB_NAME.TabIndex = 231;
            this.lbl_NEXT_JOB_NAME.Text = "A동 2차절단 보급";
            this.lbl_NEXT_JOB_NAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.DimGray;
            this.label56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label56.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label56.ForeColor = System.Drawing.Color.Yellow;
            this.label56.Location = new System.Drawing.Point(512, 281);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(186, 32);
            this.label56.TabIndex = 230;
            this.label56.Text = "작업명";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NEXT_JOB_UP
            // 
            this.lbl_NEXT_JOB_UP.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_NEXT_JOB_UP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NEXT_JOB_UP.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_NEXT_JOB_UP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_NEXT_JOB_UP.Location = new System.Drawing.Point(697, 312);
            this.lbl_NEXT_JOB_UP.Name = "lbl_NEXT_JOB_UP";
            this.lbl_NEXT_JOB_UP.Size = new System.Drawing.Size(106, 32);
            this.lbl_NEXT_JOB_UP.TabIndex = 229;
            this.lbl_NEXT_JOB_UP.Text = "JB100409";
            this.lbl_NEXT_JOB_UP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label58
            // 
            this.label58.BackColor = System.Drawing.Color.DimGray;
            this.label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label58.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label58.ForeColor = System.Drawing.Color.Yellow;
            this.label58.Location = new System.Drawing.Point(697, 281);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(106, 32);
            this.label58.TabIndex = 228;
            this.label58.Text = "권 상";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label27.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label27.Location = new System.Drawing.Point(3, 151);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(125, 27);
            this.label27.TabIndex = 145;
            this.label27.Text = "차량 정보";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CARJOB_JISI_DATA
            // 
            this.lbl_CARJOB_JISI_DATA.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CARJOB_JISI_DATA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CARJOB_JISI_DATA.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CARJOB_JISI_DATA.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CARJOB_JISI_DATA.Location = new System.Drawing.Point(130, 244);
            this.lbl_CARJOB_JISI_DATA.Name = "lbl_CARJOB_JISI_DATA";
            this.lbl_CARJOB_JISI_DATA.Size = new System.Drawing.Size(123, 34);
            this.lbl_CARJOB_JISI_DATA.TabIndex = 144;
            this.lbl_CARJOB_JISI_DATA.Text = "99";
            this.lbl_CARJOB_JISI_DATA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label29.ForeColor = System.Drawing.Color.Yellow;
            this.label29.Location = new System.Drawing.Point(3, 244);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(128, 34);
            this.label29.TabIndex = 143;
            this.label29.Text = "정보매수";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label30.ForeColor = System.Drawing.Color.Yellow;
            this.label30.Location = new System.Drawing.Point(3, 211);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(250, 34);
            this.label30.TabIndex = 142;
            this.label30.Text = "차 량 번 호";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CARJOB_INFO_NUM
            // 
            this.lbl_CARJOB_INFO_NUM.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CARJOB_INFO_NUM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CARJOB_INFO_NUM.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CARJOB_INFO_NUM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CARJOB_INFO_NUM.Location = new System.Drawing.Point(252, 211);
            this.lbl_CARJOB_INFO_NUM.Name = "lbl_CARJOB_INFO_NUM";
            this.lbl_CARJOB_INFO_NUM.Size = new System.Drawing.Size(248, 34);
            this.lbl_CARJOB_INFO_NUM.TabIndex = 141;
            this.lbl_CARJOB_INFO_NUM.Text = "123456789012345";
            this.lbl_CARJOB_INFO_NUM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label33.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label33.ForeColor = System.Drawing.Color.Yellow;
            this.label33.Location = new System.Drawing.Point(252, 244);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(124, 34);
            this.label33.TabIndex = 139;
            this.label33.Text = "잔여매수";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CARJOB_INFO_TERM
            // 
            this.lbl_CARJOB_INFO_TERM.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CARJOB_INFO_TERM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CARJOB_INFO_TERM.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CARJOB_INFO_TERM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CARJOB_INFO_TERM.Location = new System.Drawing.Point(375, 244);
            this.lbl_CARJOB_INFO_TERM.Name = "lbl_CARJOB_INFO_TERM";
            this.lbl_CARJOB_INFO_TERM.Size = new System.Drawing.Size(125, 34);
            this.lbl_CARJOB_INFO_TERM.TabIndex = 138;
            this.lbl_CARJOB_INFO_TERM.Text = "99";
            this.lbl_CARJOB_INFO_TERM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label75.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label75.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label75.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label75.Location = new System.Drawing.Point(512, 52);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(125, 27);
            this.label75.TabIndex = 106;
            this.label75.Text = "설비 인터락";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_GAP_DZ
            // 
            this.lbl_CRANE_LOCATION_GAP_DZ.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CRANE_LOCATION_GAP_DZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_GAP_DZ.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_GAP_DZ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CRANE_LOCATION_GAP_DZ.Location = new System.Drawing.Point(884, 471);
            this.lbl_CRANE_LOCATION_GAP_DZ.Name = "lbl_CRANE_LOCATION_GAP_DZ";
            this.lbl_CRANE_LOCATION_GAP_DZ.Size = new System.Drawing.Size(125, 42);
            this.lbl_CRANE_LOCATION_GAP_DZ.TabIndex = 49;
            this.lbl_CRANE_LOCATION_GAP_DZ.Text = "-2.92";
            this.lbl_CRANE_LOCATION_GAP_DZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_GAP_DX
            // 
            this.lbl_CRANE_LOCATION_GAP_DX.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CRANE_LOCATION_GAP_DX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_GAP_DX.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_GAP_DX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CRANE_LOCATION_GAP_DX.Location = new System.Drawing.Point(639, 471);
            this.lbl_CRANE_LOCATION_GAP_DX.Name = "lbl_CRANE_LOCATION_GAP_DX";
            this.lbl_CRANE_LOCATION_GAP_DX.Size = new System.Drawing.Size(123, 42);
            this.lbl_CRANE_LOCATION_GAP_DX.TabIndex = 48;
            this.lbl_CRANE_LOCATION_GAP_DX.Text = "3.26";
            this.lbl_CRANE_LOCATION_GAP_DX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.DimGray;
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label44.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label44.ForeColor = System.Drawing.Color.Yellow;
            this.label44.Location = new System.Drawing.Point(512, 471);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(128, 42);
            this.label44.TabIndex = 47;
            this.label44.Text = "차이값";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_NOW_DX
            // 
            this.lbl_CRANE_LOCATION_NOW_DX.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CRANE_LOCATION_NOW_DX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_NOW_DX.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_NOW_DX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CRANE_LOCATION_NOW_DX.Location = new System.Drawing.Point(639, 430);
            this.lbl_CRANE_LOCATION_NOW_DX.Name = "lbl_CRANE_LOCATION_NOW_DX";
            this.lbl_CRANE_LOCATION_NOW_DX.Size = new System.Drawing.Size(123, 42);
            this.lbl_CRANE_LOCATION_NOW_DX.TabIndex = 46;
            this.lbl_CRANE_LOCATION_NOW_DX.Text = "362.44";
            this.lbl_CRANE_LOCATION_NOW_DX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.DimGray;
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label46.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label46.ForeColor = System.Drawing.Color.Yellow;
            this.label46.Location = new System.Drawing.Point(512, 430);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(128, 42);
            this.label46.TabIndex = 45;
            this.label46.Text = "현위치";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_TARGET_DX
            // 
            this.lbl_CRANE_LOCATION_TARGET_DX.BackColor = System.Drawing.Color.LightGreen;
            this.lbl_CRANE_LOCATION_TARGET_DX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_TARGET_DX.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_TARGET_DX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CRANE_LOCATION_TARGET_DX.Location = new System.Drawing.Point(639, 389);
            this.lbl_CRANE_LOCATION_TARGET_DX.Name = "lbl_CRANE_LOCATION_TARGET_DX";
            this.lbl_CRANE_LOCATION_TARGET_DX.Size = new System.Drawing.Size(123, 42);
            this.lbl_CRANE_LOCATION_TARGET_DX.TabIndex = 44;
            this.lbl_CRANE_LOCATION_TARGET_DX.Text = "365.70";
            this.lbl_CRANE_LOCATION_TARGET_DX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.Color.DimGray;
            this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label48.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label48.ForeColor = System.Drawing.Color.Yellow;
            this.label48.Location = new System.Drawing.Point(512, 389);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(128, 42);
            this.label48.TabIndex = 43;
            this.label48.Text = "목표치";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_GAP_DY
            // 
            this.lbl_CRANE_LOCATION_GAP_DY.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CRANE_LOCATION_GAP_DY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_GAP_DY.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_GAP_DY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CRANE_LOCATION_GAP_DY.Location = new System.Drawing.Point(761, 471);
            this.lbl_CRANE_LOCATION_GAP_DY.Name = "lbl_CRANE_LOCATION_GAP_DY";
            this.lbl_CRANE_LOCATION_GAP_DY.Size = new System.Drawing.Size(124, 42);
            this.lbl_CRANE_LOCATION_GAP_DY.TabIndex = 42;
            this.lbl_CRANE_LOCATION_GAP_DY.Text = "0.00";
            this.lbl_CRANE_LOCATION_GAP_DY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.DimGray;
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label50.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label50.ForeColor = System.Drawing.Color.Yellow;
            this.label50.Location = new System.Drawing.Point(512, 348);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(128, 42);
            this.label50.TabIndex = 41;
            this.label50.Text = "구분";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_NOW_DY
            // 
            this.lbl_CRANE_LOCATION_NOW_DY.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CRANE_LOCATION_NOW_DY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_NOW_DY.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_NOW_DY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CRANE_LOCATION_NOW_DY.Location = new System.Drawing.Point(761, 430);
            this.lbl_CRANE_LOCATION_NOW_DY.Name = "lbl_CRANE_LOCATION_NOW_DY";
            this.lbl_CRANE_LOCATION_NOW_DY.Size = new System.Drawing.Size(124, 42);
            this.lbl_CRANE_LOCATION_NOW_DY.TabIndex = 40;
            this.lbl_CRANE_LOCATION_NOW_DY.Text = "23.25";
            this.lbl_CRANE_LOCATION_NOW_DY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_TARGET_DY
            // 
            this.lbl_CRANE_LOCATION_TARGET_DY.BackColor = System.Drawing.Color.LightGreen;
            this.lbl_CRANE_LOCATION_TARGET_DY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_TARGET_DY.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_TARGET_DY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CRANE_LOCATION_TARGET_DY.Location = new System.Drawing.Point(761, 389);
            this.lbl_CRANE_LOCATION_TARGET_DY.Name = "lbl_CRANE_LOCATION_TARGET_DY";
            this.lbl_CRANE_LOCATION_TARGET_DY.Size = new System.Drawing.Size(124, 42);
            this.lbl_CRANE_LOCATION_TARGET_DY.TabIndex = 38;
            this.lbl_CRANE_LOCATION_TARGET_DY.Text = "23.25";
            this.lbl_CRANE_LOCATION_TARGET_DY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.DimGray;
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label38.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label38.ForeColor = System.Drawing.Color.Yellow;
            this.label38.Location = new System.Drawing.Point(639, 348);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(123, 42);
            this.label38.TabIndex = 37;
            this.label38.Text = "주행";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_NOW_DZ
            // 
            this.lbl_CRANE_LOCATION_NOW_DZ.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CRANE_LOCATION_NOW_DZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_NOW_DZ.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_NOW_DZ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CRANE_LOCATION_NOW_DZ.Location = new System.Drawing.Point(884, 430);
            this.lbl_CRANE_LOCATION_NOW_DZ.Name = "lbl_CRANE_LOCATION_NOW_DZ";
            this.lbl_CRANE_LOCATION_NOW_DZ.Size = new System.Drawing.Size(125, 42);
            this.lbl_CRANE_LOCATION_NOW_DZ.TabIndex = 36;
            this.lbl_CRANE_LOCATION_NOW_DZ.Text = "2.92";
            this.lbl_CRANE_LOCATION_NOW_DZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.DimGray;
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label40.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label40.ForeColor = System.Drawing.Color.Yellow;
            this.label40.Location = new System.Drawing.Point(761, 348);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(124, 42);
            this.label40.TabIndex = 35;
            this.label40.Text = "횡행";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_TARGET_DZ
            // 
            this.lbl_CRANE_LOCATION_TARGET_DZ.BackColor = System.Drawing.Color.LightGreen;
            this.lbl_CRANE_LOCATION_TARGET_DZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_TARGET_DZ.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_TARGET_DZ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_CRANE_LOCATION_TARGET_DZ.Location = new System.Drawing.Point(884, 389);
            this.lbl_CRANE_LOCATION_TARGET_DZ.Name = "lbl_CRANE_LOCATION_TARGET_DZ";
            this.lbl_CRANE_LOCATION_TARGET_DZ.Size = new System.Drawing.Size(125, 42);
            this.lbl_CRANE_LOCATION_TARGET_DZ.TabIndex = 34;
            this.lbl_CRANE_LOCATION_TARGET_DZ.Text = "0.00";
            this.lbl_CRANE_LOCATION_TARGET_DZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.DimGray;
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label42.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label42.ForeColor = System.Drawing.Color.Yellow;
            this.label42.Location = new System.Drawing.Point(884, 348);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(125, 42);
            this.label42.TabIndex = 33;
            this.label42.Text = "높이";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NOW_JOB_NAME
            // 
            this.lbl_NOW_JOB_NAME.BackColor = System.Drawing.Color.White;
            this.lbl_NOW_JOB_NAME.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NOW_JOB_NAME.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_NOW_JOB_NAME.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_NOW_JOB_NAME.Location = new System.Drawing.Point(756, 3);
            this.lbl_NOW_JOB_NAME.Name = "lbl_NOW_JOB_NAME";
            this.lbl_NOW_JOB_NAME.Size = new System.Drawing.Size(253, 44);
            this.lbl_NOW_JOB_NAME.TabIndex = 8;
            this.lbl_NOW_JOB_NAME.Text = "A동 SPM2보급[주]";
            this.lbl_NOW_JOB_NAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label10.ForeColor = System.Drawing.Color.Yellow;
            this.label10.Location = new System.Drawing.Point(665, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 44);
            this.label10.TabIndex = 7;
            this.label10.Text = "작업명";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NOW_JOB_DOWN
            // 
            this.lbl_NOW_JOB_DOWN.BackColor = System.Drawing.Color.White;
            this.lbl_NOW_JOB_DOWN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NOW_JOB_DOWN.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_NOW_JOB_DOWN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_NOW_JOB_DOWN.Location = new System.Drawing.Point(295, 3);
            this.lbl_NOW_JOB_DOWN.Name = "lbl_NOW_JOB_DOWN";
            this.lbl_NOW_JOB_DOWN.Size = new System.Drawing.Size(155, 44);
            this.lbl_NOW_JOB_DOWN.TabIndex = 6;
            this.lbl_NOW_JOB_DOWN.Text = "E-AA-00-00-1";
            this.lbl_NOW_JOB_DOWN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.ForeColor = System.Drawing.Color.Yellow;
            this.label8.Location = new System.Drawing.Point(226, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 44);
            this.label8.TabIndex = 5;
            this.label8.Text = "권하";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_COIL_NO
            // 
            this.lbl_COIL_NO.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_COIL_NO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_COIL_NO.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_COIL_NO.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_COIL_NO.Location = new System.Drawing.Point(526, 3);
            this.lbl_COIL_NO.Name = "lbl_COIL_NO";
            this.lbl_COIL_NO.Size = new System.Drawing.Size(140, 44);
            this.lbl_COIL_NO.TabIndex = 4;
            this.lbl_COIL_NO.Text = "CYA7085021";
            this.lbl_COIL_NO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.ForeColor = System.Drawing.Color.Yellow;
            this.label6.Location = new System.Drawing.Point(449, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 44);
            this.label6.TabIndex = 3;
            this.label6.Text = "코일NO";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NOW_JOB_UP
            // 
            this.lbl_NOW_JOB_UP.BackColor = System.Drawing.Color.White;
            this.lbl_NOW_JOB_UP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NOW_JOB_UP.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_NOW_JOB_UP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbl_NOW_JOB_UP.Location = new System.Drawing.Point(72, 3);
            this.lbl_NOW_JOB_UP.Name = "lbl_NOW_JOB_UP";
            this.lbl_NOW_JOB_UP.Size = new System.Drawing.Size(155, 44);
            this.lbl_NOW_JOB_UP.TabIndex = 2;
            this.lbl_NOW_JOB_UP.Text = "E-AA-00-00-1";
            this.lbl_NOW_JOB_UP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 44);
            this.label3.TabIndex = 1;
            this.label3.Text = "권상";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCrane
            // 
            this.pnlCrane.BackColor = System.Drawing.SystemColors.ControlText;
            this.pnlCrane.Location = new System.Drawing.Point(3, 348);
            this.pnlCrane.Name = "pnlCrane";
            this.pnlCrane.Size = new System.Drawing.Size(498, 165);
            this.pnlCrane.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 200;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            // 
            // timer3
            // 
            this.timer3.Interval = 3000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // HmiScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1016, 744);
            this.Controls.Add(this.backpanel2);
            this.Controls.Add(this.backpanel1);
            this.Controls.Add(this.backpanel3);
            this.Controls.Add(this.backpanel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "HmiScreen";
            this.Text = "COIL_Clts";
            this.Load += new System.EventHandler(this.HmiScreen_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HmiScreen_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HmiScreen_KeyPress);
            this.backpanel4.ResumeLayout(false);
            this.backpanel4.PerformLayout();
            this.backpanel3.ResumeLayout(false);
            this.backpanel1.ResumeLayout(false);
            this.backpanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.backpanel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
