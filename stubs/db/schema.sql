-- 대역 DB 의 스키마와 시드: InitInfo 의 SQL 을 그대로 돌리기 위한 최소 구성
SET client_min_messages = warning;
DROP DATABASE IF EXISTS "ORA10G";
DROP ROLE IF EXISTS "CLTS";
CREATE ROLE "CLTS" LOGIN PASSWORD 'YOUR_DB_PASSWORD';
CREATE DATABASE "ORA10G" OWNER "CLTS";
\connect ORA10G
SET ROLE "CLTS";
CREATE SCHEMA coil;

-- Oracle 함수와 DUAL
CREATE FUNCTION public.nvl(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE FUNCTION public.decode(text, text, text, text) RETURNS text LANGUAGE sql IMMUTABLE
  AS 'SELECT CASE WHEN $1 = $2 THEN $3 ELSE $4 END';
CREATE VIEW public.dual AS SELECT localtimestamp(0) AS sysdate;

CREATE TABLE coil.tb_clts (
  cr_ip text PRIMARY KEY, cr_id text, cr_name text, l2_ip text, l2_port text,
  gw_type text, gw_name text, gw_ip text, gw_dx_port text, gw_dy1_port text, gw_dy2_port text,
  gw_dz1_port text, gw_dz2_port text, gw_dio_port text, gw_height_num text, gw_height_plc text,
  gw_height_plc_ip text, gw_height_plc_port text, gw_dx_type text, gw_dy1_type text, gw_dy2_type text,
  gw_grab_num text, alarm_sound text, auto_down text, emer_stop text, ver_chek text);

CREATE TABLE coil.tb_eqp_info (
  eqp_cd text PRIMARY KEY, prob_status text, hndl_mode text, crn_cvring_indec_tp text, crn_csw_indec_tp text,
  cvring_revise text, csw_revise text, heit_revise text, crn_op_dir text, up_req_status text,
  res_down_status text, cr_up_dn_mode text, tc_curr_loc text, il_status text, data_end_f text);

CREATE TABLE coil.tb_ohc_init_info (
  ohc_eqp_cd text, il_eqp_cd text, cross_crd_start text, cross_crd_end text, cross_crd_offset text,
  forward_crd_start text, forward_crd_end text, forward_crd_offset text, data_end_f text);

CREATE TABLE coil.tb_emg_tr_info (ohc_eqp_cd text, tr_eqp_cd text);

CREATE TABLE coil.tb_bay_info (bay_gp text, max_cross_crd text, max_forward_crd text);

-- 크레인 HBCR01: 서버(L2) 15001, 게이트웨이 DX 15011 / DY 15012 / DZ 15013 / DIO 15014, SB PLC 15021
INSERT INTO coil.tb_clts VALUES (:'cr_ip', 'CR01', 'HBCR01', '127.0.0.1', '15001',
  'TCP', 'GW01', '127.0.0.1', '15011', '15012', '0', '15013', '0', '15014', '1', '1',
  '127.0.0.1', '15021', '600', '600', '600', '0', '1', 'a', '1', '-');

INSERT INTO coil.tb_eqp_info VALUES
  ('HBCR01', 'R', '1', '0', '0', '0', '0', '0', 'L', '0', '0', 'A', NULL, 'R', 'N'),
  ('ABSB01', 'R', '1', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'R', 'N'),
  ('HBCVB1', 'R', '1', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'R', 'N'),
  ('HBFD05', 'R', '1', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'R', 'N'),
  ('HBFE05', 'R', '1', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'R', 'N'),
  ('HBKD04', 'R', '1', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'L', 'N'),
  ('HBKE04', 'R', '1', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'R', 'N'),
  ('HBPUP1', 'R', '1', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'R', 'N'),
  ('JXTC01', 'R', '1', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'R', 'N'),
  ('JXTC02', 'R', '1', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'R', 'N');

-- 인터락 구간 (주행 X, 횡행 Y, mm)
INSERT INTO coil.tb_ohc_init_info VALUES
  ('HBCR01', 'ABSB01', '90000', '96000', '500', '2000', '8000', '500', 'N'),
  ('HBCR01', 'HBCVB1', '10000', '16000', '500', '20000', '26000', '500', 'N'),
  ('HBCR01', 'HBFD05', '30000', '36000', '500', '2000', '8000', '500', 'N'),
  ('HBCR01', 'HBFE05', '40000', '46000', '500', '2000', '8000', '500', 'N'),
  ('HBCR01', 'HBKD04', '50000', '56000', '500', '2000', '8000', '500', 'N'),
  ('HBCR01', 'HBKE04', '60000', '66000', '500', '2000', '8000', '500', 'N'),
  ('HBCR01', 'HBPUP1', '70000', '76000', '500', '2000', '8000', '500', 'N'),
  ('HBCR01', 'JXTC01', '80000', '86000', '500', '2000', '8000', '500', 'N'),
  ('HBCR01', 'JXTC02', '80000', '86000', '500', '20000', '26000', '500', 'N');

INSERT INTO coil.tb_emg_tr_info VALUES ('HBCR01', 'JXTC01'), ('HBCR01', 'JXTC02');

INSERT INTO coil.tb_bay_info VALUES ('B', '120000', '30000');
