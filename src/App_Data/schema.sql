create table DB_Area (areaid integer primary key, parentid integer, area text, amont integer, typeid integer);
create table DB_Pay (payid integer primary key, payname text, paycontent text, payban text, payauthor text, pay decimal, payurl text,
  paycode text, paymoney text, paymd text, pay1 integer, pay2 integer, paycard text, payin1 decimal, payin2 decimal, payisk decimal, flag integer default 0);
insert into DB_Pay (payid, payname, paycontent, payban, payauthor, pay, payurl, pay1, pay2) values
  (1, '在线支付', '通过支付网关在线付款', '1.0.0', 'calsavik', 0, 'payment_install.aspx', 0, 1),
  (2, '网银支付', '通过网上银行付款', '1.0.0', 'sampleauthor', 0, 'payment_install5.aspx', 0, 1),
  (3, '银行转账', '付款到指定的银行账户', '1.0.0', '银行转账', 0, 'payment_install7.aspx', 0, 0),
  (4, '邮局汇款', '通过邮局汇款', '1.0.0', 'calsavik', 0, 'payment_install8.aspx', 0, 0),
  (5, '货到付款', '收货时付款', '1.0.0', 'calsavik', 0, 'payment_install11.aspx', 0, 1),
  (6, '余额支付', '用账户余额付款', '1.0.0', 'calsavik', -1, 'payment_install13.aspx', 1, 0),
  (7, '快捷支付', '通过快捷支付平台付款', '1.0.0', 'calsavik', 0, 'payment_install14.aspx', 0, 1),
  (8, '信用卡支付', '用信用卡付款', '1.0.0', 'calsavik', 0, 'payment_install18.aspx', 0, 1);
