namespace Counter_Display_BC2
{
    partial class Form_Set_Special
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Set_Special));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.stb_Guide_Msg = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Read = new System.Windows.Forms.Button();
            this.dGV_Result = new System.Windows.Forms.DataGridView();
            this.lbl_Set_Title = new System.Windows.Forms.Label();
            this.btn_Release = new System.Windows.Forms.Button();
            this.btn_Select = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.lst_Sel_Port = new System.Windows.Forms.ListBox();
            this.lbl_Sel_List = new System.Windows.Forms.Label();
            this.lst_COM_Port = new System.Windows.Forms.ListBox();
            this.lbl_Base_List = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dGV_Set = new System.Windows.Forms.DataGridView();
            this.txt_Dummy = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Port = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Driver_Type = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Timer_Ver = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Pulse_Ver = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tmr_Cur_Release = new System.Windows.Forms.Timer(this.components);
            this.lbl_File = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Result)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Set)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stb_Guide_Msg});
            this.statusStrip1.Location = new System.Drawing.Point(0, 701);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(847, 25);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // stb_Guide_Msg
            // 
            this.stb_Guide_Msg.Name = "stb_Guide_Msg";
            this.stb_Guide_Msg.Size = new System.Drawing.Size(832, 20);
            this.stb_Guide_Msg.Spring = true;
            this.stb_Guide_Msg.Text = "toolStripStatusLabel1";
            this.stb_Guide_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightYellow;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btn_Read);
            this.panel1.Controls.Add(this.dGV_Result);
            this.panel1.Controls.Add(this.lbl_Set_Title);
            this.panel1.Controls.Add(this.btn_Release);
            this.panel1.Controls.Add(this.btn_Select);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.lst_Sel_Port);
            this.panel1.Controls.Add(this.lbl_Sel_List);
            this.panel1.Controls.Add(this.lst_COM_Port);
            this.panel1.Controls.Add(this.lbl_Base_List);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panel1.Location = new System.Drawing.Point(0, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(847, 673);
            this.panel1.TabIndex = 1;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // btn_Read
            // 
            this.btn_Read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Read.BackColor = System.Drawing.Color.PeachPuff;
            this.btn_Read.Enabled = false;
            this.btn_Read.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_Read.Location = new System.Drawing.Point(631, 312);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.Size = new System.Drawing.Size(87, 32);
            this.btn_Read.TabIndex = 31;
            this.btn_Read.Text = "Read";
            this.btn_Read.UseVisualStyleBackColor = false;
            this.btn_Read.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
            this.btn_Read.MouseEnter += new System.EventHandler(this.btn_Read_MouseEnter);
            // 
            // dGV_Result
            // 
            this.dGV_Result.BackgroundColor = System.Drawing.Color.LightCyan;
            this.dGV_Result.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_Result.Location = new System.Drawing.Point(28, 392);
            this.dGV_Result.Name = "dGV_Result";
            this.dGV_Result.RowTemplate.Height = 21;
            this.dGV_Result.Size = new System.Drawing.Size(798, 261);
            this.dGV_Result.TabIndex = 30;
            this.dGV_Result.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGV_Result_ColumnHeaderMouseClick);
            this.dGV_Result.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGV_Result_CellMouseDown);
            this.dGV_Result.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_Result_CellMouseEnter);
            this.dGV_Result.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // lbl_Set_Title
            // 
            this.lbl_Set_Title.AutoSize = true;
            this.lbl_Set_Title.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_Set_Title.Location = new System.Drawing.Point(15, 348);
            this.lbl_Set_Title.Name = "lbl_Set_Title";
            this.lbl_Set_Title.Size = new System.Drawing.Size(71, 20);
            this.lbl_Set_Title.TabIndex = 29;
            this.lbl_Set_Title.Text = "Comment";
            // 
            // btn_Release
            // 
            this.btn_Release.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Release.BackColor = System.Drawing.Color.PeachPuff;
            this.btn_Release.Enabled = false;
            this.btn_Release.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_Release.Location = new System.Drawing.Point(739, 271);
            this.btn_Release.Name = "btn_Release";
            this.btn_Release.Size = new System.Drawing.Size(88, 32);
            this.btn_Release.TabIndex = 27;
            this.btn_Release.Text = "Release";
            this.btn_Release.UseVisualStyleBackColor = false;
            this.btn_Release.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            this.btn_Release.Click += new System.EventHandler(this.btn_Release_Click);
            this.btn_Release.MouseEnter += new System.EventHandler(this.btn_Release_MouseEnter);
            // 
            // btn_Select
            // 
            this.btn_Select.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Select.BackColor = System.Drawing.Color.PeachPuff;
            this.btn_Select.Enabled = false;
            this.btn_Select.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_Select.Location = new System.Drawing.Point(631, 271);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(87, 32);
            this.btn_Select.TabIndex = 26;
            this.btn_Select.Text = "Select";
            this.btn_Select.UseVisualStyleBackColor = false;
            this.btn_Select.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
            this.btn_Select.MouseEnter += new System.EventHandler(this.btn_Select_MouseEnter);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Set.BackColor = System.Drawing.Color.PeachPuff;
            this.btn_Set.Enabled = false;
            this.btn_Set.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_Set.Location = new System.Drawing.Point(739, 312);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(87, 32);
            this.btn_Set.TabIndex = 25;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = false;
            this.btn_Set.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            this.btn_Set.MouseEnter += new System.EventHandler(this.btn_Set_MouseEnter);
            // 
            // lst_Sel_Port
            // 
            this.lst_Sel_Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lst_Sel_Port.BackColor = System.Drawing.SystemColors.Window;
            this.lst_Sel_Port.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lst_Sel_Port.FormattingEnabled = true;
            this.lst_Sel_Port.ItemHeight = 20;
            this.lst_Sel_Port.Location = new System.Drawing.Point(739, 34);
            this.lst_Sel_Port.Name = "lst_Sel_Port";
            this.lst_Sel_Port.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_Sel_Port.Size = new System.Drawing.Size(87, 224);
            this.lst_Sel_Port.TabIndex = 4;
            this.lst_Sel_Port.SelectedIndexChanged += new System.EventHandler(this.lst_Sel_Port_SelectedIndexChanged);
            this.lst_Sel_Port.MouseEnter += new System.EventHandler(this.lst_Sel_Port_MouseEnter);
            this.lst_Sel_Port.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // lbl_Sel_List
            // 
            this.lbl_Sel_List.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Sel_List.AutoSize = true;
            this.lbl_Sel_List.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_Sel_List.Location = new System.Drawing.Point(737, 11);
            this.lbl_Sel_List.Name = "lbl_Sel_List";
            this.lbl_Sel_List.Size = new System.Drawing.Size(94, 20);
            this.lbl_Sel_List.TabIndex = 3;
            this.lbl_Sel_List.Text = "Selected Port";
            // 
            // lst_COM_Port
            // 
            this.lst_COM_Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lst_COM_Port.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lst_COM_Port.FormattingEnabled = true;
            this.lst_COM_Port.ItemHeight = 20;
            this.lst_COM_Port.Location = new System.Drawing.Point(631, 34);
            this.lst_COM_Port.Name = "lst_COM_Port";
            this.lst_COM_Port.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_COM_Port.Size = new System.Drawing.Size(87, 224);
            this.lst_COM_Port.TabIndex = 1;
            this.lst_COM_Port.SelectedIndexChanged += new System.EventHandler(this.lst_COM_Port_SelectedIndexChanged);
            this.lst_COM_Port.MouseEnter += new System.EventHandler(this.lst_COM_Port_MouseEnter);
            this.lst_COM_Port.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // lbl_Base_List
            // 
            this.lbl_Base_List.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Base_List.AutoSize = true;
            this.lbl_Base_List.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_Base_List.Location = new System.Drawing.Point(629, 11);
            this.lbl_Base_List.Name = "lbl_Base_List";
            this.lbl_Base_List.Size = new System.Drawing.Size(60, 20);
            this.lbl_Base_List.TabIndex = 0;
            this.lbl_Base_List.Text = "Port List";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.LightYellow;
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dGV_Set);
            this.groupBox1.Controls.Add(this.txt_Dummy);
            this.groupBox1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(589, 334);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting channel list";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(21, 308);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(392, 20);
            this.label3.TabIndex = 30;
            this.label3.Text = "Input value  ==> No1 : [On / Off],     No9 : [Lock / UnLock]";
            // 
            // dGV_Set
            // 
            this.dGV_Set.BackgroundColor = System.Drawing.Color.LightCyan;
            this.dGV_Set.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_Set.Location = new System.Drawing.Point(18, 29);
            this.dGV_Set.Name = "dGV_Set";
            this.dGV_Set.RowTemplate.Height = 21;
            this.dGV_Set.Size = new System.Drawing.Size(463, 263);
            this.dGV_Set.TabIndex = 29;
            this.dGV_Set.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGV_Set_CellMouseClick);
            this.dGV_Set.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGV_Set_ColumnHeaderMouseClick);
            this.dGV_Set.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGV_Set_CellMouseDown);
            this.dGV_Set.Leave += new System.EventHandler(this.dGV_Set_Leave);
            this.dGV_Set.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_Set_CellMouseEnter);
            this.dGV_Set.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_Set_CellEndEdit);
            this.dGV_Set.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            this.dGV_Set.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGV_Set_KeyDown);
            // 
            // txt_Dummy
            // 
            this.txt_Dummy.Location = new System.Drawing.Point(249, 172);
            this.txt_Dummy.Name = "txt_Dummy";
            this.txt_Dummy.Size = new System.Drawing.Size(41, 27);
            this.txt_Dummy.TabIndex = 32;
            this.txt_Dummy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Dummy_KeyPress);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.White;
            this.menuStrip1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_File,
            this.mnu_Port,
            this.mnu_Driver_Type});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(847, 28);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnu_File
            // 
            this.mnu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Open,
            this.toolStripSeparator1,
            this.mnu_Save,
            this.toolStripSeparator3,
            this.mnu_SaveAs,
            this.toolStripSeparator2,
            this.mnu_Exit});
            this.mnu_File.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mnu_File.Name = "mnu_File";
            this.mnu_File.Size = new System.Drawing.Size(61, 24);
            this.mnu_File.Text = "File(&F)";
            // 
            // mnu_Open
            // 
            this.mnu_Open.Name = "mnu_Open";
            this.mnu_Open.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnu_Open.ShowShortcutKeys = false;
            this.mnu_Open.Size = new System.Drawing.Size(140, 24);
            this.mnu_Open.Text = "Open(&O)";
            this.mnu_Open.Click += new System.EventHandler(this.mnu_Open_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
            // 
            // mnu_Save
            // 
            this.mnu_Save.Enabled = false;
            this.mnu_Save.Name = "mnu_Save";
            this.mnu_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnu_Save.ShowShortcutKeys = false;
            this.mnu_Save.Size = new System.Drawing.Size(140, 24);
            this.mnu_Save.Text = "Save(&S)";
            this.mnu_Save.Click += new System.EventHandler(this.mnu_Save_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(137, 6);
            // 
            // mnu_SaveAs
            // 
            this.mnu_SaveAs.Name = "mnu_SaveAs";
            this.mnu_SaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnu_SaveAs.ShowShortcutKeys = false;
            this.mnu_SaveAs.Size = new System.Drawing.Size(140, 24);
            this.mnu_SaveAs.Text = "Save As(&A)";
            this.mnu_SaveAs.Click += new System.EventHandler(this.mnu_SaveAs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(137, 6);
            // 
            // mnu_Exit
            // 
            this.mnu_Exit.Name = "mnu_Exit";
            this.mnu_Exit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnu_Exit.ShowShortcutKeys = false;
            this.mnu_Exit.Size = new System.Drawing.Size(140, 24);
            this.mnu_Exit.Text = "Exit(&X)";
            this.mnu_Exit.Click += new System.EventHandler(this.mnu_Exit_Click);
            // 
            // mnu_Port
            // 
            this.mnu_Port.Name = "mnu_Port";
            this.mnu_Port.Size = new System.Drawing.Size(67, 24);
            this.mnu_Port.Text = "Port(&P)";
            this.mnu_Port.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            this.mnu_Port.MouseEnter += new System.EventHandler(this.mnu_Port_MouseEnter);
            this.mnu_Port.Click += new System.EventHandler(this.mnu_Port_Click);
            // 
            // mnu_Driver_Type
            // 
            this.mnu_Driver_Type.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Timer_Ver,
            this.mnu_Pulse_Ver,
            this.toolStripSeparator4});
            this.mnu_Driver_Type.Name = "mnu_Driver_Type";
            this.mnu_Driver_Type.Size = new System.Drawing.Size(115, 24);
            this.mnu_Driver_Type.Text = "Driver Type(&D)";
            // 
            // mnu_Timer_Ver
            // 
            this.mnu_Timer_Ver.Name = "mnu_Timer_Ver";
            this.mnu_Timer_Ver.Size = new System.Drawing.Size(184, 24);
            this.mnu_Timer_Ver.Text = "Timer Version(&T)";
            this.mnu_Timer_Ver.Click += new System.EventHandler(this.mnu_Driver_Type_Click);
            // 
            // mnu_Pulse_Ver
            // 
            this.mnu_Pulse_Ver.Name = "mnu_Pulse_Ver";
            this.mnu_Pulse_Ver.Size = new System.Drawing.Size(184, 24);
            this.mnu_Pulse_Ver.Text = "Pulse Version(&P)";
            this.mnu_Pulse_Ver.Click += new System.EventHandler(this.mnu_Driver_Type_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(181, 6);
            this.toolStripSeparator4.Click += new System.EventHandler(this.mnu_Driver_Type_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tmr_Cur_Release
            // 
            this.tmr_Cur_Release.Interval = 1;
            this.tmr_Cur_Release.Tick += new System.EventHandler(this.tmr_Cur_Release_Tick);
            // 
            // lbl_File
            // 
            this.lbl_File.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_File.BackColor = System.Drawing.Color.White;
            this.lbl_File.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_File.Location = new System.Drawing.Point(282, 2);
            this.lbl_File.Name = "lbl_File";
            this.lbl_File.Size = new System.Drawing.Size(560, 24);
            this.lbl_File.TabIndex = 3;
            this.lbl_File.Text = "label1";
            this.lbl_File.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Form_Set_Special
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 726);
            this.Controls.Add(this.lbl_File);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_Set_Special";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Environment Setting (Timer)";
            this.Load += new System.EventHandler(this.Form_Setting_Load);
            this.Shown += new System.EventHandler(this.Form_Setting_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Set_Special_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Result)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Set)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lst_COM_Port;
        private System.Windows.Forms.Label lbl_Base_List;
        private System.Windows.Forms.Label lbl_Sel_List;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_Select;
        private System.Windows.Forms.Button btn_Release;
        private System.Windows.Forms.ListBox lst_Sel_Port;
        private System.Windows.Forms.Label lbl_Set_Title;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnu_File;
        private System.Windows.Forms.ToolStripMenuItem mnu_Open;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnu_SaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnu_Exit;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.DataGridView dGV_Set;
        private System.Windows.Forms.Timer tmr_Cur_Release;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripStatusLabel stb_Guide_Msg;
        private System.Windows.Forms.DataGridView dGV_Result;
        private System.Windows.Forms.ToolStripMenuItem mnu_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnu_Port;
        private System.Windows.Forms.Button btn_Read;
        private System.Windows.Forms.TextBox txt_Dummy;
        public System.Windows.Forms.Label lbl_File;
        private System.Windows.Forms.ToolStripMenuItem mnu_Driver_Type;
        private System.Windows.Forms.ToolStripMenuItem mnu_Timer_Ver;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnu_Pulse_Ver;
    }
}
