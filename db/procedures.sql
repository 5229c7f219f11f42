-- Procedures of the banquet database, called by name through the SQL Server stand-in.

create function fetchserverdate(out serverdate timestamp) language sql as $$ select localtimestamp(0) $$;

-- global.GenNextNumber's rule: prefix kept, number plus one, same width.
create function bnq_next_no(p_no text) returns text language sql immutable as $$
  select substring(p_no from '^[^0-9]*') || lpad(n::text, greatest(length(d), length(n::text)), '0')
  from (select substring(p_no from '[0-9]+$') as d, substring(p_no from '[0-9]+$')::bigint + 1 as n) x
$$;

-- Tax of one structure line. TaxOn 'Val' taxes the base, 'Disc' the base less the discount, and
-- anything else line taxNo's tax (as global.dblRecTax_onDepend does).
create function bnq_line_tax(p_stru text, p_srno int, p_base float8, p_disc float8) returns float8 language plpgsql as $$
declare r record;
begin
  select * into r from pos_taxstrutrn t where t.taxstrucode = p_stru and t.taxsrno = p_srno;
  if not found then return 0; end if;
  return (case r.taxon when 'Val' then p_base when 'Disc' then p_base - p_disc
          else bnq_line_tax(p_stru, r.taxno, p_base, p_disc) end) * r.factor / 100;
end $$;

-- One row per line of a structure: tax name, amount added to the total (0 for an inclusive tax)
-- and tax amount. Inclusive ('I') factors are taken out of the amount first, as global.FindRate
-- does, and every line is worked out on that base. objmain.CalculateTax reads this.
create function bnq_tax_lines(p_stru text, p_amount float8, p_disc float8)
returns table(taxcode text, taxname text, added float8, tax float8) language sql as $$
  with b as (select p_amount * 100 / (100 + coalesce(sum(s.factor) filter (where s.calctype = 'I'), 0)) as base
             from pos_taxstrutrn s where s.taxstrucode = p_stru)
  select t.taxcode, c.taxname, case when t.calctype = 'I' then 0 else x.tax end, x.tax
  from pos_taxstrutrn t cross join b join pos_taxcode c on c.id = t.taxcode
  cross join lateral (select bnq_line_tax(p_stru, t.taxsrno, b.base, p_disc) as tax) x
  where t.taxstrucode = p_stru order by t.taxsrno
$$;

-- Writes a document's header and moves this workstation's staging rows into its lines (and, for
-- a booking, its notes), replacing what the document had.
create function bnq_save_doc(p_refno text, p_trntyp text, p_prop int, p_remark text, p_ipadd text, p_dt timestamp, p_guest text,
  p_comp text, p_func text, p_sts text, p_menu text, p_uid text, p_resno text, p_inch text) returns void language plpgsql as $$
begin
  delete from pos_bnq_tran where ref_no = p_refno;
  insert into pos_bnq_tran(ref_no, trn_typ, dt, guestid, comp, fun_code, menu, inch, sts, status, remark1, uid, resno, property_id)
    values (p_refno, p_trntyp, p_dt, coalesce(p_guest, ''), coalesce(p_comp, ''), coalesce(p_func, ''), coalesce(p_menu, ''),
            coalesce(p_inch, ''), coalesce(p_sts, ''), '', coalesce(p_remark, ''), coalesce(p_uid, ''), coalesce(p_resno, ''), p_prop);
  delete from pos_bnq_venue_trn where refno = p_refno and flag = p_trntyp;
  delete from pos_bnq_acc_trn where refno = p_refno and flag = p_trntyp;
  delete from pos_bnq_open_trn where refno = p_refno and flag = p_trntyp;
  insert into pos_bnq_venue_trn(refno, flag, venue, fun_dat, from_time, to_time, rate, tax_stru, disc, pax, pax_charge, pax_taxstr, pax_disc)
    select p_refno, p_trntyp, vcode, fun_dat, from_time, to_time, rate, tax_stru, disc, pax, pax_charge, pax_taxstr, pax_disc
    from pos_bnq_tmp_venue_mst where ipadd = p_ipadd and property_id = p_prop;
  insert into pos_bnq_acc_trn(refno, flag, acccode, qty, rate, tax_stru, disc, remark)
    select p_refno, p_trntyp, acccode, qty, rate, tax_stru, disc, remark
    from pos_bnq_tmp_other_mst where ipadd = p_ipadd and property_id = p_prop and flag = 'A';
  insert into pos_bnq_open_trn(refno, flag, opencode, qty, rate, tax_stru, disc, remark)
    select p_refno, p_trntyp, acccode, qty, rate, tax_stru, disc, remark
    from pos_bnq_tmp_other_mst where ipadd = p_ipadd and property_id = p_prop and flag = 'O';
  if p_trntyp = 'R' then
    delete from pos_bnq_res_note where ref_no = p_refno;
    insert into pos_bnq_res_note(ref_no, note1, note2, note3, note4)
      select p_refno, note1, note2, note3, note4 from pos_bnq_tmp_res_note where ipadd = p_ipadd and property_id = p_prop;
  end if;
  delete from pos_bnq_tmp_venue_mst where ipadd = p_ipadd and property_id = p_prop;
  delete from pos_bnq_tmp_other_mst where ipadd = p_ipadd and property_id = p_prop;
  delete from pos_bnq_tmp_res_note where ipadd = p_ipadd and property_id = p_prop;
