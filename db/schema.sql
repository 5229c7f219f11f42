-- Banquet database (PostgreSQL dialect; the program reaches it through the SQL Server stand-in).
-- Keys and codes are text with a sequence default where the program creates rows; amounts are
-- double precision, Pax and QTY integer, dates timestamp, times of day time, switches boolean.
create sequence bnq_key_seq;
create table pos_guest (id text primary key default nextval('bnq_key_seq')::text, guestid text generated always as (id) stored,
  guestname text not null, flag text not null default 'B', address_line1 text not null default '', address_line2 text not null default '',
  city text not null default '', state text not null default '', phone text not null default '', email text not null default '',
  gstin_no text not null default '', dob timestamp, dom timestamp);
create table pos_geography (id text primary key default nextval('bnq_key_seq')::text, city text not null, flag text not null default 'T');
create table pos_bnq_venue_mst (v_code text primary key default nextval('bnq_key_seq')::text, v_name text not null, status text not null default 'A',
  v_rate float8 not null default 0, taxstru text not null default '');
create table pos_bnq_acc_mst (a_code text primary key default nextval('bnq_key_seq')::text, a_name text not null, status text not null default 'A',
  a_rate float8 not null default 0, taxstru text not null default '');
create table pos_bnq_open_mst (o_code text primary key default nextval('bnq_key_seq')::text, o_name text not null, status text not null default 'A',
  o_rate float8 not null default 0, taxstru text not null default '');
create table pos_bnq_function_mst (f_code text primary key default nextval('bnq_key_seq')::text, f_name text not null, status text not null default 'A');
create table pos_bnq_group_mst (g_code text primary key default nextval('bnq_key_seq')::text, g_name text not null, status text not null default 'A', g_order int not null default 0);
create table pos_bnq_category_mst (c_code text primary key default nextval('bnq_key_seq')::text, c_name text not null, c_group text not null,
  status text not null default 'A', c_order int not null default 0);
create table pos_bnq_item_mst (i_code text primary key default nextval('bnq_key_seq')::text, i_name text not null, category text not null,
  status text not null default 'A', i_order int not null default 0);
-- A menu is several rows, one per item; its Code is its Name.
create table pos_bnq_menu_mst (name text not null, code text generated always as (name) stored, itemcode text not null, status text not null default 'A');
create table pos_taxcode (id text primary key default nextval('bnq_key_seq')::text, taxname text not null, status text not null default 'A');
create table pos_taxstru (id text primary key default nextval('bnq_key_seq')::text, taxstrucode text generated always as (id) stored,
  taxstruname text not null, modules text not null default 'E');
-- One line of a structure: TaxOn 'Val', 'Disc', or anything else to tax line taxNo's tax.
create table pos_taxstrutrn (taxstrucode text not null, taxsrno int not null, taxcode text not null, factor float8 not null default 0,
  calctype text not null default 'E', taxon text not null default 'Val', taxno int);
create table pos_online_mst (id text primary key default nextval('bnq_key_seq')::text, flag text not null, description text not null, status text not null default 'A');
create table pos_settlement_mst (id text primary key default nextval('bnq_key_seq')::text, sett_desc text not null);
create table pos_comp (comp_name text, add1 text, add2 text, add3 text);
create table pos_bnq_config (bill_no text not null, fp_no text not null, res_no text not null, rec_no text not null, pax_taxstru text not null default '');
create table pos_config (act_sms boolean not null default false, act_smsbillingguest boolean not null default false,
  act_smsbillingmanagement boolean not null default false, sms_port text, msg_billingguest text not null default '',
  act_whats boolean not null default false, whats_uid text, whats_pwd text, act_email boolean not null default false,
  act_emailguest boolean not null default false, act_emailmanagement boolean not null default false, email_subject text,
  email_billheader text, smtp_server text, email text, port int, password text);

-- Documents: TRN_TYP 'E' prospectus, 'R' booking, 'B' bill. STS 'O','T','C','B'; status '' while open.
create table pos_bnq_tran (ref_no text primary key, trn_typ text not null, dt timestamp not null, guestid text not null default '',
  comp text not null default '', fun_code text not null default '', menu text not null default '', inch text not null default '',
  sts text not null default '', status text not null default '', remark1 text not null default '', uid text not null default '',
  resno text not null default '', property_id int not null default 0, discount float8 not null default 0, total float8 not null default 0);
create table pos_bnq_venue_trn (refno text not null, flag text not null, venue text not null, fun_dat timestamp not null,
  from_time time not null, to_time time not null, rate float8 not null default 0, tax_stru text not null default '', disc float8 not null default 0,
  pax int not null default 0, pax_charge float8 not null default 0, pax_taxstr text not null default '', pax_disc float8 not null default 0);
create table pos_bnq_acc_trn (refno text not null, flag text not null, acccode text not null, qty int not null, rate float8 not null,
  tax_stru text not null default '', disc float8 not null default 0, remark text not null default '');
create table pos_bnq_open_trn (refno text not null, flag text not null, opencode text not null, qty int not null, rate float8 not null,
  tax_stru text not null default '', disc float8 not null default 0, remark text not null default '');
create table pos_bnq_tax_trn (bill_no text not null, taxcode text not null, taxonamt float8 not null, taxamt float8 not null);
create table pos_bnq_res_note (ref_no text not null, note1 text, note2 text, note3 text, note4 text);
create table pos_bnq_rec_trn (rec_no text primary key, dt timestamp not null, gcode text not null default '', sett_code text not null default '',
  amount float8 not null, remark text not null default '', trn_type text not null, trn_no text not null, sts text not null default '', uid text not null default '');

-- Staging rows of one workstation (IPADD, Property_ID), moved into the documents by the procedures.
create table pos_bnq_tmp_venue_mst (property_id int not null, ipadd text not null, vcode text not null, fun_dat timestamp not null,
  from_time time not null, to_time time not null, rate float8 not null default 0, tax_stru text not null default '', pax int not null default 0,
  pax_charge float8 not null default 0, pax_taxstr text not null default '', disc float8 not null default 0, pax_disc float8 not null default 0);
create table pos_bnq_tmp_other_mst (property_id int not null, ipadd text not null, acccode text not null, qty int not null, rate float8 not null,
  flag text not null, tax_stru text not null default '', disc float8 not null default 0, remark text not null default '');
create table pos_bnq_tmp_res_note (property_id int not null, ipadd text not null, note1 text, note2 text, note3 text, note4 text);

-- Logs and message queue (inserted only).
create table pos_whatsappsms_log (flag text, msg text, dt timestamp, process text, response text, num text);
create table pos_master_log (ipadd text, dt timestamp, uid text, mst text, dat text);
create table pos_transaction_log (ipadd text, dt timestamp, uid text, trn text, remark text, reason text, ref_no text, mod text, trans_type text);

-- Inventory and unit helpers of global.
create table pos_inv_item_qoh (code text not null, s_code text not null, qoh float8 not null default 0);
create table pos_inv_item_mst (code text primary key, name text not null);
create table pos_uom_mst (uom_code text primary key, uom_desc text not null);
create table pos_cur_conversion (from_cur text not null, to_cur text not null, from_r float8 not null, to_r float8 not null, flag text not null default 'U');
