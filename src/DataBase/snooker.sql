-- Database schema and first rows for the program (SQLite, created by the Jet stand-in when DataBase\snooker.mdb
-- is missing). Every text column compares case-insensitively as Jet does; dates are kept as 'yyyy-MM-dd HH:mm:ss'.
-- Column order matters: positional inserts, 'insert into A select * from B' and unions of X with X_Del.

-- ---------------------------------------------------------------- sites / settings
CREATE TABLE t_Site (
  id         TEXT COLLATE NOCASE PRIMARY KEY,   -- '1','2',...  compared with symbol text
  site_name  TEXT COLLATE NOCASE
);

CREATE TABLE t_Param_Setting (
  param_name  TEXT COLLATE NOCASE NOT NULL,     -- mixed case in code -> NOCASE required
  param_value TEXT COLLATE NOCASE,
  symbol      TEXT COLLATE NOCASE NOT NULL,
  PRIMARY KEY (param_name, symbol)
);

CREATE TABLE t_Setting_Score (
  Store_money       TEXT COLLATE NOCASE,        -- int.Parse -> integer text
  Store_money_score TEXT COLLATE NOCASE,
  Fare_money        TEXT COLLATE NOCASE,
  Fare_money_score  TEXT COLLATE NOCASE,
  DeskFare          TEXT COLLATE NOCASE,        -- flags '0'/'1'
  GoodFare          TEXT COLLATE NOCASE,
  HireFare          TEXT COLLATE NOCASE,
  WaiterFare        TEXT COLLATE NOCASE,
  CombineFare       TEXT COLLATE NOCASE,
  symbol            TEXT COLLATE NOCASE
);

CREATE TABLE t_Ticket_No (
  small_ticket_no TEXT COLLATE NOCASE,          -- last issued ticket number, CLng()'d
  symbol          TEXT COLLATE NOCASE
);