end $$;

-- A bill's tax lines, Discount and Total, by frmBilling.calculateBill's rules: pax charge taxed by
-- Pax_TaxStr, accessories and open items by their TAX_STRU, the venue rate untaxed; each tax summed
-- to two decimals; Total = sub total + added taxes, rounded to the whole unit (GetRoundOff).
-- Discount is the line discounts (percents) as amounts.
create function bnq_bill_totals(p_refno text) returns void language plpgsql as $$
declare v_sub float8; v_disc float8; v_added float8;
begin
  create temp table if not exists bnq_amounts (stru text, amount float8) on commit drop;
  delete from bnq_amounts;
  insert into bnq_amounts select pax_taxstr, pax * pax_charge from pos_bnq_venue_trn where refno = p_refno and flag = 'B'
    union all select tax_stru, qty * rate from pos_bnq_acc_trn where refno = p_refno and flag = 'B'
    union all select tax_stru, qty * rate from pos_bnq_open_trn where refno = p_refno and flag = 'B';
  select coalesce(sum(rate), 0), coalesce(sum(rate * disc / 100 + pax * pax_charge * pax_disc / 100), 0) into v_sub, v_disc
    from pos_bnq_venue_trn where refno = p_refno and flag = 'B';
  select v_sub + coalesce(sum(a.amount), 0) into v_sub from bnq_amounts a;
  select v_disc + coalesce(sum(qty * rate * disc / 100), 0) into v_disc from (select qty, rate, disc from pos_bnq_acc_trn where refno = p_refno and flag = 'B'
    union all select qty, rate, disc from pos_bnq_open_trn where refno = p_refno and flag = 'B') o;
  delete from pos_bnq_tax_trn where bill_no = p_refno;
  insert into pos_bnq_tax_trn(bill_no, taxcode, taxonamt, taxamt)
    select p_refno, l.taxcode, sum(a.amount), sum(round(l.tax::numeric, 2))
    from bnq_amounts a cross join lateral bnq_tax_lines(a.stru, a.amount, 0) l join pos_taxcode c on c.id = l.taxcode and c.status = 'A'
    group by l.taxcode having sum(round(l.tax::numeric, 2)) <> 0;
  select coalesce(sum(round(l.added::numeric, 2)), 0) into v_added
    from bnq_amounts a cross join lateral bnq_tax_lines(a.stru, a.amount, 0) l join pos_taxcode c on c.id = l.taxcode and c.status = 'A'
    where l.taxcode in (select t.taxcode from pos_bnq_tax_trn t where t.bill_no = p_refno);
  update pos_bnq_tran set discount = v_disc, total = round((v_sub + v_added)::numeric, 0) where ref_no = p_refno;
end $$;

create function insbill(propertyid int, remark text, ipadd text, dt timestamp, guest text, comp text, func text, sts text,
  menu text, uid text, resno text, inch text) returns table(billno text) language plpgsql as $$
declare v_no text;
begin
  select c.bill_no into v_no from pos_bnq_config c;
  update pos_bnq_config set bill_no = bnq_next_no(v_no);
  perform bnq_save_doc(v_no, 'B', propertyid, remark, ipadd, dt, guest, comp, func, sts, menu, uid, resno, inch);
  perform bnq_bill_totals(v_no);
  if coalesce(resno, '') <> '' then
    update pos_bnq_tran t set sts = 'B', status = 'B' where t.ref_no = insbill.resno and t.trn_typ = 'R';
  end if;
  return query select v_no;
end $$;

create function updatebill(propertyid int, remark text, ipadd text, dt timestamp, guest text, comp text, func text, sts text,
  menu text, uid text, resno text, refno text, inch text) returns table(billno text) language plpgsql as $$
begin
  perform bnq_save_doc(refno, 'B', propertyid, remark, ipadd, dt, guest, comp, func, sts, menu, uid, resno, inch);
  perform bnq_bill_totals(refno);
  if coalesce(resno, '') <> '' then
    update pos_bnq_tran t set sts = 'B', status = 'B' where t.ref_no = updatebill.resno and t.trn_typ = 'R';
  end if;
  return query select updatebill.refno;
end $$;

-- Saves a prospectus ('E') or booking ('R'): a new one takes the next number of its series
-- (FP_No or Res_No); one that was loaded (refno given) is replaced under its own number.
create function savedoc(trntyp text, refno text, propertyid int, remark text, ipadd text, dt timestamp, guest text, func text,
  sts text, menu text, uid text, inch text) returns table(docno text) language plpgsql as $$
declare v_no text := coalesce(refno, '');
begin
  if v_no = '' then
    if trntyp = 'E' then
      select c.fp_no into v_no from pos_bnq_config c;
      update pos_bnq_config set fp_no = bnq_next_no(v_no);
    else
      select c.res_no into v_no from pos_bnq_config c;
      update pos_bnq_config set res_no = bnq_next_no(v_no);
    end if;
  end if;
  perform bnq_save_doc(v_no, trntyp, propertyid, remark, ipadd, dt, guest, '', func, sts, menu, uid, '', inch);
  return query select v_no;
end $$;
