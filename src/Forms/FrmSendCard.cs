/*
 * Looks up a member card when Enter is pressed in either box: the masked swipe box searches t_card
 * by card_code and the number box by card_no, the latter editable only when Main.ini allows it. A
 * match not reported lost closes this form and opens the card in FrmAddMember with password change
 * disabled; no match shows an invalid-card dialog and clears both boxes. Manager logins are
 * refused, and closing the form clears the shared instance so the next getInstance builds a new
 * one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;
    
namespace BelbeTix.Forms
{
	public partial class FrmSendCard : FrmBase
	{
        public FrmSendCard()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
		
		}
		
		private  static FrmSendCard _this=null;
		public static FrmSendCard getInstance(){
			if(_this == null){
				_this = new FrmSendCard();
			}
			return _this;
		}
		
		 void FrmSendCard_Load(object sender, System.EventArgs e)
		{
			string strPath=Application.StartupPath + "\\Main.ini";
			string strVale=ClsOperateIni.IniReadValue("showCard","canWrite",strPath);
			// Only a value of exactly 0 locks the number box; any other value read leaves it
			// editable.
			if(strVale == "0")
			{
				this.txtCardNo.Enabled = false;
				this.txtCardNo.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				this.txtCardNo.Enabled = true;
				this.txtCardNo.BackColor = System.Drawing.Color.White;
			}
		}
		
		void FrmSendCard_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			_this = null;
		}
		
		void FrmSendCard_Shown(object sender, System.EventArgs e)
		{
			this.textBoxX1.Focus();
		}
		
		protected override bool ProcessCmdKey(ref Message  msg, Keys keyData)
		{
			int WM_KEYDOWN = 256;
			int WM_SYSKEYDOWN = 260;
			// 256 and 260 are the Windows key-down and system-key-down messages. Space is
			// swallowed by returning true so it never reaches the boxes; Escape closes the form.
			if (msg.Msg == WM_KEYDOWN | msg.Msg == WM_SYSKEYDOWN) {
				switch (keyData) {
					case Keys.Space:
						return true;
						
					case Keys.Escape:
						this.Close();
						break;
				}
			}
			return false;
		}
		
		void textBoxX1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				ResponseKeyDown(0);
			}
		}
		
		void txtCardNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				ResponseKeyDown(1);
			}
		}
		
		void ResponseKeyDown(int _sym)
		{
    			if(GlobalControl.getInstance().isManagerLog())
    			{
    				ClsMsg.msgBox("警告","经理登录不能操作营业数据",this);
    			}
    			else
    			{
       			string strSql_sym="";
       			// _sym 0 comes from the swipe box and matches card_code; 1 comes from the number
       			// box and matches card_no.
       			if(_sym==0)
       			{
         				strSql_sym= "select (select site_name from t_site where id=t_card.create_site) as site_name,card_no,card_type,member_name,balance,maxTimes,max_times,dead_time from t_card where card_code='" + DBO.SqlEscape(this.textBoxX1.Text) + "' ";
       			}
       			else
       			{
         				strSql_sym= "select (select site_name from t_site where id=t_card.create_site) as site_name,card_no,card_type,member_name,balance,maxTimes,max_times,dead_time from t_card where card_no='" + DBO.SqlEscape(this.txtCardNo.Text) + "' ";
       			}
       			DataTable myDataTable;
       			myDataTable = BelbeTix.Controls.DBO.getInstance().GetReturnDataTable(strSql_sym);
       			if(myDataTable.Rows.Count>=1)
       			{
         				// Only the first matching row is used.
         				string cardNo=myDataTable.Rows[0]["card_no"].ToString();
       				
         				//添加时，检查卡片是否挂失
         				if(GlobalControl.CheckCardLossCancel(cardNo))
         				{
                            ClsMsg.msgBox("警告", "该会员卡已经挂失,请关注", this);
         				}
         				else
         				{
         					// The form closes before FrmAddMember opens, and closing also resets
         					// the shared instance through FormClosing.
         					this.Close();
				
         					FrmAddMember.getInstance().btnModifyPwd.Enabled =false;
         					FrmAddMember.getInstance().modifyMember(cardNo);
				
         					this.textBoxX1.Text="";
         					this.txtCardNo.Text="";
         				}
				
       			}
       			else
       			{
         				FrmDialog f=new FrmDialog("提示","会员卡号无效","1");
         				f.ShowDialog();
				
         				this.textBoxX1.Text="";
         				this.txtCardNo.Text="";
       			}
    			}
		}
		
	}
}