CREATE TABLE t_EventLog (                       -- POSITIONAL insert: (#now#, text, symbol)
  Log_time  DATETIME,                           -- name not visible in code (invented)
  Log_text  TEXT COLLATE NOCASE,                -- name not visible in code (invented)
  symbol    TEXT COLLATE NOCASE
);

-- ---------------------------------------------------------------- employees
CREATE TABLE t_Emp (
  id         INTEGER PRIMARY KEY AUTOINCREMENT, -- AutoNumber; other tables keep it as text
  emp_name   TEXT COLLATE NOCASE,
  Password   TEXT COLLATE NOCASE,               -- written as [Password]
  Cantact    TEXT COLLATE NOCASE,
  symbol     TEXT COLLATE NOCASE,
  check_time DATETIME                           -- only ever set to null here (FrmLock)
);
CREATE TABLE t_Emp_Del (                        -- = t_Emp (insert ... select *, union)
  id         INTEGER,
  emp_name   TEXT COLLATE NOCASE,
  Password   TEXT COLLATE NOCASE,
  Cantact    TEXT COLLATE NOCASE,
  symbol     TEXT COLLATE NOCASE,
  check_time DATETIME
);

CREATE TABLE t_Handover (
  Emp_id           TEXT COLLATE NOCASE,
  Start_time       DATETIME,
  End_time         DATETIME,
  HeaderData       TEXT COLLATE NOCASE,
  RevenueData      TEXT COLLATE NOCASE,
  NewCardsData     TEXT COLLATE NOCASE,
  GoodsOutData     TEXT COLLATE NOCASE,
  GoodsStorageData TEXT COLLATE NOCASE,
  CheckOutData     TEXT COLLATE NOCASE,
  EndData          TEXT COLLATE NOCASE,
  symbol           TEXT COLLATE NOCASE
);

-- ---------------------------------------------------------------- desks / prices
CREATE TABLE t_Desk_State (                     -- lookup, read only
  state     TEXT COLLATE NOCASE,                -- '0' in use, '1' paused, '2' free
  Descripte TEXT COLLATE NOCASE,
  symbol    TEXT COLLATE NOCASE
);
CREATE TABLE t_Image_Type (                     -- lookup, read only
  image_index TEXT COLLATE NOCASE,              -- '6'..'11' for t_Room
  image_type  TEXT COLLATE NOCASE,
  symbol      TEXT COLLATE NOCASE
);

CREATE TABLE t_Desk_Type (                      -- POSITIONAL insert (type, Descripte, symbol)
  type      TEXT COLLATE NOCASE,                -- max(CInt(type))+1
  Descripte TEXT COLLATE NOCASE,
  symbol    TEXT COLLATE NOCASE
);
CREATE TABLE t_Desk_Type_Del (
  type      TEXT COLLATE NOCASE,
  Descripte TEXT COLLATE NOCASE,
  symbol    TEXT COLLATE NOCASE
);

CREATE TABLE t_Room (
  id          INTEGER PRIMARY KEY AUTOINCREMENT, -- display order (order by tr.id)
  Desk_no     TEXT COLLATE NOCASE,
  desk_type   TEXT COLLATE NOCASE,               -- = t_Desk_Type.type
  light_no    TEXT COLLATE NOCASE,               -- int.Parse'd
  image_index TEXT COLLATE NOCASE,
  state       TEXT COLLATE NOCASE,               -- '0' in use, '1' paused, '2' free
  symbol      TEXT COLLATE NOCASE
);
CREATE TABLE t_Room_Del (
  id          INTEGER,
  Desk_no     TEXT COLLATE NOCASE,
  desk_type   TEXT COLLATE NOCASE,
  light_no    TEXT COLLATE NOCASE,
  image_index TEXT COLLATE NOCASE,
  state       TEXT COLLATE NOCASE,
  symbol      TEXT COLLATE NOCASE
);

CREATE TABLE t_Price (
  Desk_type               TEXT COLLATE NOCASE,
  Time_unit               TEXT COLLATE NOCASE,   -- int.Parse (minutes)
  Time_unit_valid         TEXT COLLATE NOCASE,   -- int.Parse (minutes)
  Price_per_game          TEXT COLLATE NOCASE,   -- double.Parse
  Default_start_method    TEXT COLLATE NOCASE,
  Default_alert_money     TEXT COLLATE NOCASE,
  Default_alert_time      TEXT COLLATE NOCASE,
  Default_time_method     TEXT COLLATE NOCASE,   -- '1' pause, '2' auto checkout
  Default_money_method    TEXT COLLATE NOCASE,
  Default_Checkout_method TEXT COLLATE NOCASE,   -- 'tabIndex:combineFlag' or '0'
  symbol                  TEXT COLLATE NOCASE
);

CREATE TABLE t_Price_Detail (                    -- POSITIONAL insert, exactly 13 columns
  Desk_type  TEXT COLLATE NOCASE,
  Time_Step  TEXT COLLATE NOCASE,                -- e.g. '第1时段'
  Time_start TEXT COLLATE NOCASE,                -- 'HH:mm', CDate()'d
  Time_end   TEXT COLLATE NOCASE,                -- 'HH:mm', CDate()'d
  Monday     TEXT COLLATE NOCASE,                -- price/hour, CDbl; names must equal
  Tuesday    TEXT COLLATE NOCASE,                --   DayOfWeek.ToString()
  Wednesday  TEXT COLLATE NOCASE,
  Thursday   TEXT COLLATE NOCASE,
  Friday     TEXT COLLATE NOCASE,
  Saturday   TEXT COLLATE NOCASE,
  Sunday     TEXT COLLATE NOCASE,
  Festival   TEXT COLLATE NOCASE,
  symbol     TEXT COLLATE NOCASE
);

CREATE TABLE t_Festival (                        -- POSITIONAL insert (month, day, symbol)
  month  TEXT COLLATE NOCASE,                    -- '9' (no leading zero)
  day    TEXT COLLATE NOCASE,                    -- '1'
  symbol TEXT COLLATE NOCASE
);

CREATE TABLE t_Scene (                           -- 包场 packages; never inserted by this code
  Scene_name TEXT COLLATE NOCASE,
  desk_type  TEXT COLLATE NOCASE,
  Time_long  TEXT COLLATE NOCASE,                -- double.Parse (hours)
  Price      TEXT COLLATE NOCASE,                -- CDbl
  symbol     TEXT COLLATE NOCASE
);

CREATE TABLE t_Group (                           -- desk groups; never inserted by this code
  group_id TEXT COLLATE NOCASE,
  desk_no  TEXT COLLATE NOCASE,
  symbol   TEXT COLLATE NOCASE
);

-- ---------------------------------------------------------------- play sessions
CREATE TABLE t_Play (
  Small_ticket_no        TEXT COLLATE NOCASE,    -- ticket no. (numeric text, CLng)
  Parent_small_ticket_no TEXT COLLATE NOCASE,    -- AA child -> parent ticket
  Desk_no                TEXT COLLATE NOCASE,
  AA_no                  TEXT COLLATE NOCASE,
  Play_type              TEXT COLLATE NOCASE,    -- '0' timed,'1' per game,'2' AA parent,'3' AA child
  Start_time             DATETIME,
  End_time               DATETIME,
  Cash_time              DATETIME,
  Deposit                TEXT COLLATE NOCASE,    -- money text; Deposit=Deposit+n
  Alert_time             TEXT COLLATE NOCASE,    -- minutes, int.Parse
  Card_no                TEXT COLLATE NOCASE,    -- '-1' = no member card
  Image_index            TEXT COLLATE NOCASE,    -- Image_index+12
  IsPause                TEXT COLLATE NOCASE,    -- '0'/'1'
  Game_count             TEXT COLLATE NOCASE,    -- Game_count+1, int.Parse
  Total_play_time        TEXT COLLATE NOCASE,    -- minutes; sum()'d
  Start_emp_id           TEXT COLLATE NOCASE,    -- t_Emp.id as text
  End_emp_id             TEXT COLLATE NOCASE,    -- t_Emp.id as text; null = open
  Desk_fare              TEXT COLLATE NOCASE,    -- money text (CDbl)
  Good_fare              TEXT COLLATE NOCASE,
  Waiter_fare            TEXT COLLATE NOCASE,
  Hire_fare              TEXT COLLATE NOCASE,
  Combine_bill_fare      TEXT COLLATE NOCASE,
  Orignal_cash           TEXT COLLATE NOCASE,
  Real_cash              TEXT COLLATE NOCASE,
  Rebate_desk_fare       TEXT COLLATE NOCASE,
  Rebate_good_fare       TEXT COLLATE NOCASE,
  Rebate_hire_fare       TEXT COLLATE NOCASE,
  Rebate_waiter_fare     TEXT COLLATE NOCASE,
  Deduct_from_card       TEXT COLLATE NOCASE,    -- '12.50' | '2时30分' | '45分' | '3次' | '无'
  Cash_method            TEXT COLLATE NOCASE,    -- '现金结算','并单结算','临时打折','其它结算','包场结算'
  Favourable_name        TEXT COLLATE NOCASE,
  Favourable_rebate_rate TEXT COLLATE NOCASE,
  lock                   TEXT COLLATE NOCASE,    -- '0'/'1'
  symbol                 TEXT COLLATE NOCASE
);
CREATE TABLE t_Play_Cache (                      -- = t_Play (insert ... select *, union)
  Small_ticket_no        TEXT COLLATE NOCASE,
  Parent_small_ticket_no TEXT COLLATE NOCASE,
  Desk_no                TEXT COLLATE NOCASE,
  AA_no                  TEXT COLLATE NOCASE,
  Play_type              TEXT COLLATE NOCASE,
  Start_time             DATETIME,
  End_time               DATETIME,
  Cash_time              DATETIME,
  Deposit                TEXT COLLATE NOCASE,
  Alert_time             TEXT COLLATE NOCASE,
  Card_no                TEXT COLLATE NOCASE,
  Image_index            TEXT COLLATE NOCASE,
  IsPause                TEXT COLLATE NOCASE,
  Game_count             TEXT COLLATE NOCASE,
  Total_play_time        TEXT COLLATE NOCASE,
  Start_emp_id           TEXT COLLATE NOCASE,
  End_emp_id             TEXT COLLATE NOCASE,
  Desk_fare              TEXT COLLATE NOCASE,
  Good_fare              TEXT COLLATE NOCASE,
  Waiter_fare            TEXT COLLATE NOCASE,
  Hire_fare              TEXT COLLATE NOCASE,
  Combine_bill_fare      TEXT COLLATE NOCASE,
  Orignal_cash           TEXT COLLATE NOCASE,
  Real_cash              TEXT COLLATE NOCASE,
  Rebate_desk_fare       TEXT COLLATE NOCASE,
  Rebate_good_fare       TEXT COLLATE NOCASE,
  Rebate_hire_fare       TEXT COLLATE NOCASE,
  Rebate_waiter_fare     TEXT COLLATE NOCASE,
  Deduct_from_card       TEXT COLLATE NOCASE,
  Cash_method            TEXT COLLATE NOCASE,
  Favourable_name        TEXT COLLATE NOCASE,
  Favourable_rebate_rate TEXT COLLATE NOCASE,
  lock                   TEXT COLLATE NOCASE,
  symbol                 TEXT COLLATE NOCASE
);

CREATE TABLE t_Pause (
  Small_ticket_no TEXT COLLATE NOCASE,
  Pause_time      DATETIME,
  Restore_time    DATETIME,
  symbol          TEXT COLLATE NOCASE
);

CREATE TABLE t_Combine (                         -- 并单 (bill merged into another ticket)
  Small_ticket_no   TEXT COLLATE NOCASE,         -- receiving ticket
  Combine_ticket_no TEXT COLLATE NOCASE,         -- merged ticket
  Start_time        DATETIME,
  End_time          DATETIME,                    -- compared with #..# (isCombineDesk)
  Desk_no           TEXT COLLATE NOCASE,
  Cash              TEXT COLLATE NOCASE,         -- money text (CDbl)
  symbol            TEXT COLLATE NOCASE
);

CREATE TABLE t_Checkout_Record (
  small_ticket_no TEXT COLLATE NOCASE,
  checkout_record TEXT COLLATE NOCASE,           -- Memo: receipt lines joined with ';'
  symbol          TEXT COLLATE NOCASE
);

CREATE TABLE t_Rebate_Temp (                     -- 临时打折 templates
  Descrip            TEXT COLLATE NOCASE,
  Rate               TEXT COLLATE NOCASE,        -- double.Parse
  rebate_desk_fare   TEXT COLLATE NOCASE,        -- flags '0'/'1'
  rebate_good_fare   TEXT COLLATE NOCASE,
  rebate_hire_fare   TEXT COLLATE NOCASE,
  rebate_waiter_fare TEXT COLLATE NOCASE,
  symbol             TEXT COLLATE NOCASE
);

CREATE TABLE t_Balance_Other (                   -- 其它结算 templates
  Descrip           TEXT COLLATE NOCASE,
  Allow_modify_cash TEXT COLLATE NOCASE,         -- '0'/'1'
  symbol            TEXT COLLATE NOCASE
);

-- ---------------------------------------------------------------- goods
CREATE TABLE t_Goods_Type (                      -- POSITIONAL insert (Type, Descripte, symbol)
  Type      TEXT COLLATE NOCASE,
  Descripte TEXT COLLATE NOCASE,
  symbol    TEXT COLLATE NOCASE
);
CREATE TABLE t_Goods_Type_Del (
  Type      TEXT COLLATE NOCASE,
  Descripte TEXT COLLATE NOCASE,
  symbol    TEXT COLLATE NOCASE
);
CREATE TABLE t_Goods_Unit (                      -- POSITIONAL insert (Type, Descripte, symbol)
  Type      TEXT COLLATE NOCASE,
  Descripte TEXT COLLATE NOCASE,
  symbol    TEXT COLLATE NOCASE
);
CREATE TABLE t_Goods_Unit_Del (
  Type      TEXT COLLATE NOCASE,
  Descripte TEXT COLLATE NOCASE,
  symbol    TEXT COLLATE NOCASE
);

CREATE TABLE t_Goods (                           -- POSITIONAL insert, exactly 13 columns
  Good_name     TEXT COLLATE NOCASE,             -- key per symbol
  Good_code     TEXT COLLATE NOCASE,             -- strPara[7]
  Good_no       TEXT COLLATE NOCASE,             -- strPara[8]
  Good_type     TEXT COLLATE NOCASE,             -- t_Goods_Type.Type
  Good_unit     TEXT COLLATE NOCASE,             -- t_Goods_Unit.Type
  Buy_price     TEXT COLLATE NOCASE,             -- money text (CDbl)
  Inner_price   TEXT COLLATE NOCASE,
  Outer_price   TEXT COLLATE NOCASE,
  IsRebate      TEXT COLLATE NOCASE,             -- '0'/'1'
  IncomeAcount  TEXT COLLATE NOCASE,             -- counts as text (cstr(cint(..)))
  SaleAcount    TEXT COLLATE NOCASE,
  StorageAcount TEXT COLLATE NOCASE,
  symbol        TEXT COLLATE NOCASE
);
CREATE TABLE t_Goods_Del (
  Good_name     TEXT COLLATE NOCASE,
  Good_code     TEXT COLLATE NOCASE,
  Good_no       TEXT COLLATE NOCASE,
  Good_type     TEXT COLLATE NOCASE,
  Good_unit     TEXT COLLATE NOCASE,
  Buy_price     TEXT COLLATE NOCASE,
  Inner_price   TEXT COLLATE NOCASE,
  Outer_price   TEXT COLLATE NOCASE,
  IsRebate      TEXT COLLATE NOCASE,
  IncomeAcount  TEXT COLLATE NOCASE,
  SaleAcount    TEXT COLLATE NOCASE,
  StorageAcount TEXT COLLATE NOCASE,
  symbol        TEXT COLLATE NOCASE
);

CREATE TABLE t_Goods_In (                        -- POSITIONAL insert, exactly 6 columns
  Good_name    TEXT COLLATE NOCASE,
  IncomeAcount TEXT COLLATE NOCASE,
  IncomeTime   DATETIME,                         -- written 'yyyy-MM-dd HH:mm:ss'
  Emp_id       TEXT COLLATE NOCASE,
  symbol       TEXT COLLATE NOCASE,
  reson        TEXT COLLATE NOCASE
);

CREATE TABLE t_Goods_Out (
  Small_ticket_no TEXT COLLATE NOCASE,           -- null = counter (外卖) sale
  Ticket_out_sale TEXT COLLATE NOCASE,           -- counter-sale ticket no., CLng
  Sale_time       DATETIME,
  Good_name       TEXT COLLATE NOCASE,
  Buy_price       TEXT COLLATE NOCASE,           -- '#0.00' text, compared as text
  Inner_price     TEXT COLLATE NOCASE,
  Acount          TEXT COLLATE NOCASE,
  Fare            TEXT COLLATE NOCASE,
  Emp_id          TEXT COLLATE NOCASE,           -- null until checked out
  CheckoutTime    DATETIME,
  symbol          TEXT COLLATE NOCASE
);

-- ---------------------------------------------------------------- equipment / waiters
CREATE TABLE t_Equipment (                       -- POSITIONAL insert, exactly 5 columns
  Name      TEXT COLLATE NOCASE,
  Fare_Unit TEXT COLLATE NOCASE,                 -- '0' per use, else minutes
  Fare      TEXT COLLATE NOCASE,
  Free_Time TEXT COLLATE NOCASE,                 -- int.Parse
  symbol    TEXT COLLATE NOCASE
);

CREATE TABLE t_Equipment_Rent (
  Rent_no         INTEGER PRIMARY KEY AUTOINCREMENT, -- used unquoted: Rent_no=<n>
  Small_ticket_no TEXT COLLATE NOCASE,
  Name            TEXT COLLATE NOCASE,
  Start_time      DATETIME,
  End_time        DATETIME,
  Type            TEXT COLLATE NOCASE,           -- copy of t_Equipment.Fare_Unit
  Acount          TEXT COLLATE NOCASE,           -- '1'
  Fare            TEXT COLLATE NOCASE,
  Free_time       TEXT COLLATE NOCASE,
  SumFare         TEXT COLLATE NOCASE,           -- money text (CDbl)
  symbol          TEXT COLLATE NOCASE
);

CREATE TABLE t_Waiter (                          -- POSITIONAL insert (Name, Fare, Brokerage, symbol)
  Name      TEXT COLLATE NOCASE,
  Fare      TEXT COLLATE NOCASE,                 -- per hour, CDbl
  Brokerage TEXT COLLATE NOCASE,                 -- per hour, CDbl
  symbol    TEXT COLLATE NOCASE
);
CREATE TABLE t_Waiter_Del (
  Name      TEXT COLLATE NOCASE,
  Fare      TEXT COLLATE NOCASE,
  Brokerage TEXT COLLATE NOCASE,
  symbol    TEXT COLLATE NOCASE
);

CREATE TABLE t_Waiter_Play (
  Small_ticket_no TEXT COLLATE NOCASE,
  Name            TEXT COLLATE NOCASE,
  Start_time      DATETIME,
  End_time        DATETIME,
  Start_emp_id    TEXT COLLATE NOCASE,
  End_emp_id      TEXT COLLATE NOCASE,
  Time_long       TEXT COLLATE NOCASE,           -- hours '#0.00', sum()'d
  MyFare          TEXT COLLATE NOCASE,
  MyBrokerage     TEXT COLLATE NOCASE,
  Fare            TEXT COLLATE NOCASE,
  Brokerage       TEXT COLLATE NOCASE,
  symbol          TEXT COLLATE NOCASE
);

-- ---------------------------------------------------------------- members
CREATE TABLE t_Card_Type (                       -- lookup, read only
  Card_type TEXT COLLATE NOCASE,                 -- '0'..'3'
  Descripte TEXT COLLATE NOCASE,                 -- must be exactly 储值卡/限期卡/计次卡/计时卡
  symbol    TEXT COLLATE NOCASE
);

CREATE TABLE t_Card_Level (
  card_level         INTEGER,                    -- Number: max(card_level)+1, card_level=<n>
  Name               TEXT COLLATE NOCASE,        -- '' = hidden level used by card '-1'
  Desk_rebate        TEXT COLLATE NOCASE,        -- rate 0..1 as text
  Good_rebate        TEXT COLLATE NOCASE,
  Waiter_rebate      TEXT COLLATE NOCASE,
  Hire_rebate        TEXT COLLATE NOCASE,
  Upgrade_money      TEXT COLLATE NOCASE,        -- '0.00' text, cdbl(iif(..))
  Upgrade_time       TEXT COLLATE NOCASE,        -- '0.00' text
  Rebate_desk_fare   TEXT COLLATE NOCASE,        -- flags '0'/'1' (deduct from card)
  Rebate_good_fare   TEXT COLLATE NOCASE,
  Rebate_waiter_fare TEXT COLLATE NOCASE,
  Rebate_hire_fare   TEXT COLLATE NOCASE,
  canUpgrade         TEXT COLLATE NOCASE,        -- '0'/'1'
  create_site        TEXT COLLATE NOCASE,        -- t_Site.id
  symbol             TEXT COLLATE NOCASE
);
CREATE TABLE t_Card_Level_Del (
  card_level         INTEGER,
  Name               TEXT COLLATE NOCASE,
  Desk_rebate        TEXT COLLATE NOCASE,
  Good_rebate        TEXT COLLATE NOCASE,
  Waiter_rebate      TEXT COLLATE NOCASE,
  Hire_rebate        TEXT COLLATE NOCASE,
  Upgrade_money      TEXT COLLATE NOCASE,
  Upgrade_time       TEXT COLLATE NOCASE,
  Rebate_desk_fare   TEXT COLLATE NOCASE,
  Rebate_good_fare   TEXT COLLATE NOCASE,
  Rebate_waiter_fare TEXT COLLATE NOCASE,
  Rebate_hire_fare   TEXT COLLATE NOCASE,
  canUpgrade         TEXT COLLATE NOCASE,
  create_site        TEXT COLLATE NOCASE,
  symbol             TEXT COLLATE NOCASE
);

CREATE TABLE t_Card (
  Card_no         TEXT COLLATE NOCASE,           -- '-1' = "no card" pseudo member
  Card_code       TEXT COLLATE NOCASE,           -- swipe code
  Card_level      TEXT COLLATE NOCASE,           -- text copy of t_Card_Level.card_level
  Card_type       TEXT COLLATE NOCASE,           -- '0'..'3' = t_Card_Type.Card_type
  Member_name     TEXT COLLATE NOCASE,
  Phone           TEXT COLLATE NOCASE,
  Id_card_no      TEXT COLLATE NOCASE,
  Birthday        TEXT COLLATE NOCASE,           -- free text, DateTime.Parse in try/catch
  Password        TEXT COLLATE NOCASE,           -- written as [Password]
  Emp_id          TEXT COLLATE NOCASE,
  Balance         TEXT COLLATE NOCASE,           -- money text
  Score           TEXT COLLATE NOCASE,           -- int text
  MaxTimes        TEXT COLLATE NOCASE,           -- remaining uses (计次卡), int.Parse
  Max_times       TEXT COLLATE NOCASE,           -- remaining hours (计时卡), CDbl
  Sum_desk_fare   TEXT COLLATE NOCASE,           -- Sum_desk_fare=Sum_desk_fare+n
  Sum_good_fare   TEXT COLLATE NOCASE,
  Sum_hire_fare   TEXT COLLATE NOCASE,
  Sum_waiter_fare TEXT COLLATE NOCASE,
  Sum_play_time   TEXT COLLATE NOCASE,
  Send_time       DATETIME,                      -- Send_time=#..#
  Dead_time       DATETIME,                      -- Dead_time<#..#
  Create_time     DATETIME,                      -- Create_time>=#..#
  state           TEXT COLLATE NOCASE,           -- '0' lost,'1' normal,'2' expired
  create_site     TEXT COLLATE NOCASE,
  symbol          TEXT COLLATE NOCASE
);
CREATE TABLE t_Card_Del (
  Card_no         TEXT COLLATE NOCASE,
  Card_code       TEXT COLLATE NOCASE,
  Card_level      TEXT COLLATE NOCASE,
  Card_type       TEXT COLLATE NOCASE,
  Member_name     TEXT COLLATE NOCASE,
  Phone           TEXT COLLATE NOCASE,
  Id_card_no      TEXT COLLATE NOCASE,
  Birthday        TEXT COLLATE NOCASE,
  Password        TEXT COLLATE NOCASE,
  Emp_id          TEXT COLLATE NOCASE,
  Balance         TEXT COLLATE NOCASE,
  Score           TEXT COLLATE NOCASE,
  MaxTimes        TEXT COLLATE NOCASE,
  Max_times       TEXT COLLATE NOCASE,
  Sum_desk_fare   TEXT COLLATE NOCASE,
  Sum_good_fare   TEXT COLLATE NOCASE,
  Sum_hire_fare   TEXT COLLATE NOCASE,
  Sum_waiter_fare TEXT COLLATE NOCASE,
  Sum_play_time   TEXT COLLATE NOCASE,
  Send_time       DATETIME,
  Dead_time       DATETIME,
  Create_time     DATETIME,
  state           TEXT COLLATE NOCASE,
  create_site     TEXT COLLATE NOCASE,
  symbol          TEXT COLLATE NOCASE
);

CREATE TABLE t_Store_Money (
  card_no         TEXT COLLATE NOCASE,
  store_time      DATETIME,                      -- compared with #..# and cdate(..)
  orignal_cash    TEXT COLLATE NOCASE,           -- cash taken
  real_cash       TEXT COLLATE NOCASE,           -- amount credited
  add_score       TEXT COLLATE NOCASE,
  emp_id          TEXT COLLATE NOCASE,
  add_times       TEXT COLLATE NOCASE,           -- e.g. '10次'   (last char stripped)
  add_timelong    TEXT COLLATE NOCASE,           -- e.g. '2.00小时' (last 2 chars stripped)
  extand_timelong TEXT COLLATE NOCASE,           -- e.g. '30天'   (last char stripped)
  symbol          TEXT COLLATE NOCASE
);

CREATE TABLE t_Modify_Pwd_History (
  card_no TEXT COLLATE NOCASE,
  org_pwd TEXT COLLATE NOCASE,
  new_pwd TEXT COLLATE NOCASE,
  op_emp  TEXT COLLATE NOCASE,
  op_time DATETIME,
  op_site TEXT COLLATE NOCASE
);

CREATE TABLE t_Lost_Found_History (              -- written by FrmCardLoseAndRecovery
  card_no TEXT COLLATE NOCASE,
  op_type TEXT COLLATE NOCASE,
  op_emp  TEXT COLLATE NOCASE,
  op_time DATETIME,
  op_site TEXT COLLATE NOCASE
);

CREATE TABLE t_Score_Excange (                   -- written by FrmScoreExcange
  card_no         TEXT COLLATE NOCASE,
  Excange_score   TEXT COLLATE NOCASE,
  Excange_content TEXT COLLATE NOCASE,
  emp_id          TEXT COLLATE NOCASE,
  Excange_time DATETIME,
  symbol       TEXT COLLATE NOCASE
);

INSERT INTO t_Site (id, site_name) VALUES ('1', '总店');                       -- (guess) name

INSERT INTO t_Param_Setting (param_name, param_value, symbol) VALUES
  ('app_name',            '台球俱乐部', '1'),   -- (guess) text
  ('app_address',         '',          '1'),
  ('app_phone',           '',          '1'),
  ('app_start_time',      '8:00:00',   '1'),   -- 'H:00:00'
  ('balance_audio_on',    '0',         '1'),   -- '0'/'1'
  ('ignore_ogment',       '0',         '1'),   -- double.Parse
  ('min_oddment',         '0',         '1'),   -- double.Parse, 0 = no rounding
  ('ticket_marge_rebate', '0',         '1'),   -- '0'/'1'
  ('Manager_pwd',         '888888',    '1'),   -- (guess) unlock pwd for 经理
  ('Dianzhang_pwd',       '888888',    '1');   -- (guess)

INSERT INTO t_Setting_Score (Store_money, Store_money_score, Fare_money, Fare_money_score,
  DeskFare, GoodFare, HireFare, WaiterFare, CombineFare, symbol)
VALUES ('0','0','0','0','0','0','0','0','0','1');                              -- int.Parse'd

INSERT INTO t_Emp (id, emp_name, Password, Cantact, symbol, check_time) VALUES
  (1, '经理',   '888888', '', '1', NULL),     -- manager; name fixed by isManagerLog()
  (2, '收银员', '123456', '', '1', NULL);     -- (guess) a cashier: 经理 may not do business ops

INSERT INTO t_Desk_State (state, Descripte, symbol) VALUES
  ('0','使用中','1'), ('1','暂停','1'), ('2','空闲','1');                      -- (guess) texts

INSERT INTO t_Image_Type (image_index, image_type, symbol) VALUES
  ('6','斯诺克','1'), ('7','麻将','1'), ('8','乒乓球','1'),
  ('9','保龄球','1'), ('10','茶座','1'), ('11','网球','1');                    -- (guess) texts

INSERT INTO t_Card_Type (Card_type, Descripte, symbol) VALUES
  ('0','储值卡','1'), ('1','限期卡','1'), ('2','计次卡','1'), ('3','计时卡','1');

INSERT INTO t_Card_Level (card_level, Name, Desk_rebate, Good_rebate, Waiter_rebate, Hire_rebate,
  Upgrade_money, Upgrade_time, Rebate_desk_fare, Rebate_good_fare, Rebate_waiter_fare,
  Rebate_hire_fare, canUpgrade, create_site, symbol)
VALUES (0, '', '1.00','1.00','1.00','1.00', '0.00','0.00', '0','0','0','0', '0', '1', '1');

INSERT INTO t_Card (Card_no, Card_code, Card_level, Card_type, Member_name, Phone, Id_card_no,
  Birthday, Password, Emp_id, Balance, Score, MaxTimes, Max_times, Sum_desk_fare, Sum_good_fare,
  Sum_hire_fare, Sum_waiter_fare, Sum_play_time, Send_time, Dead_time, Create_time, state,
  create_site, symbol)
VALUES ('-1', '-1', '0', '0', '', '', '', '', '', '1', '0.00', '0', '0', '0.00',
  '0.00','0.00','0.00','0.00','0', NULL, NULL, '2024-01-01 00:00:00', '1', '1', '1');

INSERT INTO t_Ticket_No (small_ticket_no, symbol) VALUES ('0', '1');      -- optional

-- Desks so that a fresh start shows a board: two desk types with the rows addDeskType writes for a new
-- type (t_Price, one all-day t_Price_Detail period), and desks as addDeskFunc writes them (state '2' free).
INSERT INTO t_Desk_Type VALUES ('1', '斯诺克', '1'), ('2', '中式八球', '1');

INSERT INTO t_Price (Desk_type, Time_unit, Time_unit_valid, Price_per_game, Default_start_method,
  Default_alert_money, Default_alert_time, Default_time_method, Default_money_method,
  Default_Checkout_method, symbol)
VALUES ('1', '0', '0', '10', '0', '0.00', '0', '1', '0', '0', '1'),
       ('2', '0', '0', '10', '0', '0.00', '0', '1', '0', '0', '1');

INSERT INTO t_Price_Detail VALUES
  ('1', '第1时段', '00:00', '23:59', '30.00', '30.00', '30.00', '30.00', '30.00', '30.00', '30.00', '30.00', '1'),
  ('2', '第1时段', '00:00', '23:59', '20.00', '20.00', '20.00', '20.00', '20.00', '20.00', '20.00', '20.00', '1');

INSERT INTO t_Room (Desk_no, desk_type, light_no, image_index, state, symbol) VALUES
  ('S1', '1', '1', '6', '2', '1'), ('S2', '1', '2', '6', '2', '1'), ('S3', '1', '3', '6', '2', '1'),
  ('B1', '2', '4', '6', '2', '1'), ('B2', '2', '5', '6', '2', '1'), ('B3', '2', '6', '6', '2', '1');
