-- マスタ（製品・常備品・規格品・単価）。AppDbPath に master.db が無いとき、このファイルから作る。
CREATE TABLE IF NOT EXISTS SEIHIN (
    bunrui TEXT NOT NULL,       -- 0:ベランダ 1:50 3:35 4:帯 6:金物
    Code TEXT NOT NULL,         -- 製品コード（ゼロ詰めしない整数）
    Name TEXT NOT NULL DEFAULT '',
    Name2 TEXT NOT NULL,        -- 表示名
    image TEXT NOT NULL DEFAULT ''  -- images\<image>.jpg
);
INSERT INTO SEIHIN VALUES ('0', '11', '3Dパネル', '3D ﾊﾟﾈﾙ', 'p3d');
INSERT INTO SEIHIN VALUES ('0', '12', '3Dファッション', '3D ﾌｧｯｼｮﾝ', 'p3d');
INSERT INTO SEIHIN VALUES ('0', '15', '3Dトソウ', '3D ﾄｿｳ', 'p3d');
INSERT INTO SEIHIN VALUES ('0', '21', 'PAパネル', 'PA ﾊﾟﾈﾙ', 'ppa');
INSERT INTO SEIHIN VALUES ('0', '19', 'MDパネル', 'MD ﾊﾟﾈﾙ', 'pmd');
INSERT INTO SEIHIN VALUES ('0', '41', 'タイルパネル', 'ﾀｲﾙ ﾊﾟﾈﾙ', 'ptile');
INSERT INTO SEIHIN VALUES ('0', '71', 'STパネル', 'ST ﾊﾟﾈﾙ', 'pst');
INSERT INTO SEIHIN VALUES ('0', '1001', 'ガードパネル', 'ｶﾞｰﾄﾞ ﾊﾟﾈﾙ', 'pguard');
INSERT INTO SEIHIN VALUES ('0', '511', 'DSパネル', 'DS ﾊﾟﾈﾙ', 'pds');
INSERT INTO SEIHIN VALUES ('1', '11', '3Dパネル50', '3D ﾊﾟﾈﾙ 50', 'p3d');
INSERT INTO SEIHIN VALUES ('3', '1', 'STパネル35', 'ST ﾊﾟﾈﾙ 35', 'pst');
INSERT INTO SEIHIN VALUES ('4', '11', '帯3D', '帯 3D', 'p3d');
INSERT INTO SEIHIN VALUES ('4', '61', '帯BS', '帯 BS', 'pbs');
INSERT INTO SEIHIN VALUES ('6', '2210', '金物', 'ｶﾅﾓﾉ', 'kanamono');
INSERT INTO SEIHIN VALUES ('6', '2200', 'ドレン金物', 'ﾄﾞﾚﾝ ｶﾅﾓﾉ', 'kanamono');

