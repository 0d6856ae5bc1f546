-- MT0AA 所用的表与少量样例数据; 重复载入无害
create table if not exists mespb02h (wa_no varchar(10) primary key, wa_na varchar(40));
create table if not exists mespb16h (mt_whno varchar(10) primary key, mt_remk varchar(40), wa_no varchar(10), mt_freeze char(1));
create table if not exists mespb17h (mt_whno varchar(10), mt_area varchar(10), primary key (mt_whno, mt_area));
create table if not exists messys17h (modul_no varchar(4), enmkey varchar(20), enmcode varchar(10), enmvalue varchar(40), primary key (modul_no, enmkey, enmcode));
create table if not exists mesel00h (el_no varchar(20) primary key, el_name varchar(40), el_size varchar(40), model_no varchar(10));
create or replace view vw_model as select distinct model_no from mesel00h where model_no is not null;
create table if not exists mescusuh (su_no varchar(10) primary key, su_name varchar(40), su_kind char(1));
create table if not exists mesmt10h (mt_whno varchar(10), mt_area varchar(10), el_no varchar(20), su_no varchar(10), mt_qty numeric,
	primary key (mt_whno, mt_area, el_no, su_no));
create table if not exists mesmt20h (w_ym varchar(6), w_sort varchar(10), mt_whno varchar(10), mt_area varchar(10), el_no varchar(20), su_no varchar(10),
	mt_qty numeric, mt_chkqty numeric, mt_cardqty numeric, primary key (w_ym, mt_whno, mt_area, el_no, su_no));

insert into mespb02h values ('P1', '一厂'), ('P2', '二厂') on conflict do nothing;
insert into mespb16h values ('W1', '一厂原料库', 'P1', 'Y'), ('W2', '一厂成品库', 'P1', 'N'), ('W3', '二厂原料库', 'P2', 'Y') on conflict do nothing;
insert into mespb17h values ('W1', 'A01'), ('W1', 'A02'), ('W1', 'A03'), ('W2', 'B01'), ('W3', 'C01') on conflict do nothing;
insert into messys17h values ('MT', 'enmmt_sort', '1', '月末盘点'), ('MT', 'enmmt_sort', '2', '年终盘点') on conflict do nothing;
insert into mesel00h values ('A', '前门', '左', 'M1'), ('B', '后门', '右', 'M1'), ('C', '座椅', '前排', 'M2'), ('D', '车灯', '前', 'M1') on conflict do nothing;
insert into mescusuh values ('S1', '华东配件', 'G'), ('S2', '华北配件', 'G'), ('K1', '南方客户', 'C') on conflict do nothing;
insert into mesmt10h values ('W1', 'A01', 'A', 'S1', 10), ('W1', 'A02', 'B', 'S1', 20), ('W1', 'A03', 'A', 'S1', 5), ('W1', 'A01', 'C', 'S1', 7),
	('W1', 'A01', 'B', 'S2', 8), ('W1', 'A02', 'D', 'S1', 3), ('W2', 'B01', 'A', 'S1', 4), ('W3', 'C01', 'A', 'S1', 6) on conflict do nothing;
