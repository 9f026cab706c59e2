/*
 * Dialog form that adds a new desk or edits an existing one, sharing one instance through
 * getInstance. Callers enter through addFunc or modifyFunc, which set openType and deskNo before
 * ShowDialog, so the Load handler knows whether to preselect a default icon or prefill the fields
 * from getSingleDeskFunc. The icon radio buttons keep imageIndex and the preview image in step,
 * and btnOk_Click validates the fields, resolves the typed category through addDeskType, then
 * saves through addDeskFunc or modifyDeskFrun. Closing the form clears the shared instance and
 * reloads FrmDeskInfo's desk list.
 */
namespace BelbeTix.Forms
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using BelbeTix;
    using BelbeTix.Controls;
    using BelbeTix.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmAddDesk : FrmBase
    {
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private Label label3;
        private Label label2;
        private Label label1;
        private TextBoxX txtLightNo;
        private ComboBoxEx comboBoxEx1;
        private TextBoxX txtDeskNo;
        private Label label4;
        private GroupBox groupBox1;
        private RadioButton rbYumaoqiu;
        private RadioButton rbChazuo;
        private RadioButton rbBaolingqiu;
        private RadioButton rbPingpang;
        private RadioButton rbMajiang;
        private RadioButton rbSnooker;
        private PanelEx panelEx1;
        private PictureBox pictureBox1;
        private ButtonX btnCancle;
        private ButtonX btnOk;
        private Label label5;
        /// <summary>
        /// Icon code saved with the desk, 6 through 11, one per radio button; it starts at 6, the
        /// code the snooker button sets.
        /// </summary>
        private int imageIndex = 6;
        /// <summary>
        /// "0" means add mode; any other value runs the modify branches in Load and btnOk_Click.
        /// </summary>
        private string openType = "0";
        /// <summary>
        /// Number of the desk being modified, used to load its row and as the key passed to
        /// modifyDeskFrun.
        /// </summary>
        private string deskNo = "";
        private string imagePath = (Application.StartupPath + "/Images/");
        private IContainer components = null;
        /// <summary>
        /// Shared instance handed out by getInstance and reset to null when the form closes.
        /// </summary>
        private static FrmAddDesk _this = null;

        public FrmAddDesk()
        {
            this.InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A manager login blocks every save and leaves the form open.
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
            }
            else
            {
                // Add mode reports each empty field with a prompt, focuses it and returns without
                // closing.
                if (this.openType == "0")
                {
                    if (this.txtDeskNo.Text == "")
                    {
                        new FrmDialog("提示", "请输入桌台号", "1").ShowDialog();
                        this.txtDeskNo.Focus();
                        return;
                    }
                    if (this.comboBoxEx1.Text == "")
                    {
                        new FrmDialog("提示", "请自定义或选择桌台类别", "1").ShowDialog();
                        this.comboBoxEx1.Focus();
                        return;
                    }
                    if (this.txtLightNo.Text == "")
                    {
                        new FrmDialog("提示", "请输入灯光控制编号", "1").ShowDialog();
                        this.txtLightNo.Focus();
                        return;
                    }
                    // Duplicate desk numbers are rejected here, before addDeskType or addDeskFunc
                    // runs.
                    if (GlobalControl.getInstance().deskIsExist(this.txtDeskNo.Text))
                    {
                        new FrmDialog("提示", "该桌台号已经存在", "1").ShowDialog();
                        this.txtDeskNo.Focus();
                        return;
                    }
                    // The category text may be a listed type or one the user typed; element 0 is
                    // stored in the desk record, and element 1 equal to "1" triggers the new-type
                    // price prompt below.
                    string[] strArray = GlobalControl.getInstance().addDeskType(this.comboBoxEx1.Text);
                    string str = strArray[0];
                    // Field order of the saved record: desk number, category from addDeskType,
                    // light number, icon code.
                    string[] value = new string[] { this.txtDeskNo.Text, str, this.txtLightNo.Text, this.imageIndex.ToString() };
                    GlobalControl.getInstance().addDeskFunc(value);
                    if (strArray[1] == "1")
                    {
                        DialogResult result = new FrmDialog("桌台添加提醒", "新桌台类型已添加，是否马上设置价格设定？", "0").confirm().DialogResult;
                        if (result == DialogResult.OK)
                        {
                            FrmPriceDetail.getInstance().BindData(str);
                            FrmPriceDetail.getInstance().ShowDialog();
                        }
                    }
                }
                else
                {
                    // Unlike add mode, empty fields in modify mode return silently with no prompt.
                    if ((this.txtDeskNo.Text == "") || (this.txtLightNo.Text == ""))
                    {
                        return;
                    }
                    if (this.comboBoxEx1.Text == "")
                    {
                        return;
                    }
                    string[] strArray2 = GlobalControl.getInstance().addDeskType(this.comboBoxEx1.Text);
                    string str2 = strArray2[0];
                    string[] strArray3 = new string[] { this.txtDeskNo.Text, str2, this.txtLightNo.Text, this.imageIndex.ToString() };
                    // The duplicate check for an edit happens inside modifyDeskFrun, which returns
                    // "1" when the new number is taken; this call comes after addDeskType.
                    string str3 = GlobalControl.getInstance().modifyDeskFrun(strArray3, this.deskNo);
                    if (str3 == "1")
                    {
                        new FrmDialog("提示", "该桌台号已经存在", "1").ShowDialog();
                        this.txtDeskNo.Focus();
                        return;
                    }
                    if (strArray2[1] == "1")
                    {
                        // In modify mode the follow-up opens FrmPrice rather than FrmPriceDetail.
                        DialogResult result2 = new FrmDialog("桌台添加提醒", "新桌台类型已添加，是否马上设置价格设定？", "2").confirm().DialogResult;
                        if (result2 == DialogResult.OK)
                        {
                            FrmPrice.getInstance().ShowDialog();
                        }
                    }
                }
                // Reached only after a successful add or modify; this raises FormClosing, which
                // refreshes the desk list.
                base.Close();
            }
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void comboBoxEx1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character passes through ClsRegular.SBCToDBC before the combo box
            // receives it.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        public void addFunc()
        {
            base.Text = "桌台信息【增加】";
            this.openType = "0";
            // Blocks until the dialog closes; openType must be set first because Load reads it.
            base.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmAddDesk_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the shared reference makes the next getInstance build a new form rather
            // than reuse this one.
            _this = null;
            FrmDeskInfo.getInstance().getDeskList();
        }

        private void FrmAddDesk_Shown(object sender, EventArgs e)
        {
            this.txtDeskNo.Focus();
        }

        private void FrnAddDesk_Load(object sender, EventArgs e)
        {
            // Runs deleteUnUsedPriceRecord before the category list is bound.
            GlobalControl.getInstance().deleteUnUsedPriceRecord();
            // The combo box shows the "Descripte" column of myTable, as set in
            // InitializeComponent.
            this.comboBoxEx1.DataSource = GlobalControl.getInstance().getDeskTypeList().Tables["myTable"];
            if (this.openType == "0")
            {
                this.SetSelectIconIndex();
                // An empty category list leaves nothing selected; setting SelectedIndex to 0 on an
                // empty list would throw.
                if (this.comboBoxEx1.Items.Count > 0)
                {
                    this.comboBoxEx1.SelectedIndex = 0;
                }
            }
            else
            {
                // Assumes the desk exists; with no row, Rows[0] throws.
                DataSet singleDeskFunc = GlobalControl.getInstance().getSingleDeskFunc(this.deskNo);
                this.txtDeskNo.Text = singleDeskFunc.Tables["myTable"].Rows[0]["desk_no"].ToString();
                this.comboBoxEx1.Text = singleDeskFunc.Tables["myTable"].Rows[0]["Descripte"].ToString();
                this.txtLightNo.Text = singleDeskFunc.Tables["myTable"].Rows[0]["light_no"].ToString();
                // Checking a button raises its CheckedChanged, which sets imageIndex and the
                // preview; for example "8" checks rbPingpang, giving imageIndex 8. Any value
                // outside 6 to 11 checks nothing and imageIndex keeps its value.
                switch (singleDeskFunc.Tables["myTable"].Rows[0]["image_index"].ToString())
                {
                    case "6":
                        this.rbSnooker.Checked = true;
                        break;
                    case "7":
                        this.rbMajiang.Checked = true;
                        break;
                    case "8":
                        this.rbPingpang.Checked = true;
                        break;
                    case "9":
                        this.rbBaolingqiu.Checked = true;
                        break;
                    case "10":
                        this.rbChazuo.Checked = true;
                        break;
                    case "11":
                        this.rbYumaoqiu.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Creates the form on first use and returns the same one until FormClosing resets _this.
        /// </summary>
        public static FrmAddDesk getInstance()
        {
            if (_this == null)
            {
                _this = new FrmAddDesk();
            }
            return _this;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.label5 = new Label();
            this.groupBox1 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.rbYumaoqiu = new RadioButton();
            this.rbChazuo = new RadioButton();
            this.rbBaolingqiu = new RadioButton();
            this.rbPingpang = new RadioButton();
            this.rbMajiang = new RadioButton();
            this.rbSnooker = new RadioButton();
            this.label4 = new Label();
            this.txtLightNo = new TextBoxX();
            this.comboBoxEx1 = new ComboBoxEx();
            this.txtDeskNo = new TextBoxX();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelEx1 = new PanelEx();
            this.btnCancle = new ButtonX();
            this.btnOk = new ButtonX();
            this.tabControl1.BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.panelEx1.SuspendLayout();
            base.SuspendLayout();
            this.tabControl1.BackColor = Color.FromArgb(0xc2, 0xd9, 0xf7);
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Dock = DockStyle.Top;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new Font("宋体", 9f, FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new Size(470, 0x143);
            this.tabControl1.Style = eTabStripStyle.VS2005Dock;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Text = "tabControl1";
            this.tabControlPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2000;
            this.tabControlPanel1.Controls.Add(this.label5);
            this.tabControlPanel1.Controls.Add(this.groupBox1);
            this.tabControlPanel1.Controls.Add(this.label4);
            this.tabControlPanel1.Controls.Add(this.txtLightNo);
            this.tabControlPanel1.Controls.Add(this.comboBoxEx1);
            this.tabControlPanel1.Controls.Add(this.txtDeskNo);
            this.tabControlPanel1.Controls.Add(this.label3);
            this.tabControlPanel1.Controls.Add(this.label2);
            this.tabControlPanel1.Controls.Add(this.label1);
            this.tabControlPanel1.Dock = DockStyle.Fill;
            this.tabControlPanel1.Location = new Point(0, 0x19);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new Padding(1);
            this.tabControlPanel1.Size = new Size(470, 0x12a);
            this.tabControlPanel1.Style.BackColor1.Color = Color.FromArgb(0xfd, 0xfd, 0xfe);
            this.tabControlPanel1.Style.BackColor2.Color = Color.FromArgb(0x9d, 0xbc, 0xe3);
            this.tabControlPanel1.Style.Border = eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = Color.FromArgb(0x92, 0xa5, 0xc7);
            this.tabControlPanel1.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(0x116, 0x5c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x8f, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "\"0\"代表不使用灯光控制器";
            this.groupBox1.BackColor = Color.RoyalBlue;
            this.groupBox1.BackgroundImage = Resources.addDeskLbl4;
            this.groupBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.rbYumaoqiu);
            this.groupBox1.Controls.Add(this.rbChazuo);
            this.groupBox1.Controls.Add(this.rbBaolingqiu);
            this.groupBox1.Controls.Add(this.rbPingpang);
            this.groupBox1.Controls.Add(this.rbMajiang);
            this.groupBox1.Controls.Add(this.rbSnooker);
            this.groupBox1.Location = new Point(0x4e, 0x86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x143, 0x98);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "显示的图标";
            this.pictureBox1.BackColor = Color.AliceBlue;
            this.pictureBox1.BackgroundImage = Resources.addDeskLbl5;
            this.pictureBox1.Location = new Point(0x8e, 0x27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x6a, 0x40);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.rbYumaoqiu.AutoSize = true;
            this.rbYumaoqiu.BackgroundImage = Resources.addDeskLbl11;
            this.rbYumaoqiu.Location = new Point(7, 130);
            this.rbYumaoqiu.Name = "rbYumaoqiu";
            this.rbYumaoqiu.Size = new Size(0x53, 0x10);
            this.rbYumaoqiu.TabIndex = 5;
            this.rbYumaoqiu.TabStop = true;
            this.rbYumaoqiu.Text = "羽毛球图标";
            this.rbYumaoqiu.UseVisualStyleBackColor = true;
            this.rbYumaoqiu.CheckedChanged += new EventHandler(this.rbYumaoqiu_CheckedChanged);
            this.rbChazuo.AutoSize = true;
            this.rbChazuo.BackgroundImage = Resources.addDeskLbl10;
            this.rbChazuo.Location = new Point(7, 0x6d);
            this.rbChazuo.Name = "rbChazuo";
            this.rbChazuo.Size = new Size(0x47, 0x10);
            this.rbChazuo.TabIndex = 4;
            this.rbChazuo.TabStop = true;
            this.rbChazuo.Text = "茶座图标";
            this.rbChazuo.UseVisualStyleBackColor = true;
            this.rbChazuo.CheckedChanged += new EventHandler(this.rbChazuo_CheckedChanged);
            this.rbBaolingqiu.AutoSize = true;
            this.rbBaolingqiu.BackgroundImage = Resources.addDeskLbl9;
            this.rbBaolingqiu.Location = new Point(7, 0x57);
            this.rbBaolingqiu.Name = "rbBaolingqiu";
            this.rbBaolingqiu.Size = new Size(0x53, 0x10);
            this.rbBaolingqiu.TabIndex = 3;
            this.rbBaolingqiu.TabStop = true;
            this.rbBaolingqiu.Text = "保龄球图标";
            this.rbBaolingqiu.UseVisualStyleBackColor = true;
            this.rbBaolingqiu.CheckedChanged += new EventHandler(this.rbBaolingqiu_CheckedChanged);
            this.rbPingpang.AutoSize = true;
            this.rbPingpang.BackgroundImage = Resources.addDeskLbl8;
            this.rbPingpang.Location = new Point(7, 0x41);
            this.rbPingpang.Name = "rbPingpang";
            this.rbPingpang.Size = new Size(0x53, 0x10);
            this.rbPingpang.TabIndex = 2;
            this.rbPingpang.TabStop = true;
            this.rbPingpang.Text = "乒乓球图标";
            this.rbPingpang.UseVisualStyleBackColor = true;
            this.rbPingpang.CheckedChanged += new EventHandler(this.rbPingpang_CheckedChanged);
            this.rbMajiang.AutoSize = true;
            this.rbMajiang.BackgroundImage = Resources.addDeskLbl7;
            this.rbMajiang.Location = new Point(7, 0x2b);
            this.rbMajiang.Name = "rbMajiang";
            this.rbMajiang.Size = new Size(0x53, 0x10);
            this.rbMajiang.TabIndex = 1;
            this.rbMajiang.TabStop = true;
            this.rbMajiang.Text = "麻将桌图标";
            this.rbMajiang.UseVisualStyleBackColor = true;
            this.rbMajiang.CheckedChanged += new EventHandler(this.rbMajiang_CheckedChanged);
            this.rbSnooker.AutoSize = true;
            this.rbSnooker.BackgroundImage = Resources.addDeskLbl6;
            this.rbSnooker.Location = new Point(7, 0x15);
            this.rbSnooker.Name = "rbSnooker";
            this.rbSnooker.Size = new Size(0x53, 0x10);
            this.rbSnooker.TabIndex = 0;
            this.rbSnooker.TabStop = true;
            this.rbSnooker.Text = "台球桌图标";
            this.rbSnooker.UseVisualStyleBackColor = true;
            this.rbSnooker.CheckedChanged += new EventHandler(this.rbSnooker_CheckedChanged);
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Orange;
            this.label4.Image = Resources.addDeskLbl2;
            this.label4.Location = new Point(280, 0x3f);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x59, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "(支持键盘输入)";
            this.txtLightNo.Border.Class = "TextBoxBorder";
            this.txtLightNo.Location = new Point(0x8d, 0x59);
            this.txtLightNo.MaxLength = 20;
            this.txtLightNo.Name = "txtLightNo";
            this.txtLightNo.ShortcutsEnabled = false;
            this.txtLightNo.Size = new Size(0x83, 0x15);
            this.txtLightNo.TabIndex = 2;
            this.txtLightNo.Text = "0";
            this.txtLightNo.Validated += new EventHandler(this.txtLightNo_Validated);
            this.txtLightNo.KeyPress += new KeyPressEventHandler(this.txtLightNo_KeyPress);
            this.comboBoxEx1.DisplayMember = "Descripte";
            this.comboBoxEx1.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.ItemHeight = 15;
            this.comboBoxEx1.Location = new Point(0x8d, 60);
            this.comboBoxEx1.MaxLength = 10;
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new Size(130, 0x15);
            this.comboBoxEx1.TabIndex = 1;
            this.comboBoxEx1.KeyPress += new KeyPressEventHandler(this.comboBoxEx1_KeyPress);
            this.txtDeskNo.Border.Class = "TextBoxBorder";
            this.txtDeskNo.ForeColor = Color.Orange;
            this.txtDeskNo.Location = new Point(140, 0x1f);
            this.txtDeskNo.MaxLength = 40;
            this.txtDeskNo.Name = "txtDeskNo";
            this.txtDeskNo.ShortcutsEnabled = false;
            this.txtDeskNo.Size = new Size(0x83, 0x15);
            this.txtDeskNo.TabIndex = 0;
            this.txtDeskNo.KeyPress += new KeyPressEventHandler(this.txtDeskNo_KeyPress);
            this.label3.AutoSize = true;
            this.label3.Image = Resources.addDeskLbl3;
            this.label3.Location = new Point(0x2d, 0x5c);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x59, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "灯光控制器编号";
            this.label2.AutoSize = true;
            this.label2.Image = Resources.addDeskLbl2;
            this.label2.Location = new Point(0x51, 0x3f);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "桌台类别";
            this.label1.AutoSize = true;
            this.label1.Image = Resources.addDeskLbl1;
            this.label1.Location = new Point(0x5d, 0x23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x29, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "桌台号";
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "桌台信息";
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.btnCancle);
            this.panelEx1.Controls.Add(this.btnOk);
            this.panelEx1.Location = new Point(0, 0x146);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(0x1d7, 0x2b);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            this.btnCancle.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancle.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancle.DialogResult = DialogResult.Cancel;
            this.btnCancle.Location = new Point(0x185, 11);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new Size(0x4a, 0x17);
            this.btnCancle.TabIndex = 5;
            this.btnCancle.Text = "取  消";
            this.btnCancle.Click += new EventHandler(this.buttonX2_Click);
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new Point(0x12a, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x4a, 0x17);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确  定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            base.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancle;
            base.ClientSize = new Size(470, 0x171);
            base.Controls.Add(this.panelEx1);
            base.Controls.Add(this.tabControl1);
            base.Name = "FrmAddDesk";
            this.Text = "FrnAddDesk";
            base.Load += new EventHandler(this.FrnAddDesk_Load);
            base.Shown += new EventHandler(this.FrmAddDesk_Shown);
            base.FormClosing += new FormClosingEventHandler(this.FrmAddDesk_FormClosing);
            this.tabControl1.EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.panelEx1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each icon handler loads its preview from imagePath and sets the code saved with the
        /// desk: 9 here; 6 through 11 run snooker, majiang, pingpang, baoling, chazuo, yumaoqiu. A
        /// handler also runs when its button is unchecked.
        /// </summary>
        private void rbBaolingqiu_CheckedChanged(object sender, EventArgs e)
        {
            this.pictureBox1.Image = Image.FromFile(this.imagePath + "baoling.png");
            this.imageIndex = 9;
        }

        private void rbChazuo_CheckedChanged(object sender, EventArgs e)
        {
            this.pictureBox1.Image = Image.FromFile(this.imagePath + "chazuo.png");
            this.imageIndex = 10;
        }

        private void rbMajiang_CheckedChanged(object sender, EventArgs e)
        {
            this.pictureBox1.Image = Image.FromFile(this.imagePath + "majiang.png");
            this.imageIndex = 7;
        }

        private void rbPingpang_CheckedChanged(object sender, EventArgs e)
        {
            this.pictureBox1.Image = Image.FromFile(this.imagePath + "pingpang.png");
            this.imageIndex = 8;
        }

        private void rbSnooker_CheckedChanged(object sender, EventArgs e)
        {
            this.pictureBox1.Image = Image.FromFile(this.imagePath + "snooker.png");
            this.imageIndex = 6;
        }

        private void rbYumaoqiu_CheckedChanged(object sender, EventArgs e)
        {
            // The badminton button loads wangqiu.png and stores 11.
            this.pictureBox1.Image = Image.FromFile(this.imagePath + "wangqiu.png");
            this.imageIndex = 11;
        }

        /// <summary>
        /// Stores the key of the desk to edit before the dialog opens, so Load can fetch its row.
        /// </summary>
        public void modifyFunc(string deskNo)
        {
            base.Text = "桌台信息【修改】";
            this.openType = "1";
            this.deskNo = deskNo;
            base.ShowDialog();
        }

        private void SetSelectIconIndex()
        {
            // IconIndex values 0 to 5 in AppConfig.ini map to codes 6 to 11, an offset of 6; "3"
            // checks rbBaolingqiu, giving 9. Any other value checks no button, so imageIndex stays
            // 6 with no preview loaded.
            switch (ClsOperateIni.IniReadValue("OFFICIAL", "IconIndex", Application.StartupPath + @"//AppConfig.ini"))
            {
                case "0":
                    this.rbSnooker.Checked = true;
                    break;
                case "1":
                    this.rbMajiang.Checked = true;
                    break;
                case "2":
                    this.rbPingpang.Checked = true;
                    break;
                case "3":
                    this.rbBaolingqiu.Checked = true;
                    break;
                case "4":
                    this.rbChazuo.Checked = true;
                    break;
                case "5":
                    this.rbYumaoqiu.Checked = true;
                    break;
            }
        }

        private void txtDeskNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            // The check runs on the converted character, so it compares whatever SBCToDBC
            // returned.
            if (e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }

        private void txtLightNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            // Only characters char.IsNumber accepts, plus backspace, get through; IsNumber also
            // accepts other Unicode numeric characters, not just 0 to 9.
            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != '\b'))
            {
                e.Handled = true;
            }
        }

        private void txtLightNo_Validated(object sender, EventArgs e)
        {
            // On leaving the field its text is rewritten with ClsRegular.getFormateInt.
            this.txtLightNo.Text = ClsRegular.getFormateInt(this.txtLightNo.Text);
        }
    }
}