CREATE TABLE IF NOT EXISTS JOUBI (
    bunrui INTEGER NOT NULL, code TEXT NOT NULL,
    Warifu TEXT NOT NULL, Shurui TEXT NOT NULL DEFAULT '', Atsu TEXT NOT NULL DEFAULT '0',
    Haba1 TEXT NOT NULL DEFAULT '0', Length TEXT NOT NULL DEFAULT '0', M3 TEXT NOT NULL DEFAULT '0',
    Type TEXT NOT NULL DEFAULT '', Haba2 TEXT NOT NULL DEFAULT '0',
    view INTEGER NOT NULL DEFAULT 1, DDD_V INTEGER NOT NULL DEFAULT 0, DDD_H INTEGER NOT NULL DEFAULT 0,
    PA_V INTEGER NOT NULL DEFAULT 0, PA_H INTEGER NOT NULL DEFAULT 0, BS INTEGER NOT NULL DEFAULT 0,
    DEMADO INTEGER NOT NULL DEFAULT 0, t10 INTEGER NOT NULL DEFAULT 0, t12 INTEGER NOT NULL DEFAULT 0,
    t15 INTEGER NOT NULL DEFAULT 0,
    Name TEXT NOT NULL DEFAULT '', Kigou TEXT NOT NULL DEFAULT '', Bikou TEXT NOT NULL DEFAULT ''
);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (0, '11', 'V1001', '標準', '100', '600', '1800', '0.108', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (0, '11', 'V1002', '標準', '100', '600', '2400', '0.144', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, t10) VALUES (6, '2210', 'K0101', 'アンカー金物', 'AK', '10本入', 1, 1, 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, PA_V, t12) VALUES (6, '2210', 'K0102', '取付金物', 'TK', '', 1, 1, 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (0, '11', 'V1003', '標準', '120', '600', '3000', '0.216', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (0, '11', 'H1001', '標準', '100', '600', '3000', '0.180', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (0, '21', 'V2101', '標準', '100', '600', '2400', '0.144', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (0, '19', 'V1901', '標準', '100', '450', '2000', '0.090', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (0, '41', 'V4101', '標準', '100', '600', '2400', '0.144', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (0, '71', 'V7101', '標準', '100', '600', '2400', '0.144', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (0, '1001', 'V9001', '標準', '100', '600', '1800', '0.108', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (0, '511', 'V5101', '標準', '100', '600', '2400', '0.144', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (1, '11', 'W0501', '平', '50', '600', '1800', '0.054', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (1, '11', 'W0502', '平', '50', '600', '2400', '0.072', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (1, '11', 'W0503', '柄', '50', '600', '1800', '0.054', 'B', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (3, '1', 'W0351', '平', '35', '600', '1800', '0.0378', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (3, '1', 'W0352', '平', '35', '600', '2400', '0.0504', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (4, '11', 'L1001', '標準', '100', '600', '2400', '0.144', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (4, '11', 'L1002', '標準', '100', '600', '2700', '0.162', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, view) VALUES (4, '61', 'L6101', 'BS', '100', '600', '2400', '0.144', 'A', '0', 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2210', 'K0103', 'スライドプレート', 'SP', '100厚用 20枚入', 1, 1, 0, 1, 0, 0, 0, 1, 0, 0);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2210', 'K0104', 'スライドプレート', 'SP', '120厚用 20枚入', 1, 1, 0, 1, 0, 0, 0, 0, 1, 0);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2210', 'K0105', 'スライドプレート', 'SP', '150厚用 20枚入', 1, 1, 0, 1, 0, 0, 0, 0, 0, 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2210', 'K0106', '自重受け金物', 'JU', '100厚用 10個入', 1, 0, 1, 0, 1, 0, 0, 1, 0, 0);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2210', 'K0107', '自重受け金物', 'JU', '120厚用 10個入', 1, 0, 1, 0, 1, 0, 0, 0, 1, 0);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2210', 'K0108', '自重受け金物', 'JU', '150厚用 10個入', 1, 0, 1, 0, 1, 0, 0, 0, 0, 1);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2210', 'K0109', 'BS受け金物', 'BU', '100・120厚用', 1, 0, 0, 0, 0, 1, 0, 1, 1, 0);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2210', 'K0110', '出窓受け金物', 'DU', '左右1組', 1, 0, 0, 0, 0, 0, 1, 1, 1, 0);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2210', 'K0111', 'コーナー金物', 'CK', '出隅用', 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2210', 'K0112', '旧アンカー金物', 'OA', '製造中止', 99, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2200', 'D0101', 'ドレン金物', 'DR', '横引き', 1, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO JOUBI (bunrui, code, Warifu, Name, Kigou, Bikou, view, DDD_V, DDD_H, PA_V, PA_H, BS, DEMADO, t10, t12, t15) VALUES (6, '2200', 'D0102', 'ドレン金物', 'DR', '縦引き', 1, 0, 0, 0, 0, 0, 0, 0, 0, 0);

CREATE TABLE IF NOT EXISTS KIKAKU (
    bunrui INTEGER NOT NULL, code TEXT NOT NULL,
    Warifu TEXT NOT NULL, Atsu TEXT NOT NULL DEFAULT '0', Haba1 TEXT NOT NULL DEFAULT '0',
    Shurui TEXT NOT NULL DEFAULT '', Type TEXT NOT NULL DEFAULT '', Haba2 TEXT NOT NULL DEFAULT '0',
    Length TEXT NOT NULL DEFAULT '0', Name TEXT NOT NULL DEFAULT '', Kigou TEXT NOT NULL DEFAULT '',
    Bikou TEXT NOT NULL DEFAULT ''
);
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (0, '11', 'V1001', '100', '600', '標準', 'A', '1800');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (0, '11', 'V1002', '100', '600', '標準', 'A', '2400');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0101', 'アンカー金物', 'AK', '10本入');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (0, '11', 'V1003', '120', '600', '標準', 'A', '3000');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (0, '11', 'H1001', '100', '600', '標準', 'A', '3000');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (0, '21', 'V2101', '100', '600', '標準', 'A', '2400');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (0, '19', 'V1901', '100', '450', '標準', 'A', '2000');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (0, '41', 'V4101', '100', '600', '標準', 'A', '2400');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (0, '71', 'V7101', '100', '600', '標準', 'A', '2400');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (0, '1001', 'V9001', '100', '600', '標準', 'A', '1800');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (0, '511', 'V5101', '100', '600', '標準', 'A', '2400');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (1, '11', 'W0501', '50', '600', '平', 'A', '1800');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (1, '11', 'W0502', '50', '600', '平', 'A', '2400');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (1, '11', 'W0503', '50', '600', '柄', 'B', '1800');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (3, '1', 'W0351', '35', '600', '平', 'A', '1800');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (3, '1', 'W0352', '35', '600', '平', 'A', '2400');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (4, '11', 'L1001', '100', '600', '標準', 'A', '2400');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (4, '11', 'L1002', '100', '600', '標準', 'A', '2700');
INSERT INTO KIKAKU (bunrui, code, Warifu, Atsu, Haba1, Shurui, Type, Length) VALUES (4, '61', 'L6101', '100', '600', 'BS', 'A', '2400');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0102', '取付金物', 'TK', '');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0103', 'スライドプレート', 'SP', '100厚用 20枚入');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0104', 'スライドプレート', 'SP', '120厚用 20枚入');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0105', 'スライドプレート', 'SP', '150厚用 20枚入');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0106', '自重受け金物', 'JU', '100厚用 10個入');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0107', '自重受け金物', 'JU', '120厚用 10個入');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0108', '自重受け金物', 'JU', '150厚用 10個入');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0109', 'BS受け金物', 'BU', '100・120厚用');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0110', '出窓受け金物', 'DU', '左右1組');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2210', 'K0111', 'コーナー金物', 'CK', '出隅用');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2200', 'D0101', 'ドレン金物', 'DR', '横引き');
INSERT INTO KIKAKU (bunrui, code, Warifu, Name, Kigou, Bikou) VALUES (6, '2200', 'D0102', 'ドレン金物', 'DR', '縦引き');

CREATE TABLE IF NOT EXISTS TANKA (
    code INTEGER NOT NULL,      -- 製品コード
    A REAL NOT NULL, B REAL NOT NULL, C REAL NOT NULL   -- 品種区分 A/B/C の m3 単価
);
INSERT INTO TANKA VALUES (11, 52000, 48000, 45000);
INSERT INTO TANKA VALUES (19, 56000, 52000, 49000);
INSERT INTO TANKA VALUES (21, 50000, 46000, 43000);
INSERT INTO TANKA VALUES (71, 47000, 44000, 41000);
INSERT INTO TANKA VALUES (511, 54000, 50000, 47000);
INSERT INTO TANKA VALUES (1001, 60000, 56000, 52000);
