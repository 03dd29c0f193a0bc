-- Stand-in for the company's master database behind the ora2dt/pos2dt queries: a few rows per table,
-- with the columns the program reads. server.py loads it into SQLite at start.

-- Offices (営業所) -> business office and factory.
CREATE TABLE eigyo (eigyono TEXT, jigyono TEXT, dirno TEXT);
INSERT INTO eigyo VALUES ('101', '83', '2000'), ('102', '83', '2005'), ('205', '61', '7011');

-- Factories (S08).
CREATE TABLE s08 (dirno TEXT, chokuhnno TEXT, jigyono TEXT, dirkanj TEXT, yubinno TEXT, addr1kanj TEXT, odirno TEXT);
INSERT INTO s08 VALUES
 ('2000', '60', '83', 'ベルロビク関東工場', '3600111', '埼玉県熊谷市新堀1-2-3', '2000'),
 ('2005', '61', '83', 'ベルロビクつくば工場', '3002633', '茨城県つくば市東光台4-5-6', '2005'),
 ('7011', '62', '61', 'ベルロビク名古屋工場', '4550027', '愛知県名古屋市港区船見町7-8', '7011');

-- Unit prefix (H13) -> factory and business ID.
CREATE TABLE h13 (dirno TEXT, dirno_s08 TEXT, gyomuno TEXT);
INSERT INTO h13 VALUES ('KMG', '2000', 'A108'), ('TK', '2005', 'YT26'), ('NG', '7011', 'YT25');

-- Piece-code (割付) master: OEM code and piece code per shipping factory (syukkono '0' = any factory).
CREATE TABLE warifu (oemwarifu TEXT, warifu TEXT, syukkono TEXT, seihinno TEXT, lnyutonsei TEXT, atu TEXT,
 haba1 TEXT, naga1 TEXT, shukn TEXT, meji TEXT, schk1 TEXT, schk2 TEXT, bukenno TEXT, anaichil1 TEXT,
 anaichil2 TEXT, anaichiw1 TEXT, anaichiw2 TEXT, ancerichl1 TEXT, ancerichl2 TEXT, kriktyp1 TEXT,
 kriktyp2 TEXT, kriktyp3 TEXT, kriktyp4 TEXT, rimenkako TEXT);
INSERT INTO warifu VALUES
 ('A1836', 'V1001', '20', '1001', '3600', '100', '600', '3600', '01', '77', 'K01', 'A', '12', '150', '150', '', '', '150', '150', '', '', '', '', '0'),
 ('A1836', 'V1001', '30', '1001', '3600', '100', '600', '3600', '02', '77', 'K01', 'A', '12', '150', '150', '', '', '150', '150', '', '', '', '', '0'),
 ('B2030', 'V1002', '30', '1001', '3000', '100', '600', '3000', '02', '77', 'K02', 'B', '12', '150', '150', '300', '', '150', '150', 'K1', '', '', '', '0'),
 ('C1224', 'V1003', '0', '1002', '2400', '75', '600', '2400', '01', '66', 'R03', 'A', '10', '', '', '', '', '', '', '', '', '', '', '1'),
 ('D0918', 'V1004', '20', '1001', '1800', '120', '600', '1800', '03', '77', 'S04', 'B', '12', '150', '150', '', '', '150', '150', '', '', '', '', '0'),
 ('FX001', 'V1005', '30', '1001', '3000', '100', '600', '3000', '02', '77', 'K06', 'A', '12', '150', '150', '', '', '150', '150', '', '', '', '', '0'),
 ('FX002', 'V1006', '30', '1001', '2400', '100', '600', '2400', '02', '77', 'K07', 'A', '12', '150', '150', '', '', '150', '150', '', '', '', '', '0'),
 ('EFA1812', 'EFA1812', '30', '1001', '1800', '100', '600', '1800', '02', '77', 'K08', 'A', '12', '150', '150', '', '', '150', '150', '', '', '', '', '0');

-- The former piece-code master, consulted when the current one has no match.
CREATE TABLE warifu_old AS SELECT * FROM warifu WHERE 0;
INSERT INTO warifu_old VALUES
 ('A1836', 'V0901', '30', '1001', '3600', '100', '600', '3600', '02', '77', 'K01', 'A', '12', '150', '150', '', '', '150', '150', '', '', '', '', '0'),
 ('E1530', 'V0902', '30', '1001', '3000', '100', '600', '3000', '02', '77', 'K05', 'A', '12', '150', '150', '', '', '150', '150', 'K2', '', '', '', '0');

-- Dalvabex lookup: shipping factory, product code, drawing mark, weight, thickness, width, length,
-- support point and notch side -> OEM code.
CREATE TABLE dalvabex (syukkono TEXT, seihinno TEXT, mark TEXT, kajyu TEXT, atu TEXT, haba TEXT, naga TEXT,
 ten TEXT, kake TEXT, oemwarifu TEXT);
INSERT INTO dalvabex VALUES
 ('30', '1001', 'K', '200', '100', '600', '3600', '0', '', 'A1836'),
 ('20', '1001', 'K', '200', '100', '600', '3600', '0', '', 'A1836'),
 ('30', '1001', 'K', '200', '100', '600', '3000', '0', 'L', 'B2030'),
 ('30', '1001', 'K', '360', '100', '600', '3600', '0', '', 'A1836'),
 ('20', '1001', 'K', '360', '100', '600', '3600', '0', '', 'A1836'),
 ('30', '1001', 'K', '360', '100', '600', '3000', '0', 'L', 'B2030');

-- Fittings remarks per factory.
CREATE TABLE kanamono (syukkono TEXT, oemwarifu TEXT, biko TEXT);
INSERT INTO kanamono VALUES ('30', 'A1836', 'ｱﾝｶｰ金物'), ('30', 'B2030', '切欠金物'), ('20', 'A1836', 'ｱﾝｶｰ金物');

-- ETOPS customer codes and order IDs, with the delivery place (postcode, address) and business.
CREATE TABLE etops (Code TEXT, ID TEXT, HID TEXT, jigyo TEXT, yubin TEXT, basyo TEXT);
INSERT INTO etops VALUES ('310', 'G1', 'G2', '83', '3002633', '茨城県つくば市東光台4-5-6'),
 ('330', 'G1', 'G3', '83', '3002633', '茨城県つくば市東光台4-5-6'), ('340', 'J1', 'J2', '61', '4550027', '愛知県名古屋市港区船見町7-8');

-- Orders (F55 受注): order key, contact slip and delivery.
CREATE TABLE juchuh (sbc TEXT, renraktel TEXT, nounyubi TEXT, nounyutime TEXT, jigyono TEXT, dirno TEXT,
 shashuno TEXT, bukenno TEXT, bukenmei TEXT, yubinno TEXT, nonyubasho TEXT);
INSERT INTO juchuh VALUES
 ('24017', 'TK24017', '20250415', '0900', '83', '2005', '104', '12', 'つくば第一倉庫', '3050045', '茨城県つくば市梅園2-1-1'),
 ('24017', 'TK24017B', '20250416', '1300', '83', '2005', '104', '12', 'つくば第一倉庫', '3050045', '茨城県つくば市梅園2-1-1'),
 ('24022', 'NG24022', '20250420', '0800', '61', '7011', '105', '10', '港南物流センター', '4550801', '愛知県名古屋市港区小碓1-3');
