-- The few rows the program needs before a user enters anything.
insert into pos_bnq_config(bill_no, fp_no, res_no, rec_no, pax_taxstru) values ('BL0001', 'FP0001', 'RS0001', 'RC0001', '');
insert into pos_config default values;
insert into pos_comp(comp_name, add1, add2, add3) values ('Banquet Hall', 'Main Road', 'City Centre', 'Phone 000000');
