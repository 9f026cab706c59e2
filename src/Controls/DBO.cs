/*
 * Wraps the ClsCData and ClsCReader helpers in one shared DBO that runs SQL text and returns
 * scalars, tables or a first-row check, and builds member-card work on top of them. Batch issuing
 * zero-pads each number in a range and passes a fifteen-field array to addCardInfo, which refuses
 * existing numbers or codes and inserts one t_Card row per symbol in t_param_setting. Batch
 * deletion skips cards with an open t_play record and backs every other card up into t_card_del
 * before deleting it.
 */
using System;
using System.Data;


namespace BelbeTix.Controls
{
	public class DBO
	{
		private ClsCData myData = new ClsCData();
		private ClsCReader myReader = null;
		/// <summary>
		/// Shared instance handed out by getInstance; the public constructor still allows separate
		/// instances.
		/// </summary>
		private  static DBO _this=null;
		public DBO()
		{
		
		
		}

		public static DBO getInstance(){
			// Created on the first call; later calls return the same object, so its myReader is
			// shared by every caller.
			if(_this == null){
				_this = new DBO();
			}
			return _this;
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string SqlEscape(string value)
		{
			if(value == null)
			{
				return null;
			}
			// Each single quote becomes two, so it's becomes it''s and stays inside a quoted SQL
			// literal; null passes through unchanged.
			return value.Replace("'", "''");
		}

        public void GetExcuteSqlStr(string sqlStr)
        {
            myData.GetExecuteNonQuery(sqlStr);
        }

        public string GetExcuteScalar(string sqlStr)
        {
            string str = myData.GetExecuteScalar(sqlStr,1).ToString();
            return str;
        }

        public DataTable GetReturnDataTable(string sqlStr)
        {
            DataSet tmpDataSet = myData.GetDataSet(sqlStr, 0, 0, "myTable");
            // GetDataSet is given the table name myTable, and the same name picks the table back
            // out.
            DataTable tmpDataTable = tmpDataSet.Tables["myTable"];
            return tmpDataTable;
        }
        /// <summary>
        /// New SQL takes its values as parameters: each '?' in sqlStr stands for the next value.
        /// A DateTime value is stored as the database keeps dates; null is stored as null.
        /// </summary>
        public void GetExcuteSqlStr(string sqlStr, params object[] values)
        {
            myData.GetExecuteNonQuery(sqlStr, values);
        }

        /// <summary>
        /// The first column of the first row as text, "" when there is no row or it is null.
        /// </summary>
        public string GetExcuteScalar(string sqlStr, params object[] values)
        {
            return myData.GetExecuteScalar(sqlStr, values).ToString();
        }

        public DataTable GetReturnDataTable(string sqlStr, params object[] values)
        {
            return myData.GetDataSet(sqlStr, values).Tables["myTable"];
        }

        public DataSet GetReturnDataSet(string sqlStr)
        {
            DataSet myDataSet = myData.GetDataSet(sqlStr, 0, 0, "myTable");
            return myDataSet;
        }

        public bool GetExcuteRead(string sqlStr)
        {
            // Each call replaces myReader with a new reader; the result is its first Read, which
            // CardIsUsing and addCardInfo treat as whether any row matched.
            myReader = new ClsCReader(sqlStr);
            return myReader.Read();
        }
		
		/// <summary>
		/// 批量添加会员卡
		/// </summary>
		/// <param name="beginNo"></param>
		/// <param name="endNo"></param>
		/// <param name="cardLevel"></param>
		/// <param name="card_type"></param>
		/// <param name="emp_id"></param>
		/// <param name="symbol"></param>
		/// <param name="cardNoLength"> 卡号长度</param>
		/// <returns></returns>
		public decimal addRangeCard(decimal beginNo,decimal endNo,string cardLevel,string card_type,string emp_id,string symbol,int cardNoLength)
		{
			// count grows only when addCardInfo accepts a card, so existing numbers are skipped
			// without error and the return is the number actually added.
			decimal count=0;
			string str_SendTime="";	
			string str_DeadTime="";	

			//多少次有效
			string str_MaxTimes="";

			//非计时卡是多少钱
			string str_MaxTimes_BarCard="";

			string realCardNo;
			DateTime msgDate=DateTime.Now;
			// Every card in the batch gets today as send time and the same day next year as dead
			// time, both as yyyy-MM-dd text.
			str_SendTime=msgDate.ToString("yyyy-MM-dd");
			msgDate=DateTime.Now;
			msgDate=msgDate.AddYears(1);
			str_DeadTime=msgDate.ToString("yyyy-MM-dd");

			// Both ends are inclusive, so 1000 to 1004 tries five cards; when beginNo is above
			// endNo nothing runs and 0 is returned.
			for (decimal i=beginNo;i<=endNo;i++)
			{
				realCardNo=GetRealCard(i.ToString(),cardNoLength);
				
				str_MaxTimes="";
				str_MaxTimes_BarCard="";
				// Type 2 starts MaxTimes at 0 and type 3 starts Max_times at 0.00; any other type
				// leaves both empty.
				switch (card_type)
				{
					case "0":
						//维修资源，现在无用
						break;

					case "1":
						//维修资源，现在无用
						break;

					case "2":
						//费率卡
						str_MaxTimes="0";
						break;

					case "3":
						//酒吧卡
						str_MaxTimes_BarCard="0.00";
						break;
				}
				// Order is what addCardInfo reads: 0 number, 1 level, 2 to 6 empty member details,
				// 7 employee, 8 type, 9 and 10 dates, 11 and 12 limits, 13 code (same as number),
				// 14 balance.
				string[] strArr={realCardNo,cardLevel,"","","","","",emp_id,card_type,str_SendTime,str_DeadTime,str_MaxTimes,str_MaxTimes_BarCard,realCardNo, "0.00"};
				if(addCardInfo(strArr,symbol))
				{
					count++;
				}
			}

			return count;

		}
		
		
		/// <summary>
		/// 获得左侧补零后的卡号
		/// </summary>
		/// <param name="OriCardNo">卡片ID</param>
		/// <param name="_length">卡号长度</param>
		/// <returns></returns>
		private string GetRealCard(string OriCardNo,int _length)
		{
			// With _length 6 and 123 the gap is 3, giving 000123; a number already that long or
			// longer has a gap of zero or less and comes back unchanged.
			int agapLeng=_length-OriCardNo.Length;
			string BandID=string.Empty;
			for(int i=0;i<agapLeng;i++)
			{
				BandID+="0";
			}
			BandID+=OriCardNo;               

			return BandID;
		}

		
		/// <summary>
		/// 批量删除卡
		/// </summary>
		/// <param name="CardNoList"></param>
		/// <returns></returns>
		public string[] deleteRangeCard(string[] CardNoList)
		{
			string[] resultArr=new string[2];
			int usingCardCount=0;           //正在使用的卡
			int unUsingCardCount=0;         //没有使用的卡
			
			//首先检查卡的情况
			//1.正在使用
			//2.不能使用
			for(int i=0;i<CardNoList.Length;i++)
			{
				string cardNo=CardNoList[i];
				if(CardIsUsing(cardNo))
				{
					usingCardCount++;
				}
				else
				{
					deleteCardInfoByCardNo(cardNo);
					unUsingCardCount++;
				}
			}
			
			resultArr[0]=usingCardCount.ToString();
			resultArr[1]=unUsingCardCount.ToString();

			return resultArr;
		}

        /// <summary>
        /// 判断卡是否被使用中
        /// </summary>
        /// <param name="sCardNo"></param>
        /// <returns></returns>
        private bool CardIsUsing(string sCardNo)
        {
            // A card counts as in use while any t_play row for it still has no end_emp_id.
            string strSqlW = "select desk_no from t_play where card_no='" + SqlEscape(sCardNo) + "' and end_emp_id is null";

            bool bCardUse = this.GetExcuteRead(strSqlW);

            return bCardUse;
        }
		
		
		/// <summary>
		/// 通过卡号删除卡片的信息
		/// </summary>
		/// <param name="cardNo"></param>
		public void deleteCardInfoByCardNo(string cardNo)
		{
			//先备份卡信息
			string strSql_bf="insert into t_card_del select * from t_Card where card_no='" + SqlEscape(cardNo) + "'";
			// The backup copy must run before the delete; reversed, the row would already be gone
			// and nothing would be saved.
			this.GetExcuteSqlStr(strSql_bf);
			
			//删除卡信息
			string strSql="delete from t_Card where card_no='" + SqlEscape(cardNo) + "'";
            this.GetExcuteSqlStr(strSql);
            this.GetExcuteSqlStr(strSql);
		}
		
		
		/// <summary>
		/// 添加会员卡信息
		/// </summary>
		/// <param name="strPara"></param>
		/// <returns></returns>
		public bool addCardInfo(string[] strPara, string symbol)
		{
			string strSql="";
			// Number and code are each checked against both columns, so a card is refused if
			// either value already appears as any card's number or code.
			strSql="select card_no from t_Card where (card_no='" + SqlEscape(strPara[0]) + "' or card_code='" + SqlEscape(strPara[13]) + "' or card_no='" + SqlEscape(strPara[13]) + "' or card_code='" + SqlEscape(strPara[0]) + "')";
			if(this.GetExcuteRead(strSql))
			{
				return false;
			}
			else
			{
       			strSql="insert into t_Card (";
       			// Values follow this order: symbol to create_site, strPara[14] to Balance, fixed
       			// zeros to Score and the sums, then strPara[0] to [13] from Card_no to Card_code,
       			// state 1, the current time, and each site symbol last.
       			strSql+=" create_site,Balance,Score,Sum_desk_fare,Sum_good_fare,Sum_hire_fare,Sum_waiter_fare,Sum_play_time,Card_no,Card_level,Member_name,Phone,Id_card_no,Birthday,[Password],Emp_id,Card_type,Send_time,Dead_time,MaxTimes,Max_times,Card_code,state";
       			strSql+=" ,Create_time,symbol) values (";
       			strSql=strSql+"'" + SqlEscape(symbol) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[14]) + "',";
       			strSql+="'0',";
       			strSql+="'0.00',";
       			strSql+="'0.00',";
       			strSql+="'0.00',";
       			strSql+="'0.00',";
       			strSql+="'0',";
       			strSql=strSql+"'" + SqlEscape(strPara[0]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[1]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[2]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[3]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[4]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[5]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[6]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[7]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[8]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[9]) + "',";
       			// An empty dead time is stored as SQL null rather than an empty quoted string.
       			if(strPara[10] == "")
       			{
       				strSql+="null,";
       			}
       			else
       			{
       				strSql=strSql+"'" + SqlEscape(strPara[10]) + "',";
       			}
       			strSql=strSql+"'" + SqlEscape(strPara[11]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[12]) + "',";
       			strSql=strSql+"'" + SqlEscape(strPara[13]) + "',";
       			strSql+="'1',";
       			strSql=strSql+"'" + System.DateTime.Now.ToString() + "',";
       			
       			//计算营业点的个数，并插入
       			string[] sym=GetSymbols();
       			// The statement is left open before its last value; each symbol closes it as a
       			// separate insert, giving one t_Card row per distinct symbol.
       			for(int i=0;i<sym.Length;i++)
       			{
       				string strExSql=strSql + " '" + SqlEscape(sym[i]) + "')";
       				this.GetExcuteSqlStr(strExSql);
       			}

       			//删除t_card_del中同卡号的记录
       			string strSql_del="delete from t_card_Del where card_no='" + SqlEscape(strPara[0]) + "'";
       			// Any backed-up copy of this number in t_card_del is removed; true is returned
       			// once the duplicate check passes, whatever the number of symbols.
       			DBO.getInstance().GetExcuteSqlStr(strSql_del);
       			return true;
			}
		}

        public string[] GetSymbols()
        {
            string str = "select distinct symbol from t_param_setting";
            DataSet ds = GetReturnDataSet(str);

            string[] symbols = new string[ds.Tables[0].Rows.Count];
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                symbols[i] = ds.Tables[0].Rows[i]["symbol"].ToString();
            }
            return symbols;
        }
	}
}
