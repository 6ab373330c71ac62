-- Data template of Kiana radiology, laboratory and physiotherapy (DataR|DataL|DataP\Data.mdb), one program (ElmeRix)
-- on one schema: its service tables carry the rad/lab/phy prefix (MedicalVars.dbPrefix), so all three sets are here.
-- At the last step RadTasks registers (47). Jet DDL and rows in their plainest working form.
-- One statement per ';' at a line end.

CREATE TABLE tblVersion(ID INT CONSTRAINT tblVersionPK PRIMARY KEY, Version INT);
INSERT INTO tblVersion(ID, Version) VALUES(1, 47);

CREATE TABLE Center(DC TEXT(20), KValue INT, newBook BIT, KValueJanbaz INT, KValuePrivate INT, CalcMethod INT);
INSERT INTO Center(DC, KValue, newBook, KValueJanbaz, KValuePrivate, CalcMethod) VALUES('0', 88000, True, 88000, 88000, 0);

CREATE TABLE Cover(ID INT CONSTRAINT CoverPK PRIMARY KEY, centername TEXT(50), address TEXT(250), tel TEXT(12), mobile TEXT(11),
  statename TEXT(50), niroo_AccountNo TEXT(50), niroo_BankName TEXT(50), tamin_accountNo TEXT(50), tamin_bankname TEXT(50),
  taminBankBranch TEXT(50), taminDoctorSpecialty TEXT(50), city TEXT(50), komitehBankName TEXT(50), komitehAccountNo TEXT(50),
  komitehBranchName TEXT(50));
INSERT INTO Cover(ID, centername, address, tel, mobile, statename, city) VALUES(1, '', '', '', '', '', '');

CREATE TABLE Doctor(PC INT, PF TEXT(50), PG INT, flag BIT, [2K] INT, PhysType INT, LabSciences BIT, A_InLabCode BIT);
INSERT INTO Doctor(PC, PF, PG, flag, [2K], PhysType) VALUES(0, 'پزشک', 1, True, 1, 1);

-- Insurance2: insurers (priceStatus d / nd / kh picks the price column); Insurance: sub-insurers.
CREATE TABLE Insurance2(ID INT CONSTRAINT Insurance2PK PRIMARY KEY, bname TEXT(50), franshiz INT, flag BIT, contractCode TEXT(20),
  priceStatus TEXT(10));
INSERT INTO Insurance2 VALUES(103, 'تامین اجتماعی', 30, True, '0', 'd');
INSERT INTO Insurance2 VALUES(104, 'نیروهای مسلح', 30, True, '0', 'd');
INSERT INTO Insurance2 VALUES(105, 'خدمات درمانی', 30, True, '0', 'd');
INSERT INTO Insurance2 VALUES(109, 'کمیته امداد امام خمینی', 0, True, '0', 'd');
INSERT INTO Insurance2 VALUES(201, 'صنعت نفت', 0, False, '0', 'd');
CREATE TABLE Insurance(ID INT CONSTRAINT InsurancePK PRIMARY KEY, bname TEXT(50), fordoctor INT, flag BIT, FileName TEXT(50),
  InsurerCode INT, SubInsurerName TEXT(40), PatientPercent INT, K2InsurerPercent INT, SortIndex INT);
INSERT INTO Insurance VALUES(103, 'تامین اجتماعی', 1, True, '', 103, 'عادی', 30, 70, 1);
INSERT INTO Insurance VALUES(104, 'نیروهای مسلح', 1, True, '', 104, 'عادی', 30, 70, 2);
INSERT INTO Insurance VALUES(1051, 'خدمات درمانی - عادی', 1, True, 'NOS1.TXT', 105, 'عادی', 30, 70, 3);
INSERT INTO Insurance VALUES(1053, 'خدمات درمانی - جانبازان', 1, True, 'NOS3.TXT', 105, 'جانبازان', 0, 100, 4);
INSERT INTO Insurance VALUES(1057, 'خدمات درمانی - وظیفه', 1, True, 'NOS10.TXT', 105, 'وظیفه', 0, 100, 5);
INSERT INTO Insurance VALUES(109, 'کمیته امداد امام خمینی', 1, True, '', 109, 'عادی', 0, 100, 6);
INSERT INTO Insurance VALUES(201, 'صنعت نفت', 1, False, '', 201, 'عادی', 0, 100, 7);
CREATE TABLE TbInsurerGroup(SubInsurerCode INT NOT NULL, GroupCode INT NOT NULL, InsurerCode INT NOT NULL, PatientPercent INT,
  K2InsurerPercent INT, CONSTRAINT PK_TbInsurerGroup PRIMARY KEY (SubInsurerCode, GroupCode));
CREATE TABLE booklettype(id INT, InsuranceID INT, tname TEXT(30));
INSERT INTO booklettype VALUES(1, 103, 'عادی');
INSERT INTO booklettype VALUES(2, 103, 'خاص');
INSERT INTO booklettype VALUES(1, 105, 'عادی');
CREATE TABLE tbDiagnosis(ID INT CONSTRAINT tbDiagnosisPK PRIMARY KEY, Description TEXT(100));
INSERT INTO tbDiagnosis VALUES(1, 'کمردرد');
INSERT INTO tbDiagnosis VALUES(2, 'گردن درد');
INSERT INTO tbDiagnosis VALUES(3, 'آسیب زانو');

CREATE TABLE Prescription(PID INT, ND TEXT(6), RD TEXT(6), VD TEXT(8), KD TEXT(6), PT INT, CK INT, SN TEXT(20), NN INT, GR TEXT(1),
  RP INT, PC INT, fname TEXT(40), lname TEXT(40), janbaz BIT, komitehRefer TEXT(50), komitehReferFlag BIT, paraClinicFlag BIT,
  mama BIT, DoctorCode INT, DoctorName TEXT(40), Diagnosis INT, LD TEXT(10), OldPT INT, Soldier BIT, DoctorSpecialty INT);
CREATE TABLE PresDetail(pid INT, SID INT, MP INT, MS INT, MR INT, MI INT, OrganID INT, OrganCount INT,
  ID COUNTER CONSTRAINT PresDetail_PK_ID PRIMARY KEY, TestResult TEXT(10));

-- Service groups and services of each kind (gid groups; one row per insurer and service; codeType 1 the new book, 0 the old).
-- A new-book service has a row for each of 104, 105, 109 and 103 (UpdateRad4, UpdateLab4, Update18's RVU3 rows), so has the old-book
-- lab one (UpdateLab1); UpdateRad1 sends none of its rows and no step writes old physiotherapy rows, so those two stay Niroo's.
CREATE TABLE radService(gid INT, gname TEXT(100), flag BIT, groupStatus INT);
INSERT INTO radService VALUES(11, 'رادیوگرافی', True, 0);
INSERT INTO radService VALUES(12, 'سونوگرافی', True, 0);
INSERT INTO radService VALUES(13, 'سی تی اسکن', True, 0);
CREATE TABLE radServiceDetail(sid INT, gid INT, scode TEXT(20), insuranceType INT, sname TEXT(255), scomment TEXT(255), flag BIT,
  janbaz BIT, priceD INT, priceND INT, priceKH INT, codeType INT, price INT, franshiz INT, star BIT, prfK DOUBLE, tecK DOUBLE,
  ansK DOUBLE, equalCode TEXT(10), prfKRVU2 DOUBLE, tecKRVU2 DOUBLE, nameRVU2 TEXT(255), RVU2 BIT, RVU3 BIT);
INSERT INTO radServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(1, 11, '0700105', 104, 'رادیوگرافی جمجمه', True, False, 1, 0, 0, False, 1.2, 2.5, 0, True);
INSERT INTO radServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(2, 11, '0700105', 105, 'رادیوگرافی جمجمه', True, False, 1, 0, 0, False, 1.2, 2.5, 0, True);
INSERT INTO radServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(3, 11, '0000700105', 103, 'رادیوگرافی جمجمه', True, False, 1, 0, 0, False, 1.2, 2.5, 0, True);
INSERT INTO radServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(7, 11, '0700105', 109, 'رادیوگرافی جمجمه', True, False, 1, 0, 0, False, 1.2, 2.5, 0, True);
INSERT INTO radServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(4, 12, '0700805', 104, 'سونوگرافی کبد', True, False, 1, 0, 0, False, 3, 2, 0, True);
INSERT INTO radServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(5, 12, '0000700805', 103, 'سونوگرافی کبد', True, False, 1, 0, 0, False, 3, 2, 0, True);
INSERT INTO radServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(8, 12, '0700805', 105, 'سونوگرافی کبد', True, False, 1, 0, 0, False, 3, 2, 0, True);
INSERT INTO radServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(9, 12, '0700805', 109, 'سونوگرافی کبد', True, False, 1, 0, 0, False, 3, 2, 0, True);
INSERT INTO radServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, priceD, priceND, priceKH, codeType, price, franshiz, star, RVU3)
  VALUES(6, 11, '0701005', 104, 'رادیوگرافی قفسه سینه', True, False, 45000, 60000, 75000, 0, 0, 0, False, True);
CREATE TABLE labService(gid INT, gname TEXT(100), flag BIT, groupStatus INT);
INSERT INTO labService VALUES(1, 'بیوشیمی', True, 0);
INSERT INTO labService VALUES(2, 'هماتولوژی', True, 0);
CREATE TABLE labServiceDetail(sid INT, gid INT, scode TEXT(20), insuranceType INT, sname TEXT(255), scomment TEXT(255), flag BIT,
  janbaz BIT, priceD INT, priceND INT, priceKH INT, codeType INT, price INT, franshiz INT, star BIT, prfK DOUBLE, tecK DOUBLE,
  ansK DOUBLE, equalCode TEXT(10), prfKRVU2 DOUBLE, tecKRVU2 DOUBLE, nameRVU2 TEXT(255), RVU2 BIT, RVU3 BIT);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(1, 1, '0800005', 104, 'قند خون ناشتا', True, False, 1, 0, 0, False, 0.5, 1.8, 0, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(2, 1, '0000800005', 103, 'قند خون ناشتا', True, False, 1, 0, 0, False, 0.5, 1.8, 0, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(5, 1, '0800005', 105, 'قند خون ناشتا', True, False, 1, 0, 0, False, 0.5, 1.8, 0, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(6, 1, '0800005', 109, 'قند خون ناشتا', True, False, 1, 0, 0, False, 0.5, 1.8, 0, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(3, 2, '0800505', 104, 'شمارش کامل خون', True, False, 1, 0, 0, False, 0.7, 2.5, 0, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(7, 2, '0800505', 105, 'شمارش کامل خون', True, False, 1, 0, 0, False, 0.7, 2.5, 0, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(8, 2, '0800505', 109, 'شمارش کامل خون', True, False, 1, 0, 0, False, 0.7, 2.5, 0, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(9, 2, '0000800505', 103, 'شمارش کامل خون', True, False, 1, 0, 0, False, 0.7, 2.5, 0, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, priceD, priceND, priceKH, codeType, price, franshiz, star, RVU3)
  VALUES(4, 1, '0801005', 104, 'قند خون ناشتا', True, False, 25000, 30000, 40000, 0, 0, 0, False, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, priceD, priceND, priceKH, codeType, price, franshiz, star, RVU3)
  VALUES(10, 1, '0801005', 105, 'قند خون ناشتا', True, False, 25000, 30000, 40000, 0, 0, 0, False, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, priceD, priceND, priceKH, codeType, price, franshiz, star, RVU3)
  VALUES(11, 1, '0801005', 109, 'قند خون ناشتا', True, False, 25000, 30000, 40000, 0, 0, 0, False, True);
INSERT INTO labServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, priceD, priceND, priceKH, codeType, price, franshiz, star, RVU3)
  VALUES(12, 1, '0000801005', 103, 'قند خون ناشتا', True, False, 25000, 30000, 40000, 0, 0, 0, False, True);
CREATE TABLE phyService(gid INT, gname TEXT(100), flag BIT, groupStatus INT);
INSERT INTO phyService VALUES(1, 'فیزیوتراپی', True, 0);
CREATE TABLE phyServiceDetail(sid INT, gid INT, scode TEXT(20), insuranceType INT, sname TEXT(255), scomment TEXT(255), flag BIT,
  janbaz BIT, priceD INT, priceND INT, priceKH INT, codeType INT, price INT, franshiz INT, star BIT, prfK DOUBLE, tecK DOUBLE,
  ansK DOUBLE, equalCode TEXT(10), prfKRVU2 DOUBLE, tecKRVU2 DOUBLE, nameRVU2 TEXT(255), RVU2 BIT, RVU3 BIT);
INSERT INTO phyServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(1, 1, '0901105', 104, 'فیزیوتراپی هر جلسه', True, False, 1, 0, 0, False, 0.6, 1.1, 0, True);
INSERT INTO phyServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(2, 1, '0000901105', 103, 'فیزیوتراپی هر جلسه', True, False, 1, 0, 0, False, 0.6, 1.1, 0, True);
INSERT INTO phyServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(4, 1, '0901105', 105, 'فیزیوتراپی هر جلسه', True, False, 1, 0, 0, False, 0.6, 1.1, 0, True);
INSERT INTO phyServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, codeType, price, franshiz, star, prfK, tecK, ansK, RVU3)
  VALUES(5, 1, '0901105', 109, 'فیزیوتراپی هر جلسه', True, False, 1, 0, 0, False, 0.6, 1.1, 0, True);
INSERT INTO phyServiceDetail(sid, gid, scode, insuranceType, sname, flag, janbaz, priceD, priceND, priceKH, codeType, price, franshiz, star, RVU3)
  VALUES(3, 1, '0901205', 104, 'فیزیوتراپی (تعرفه قدیم)', True, False, 50000, 60000, 70000, 0, 0, 0, False, True);

-- Coefficients (KValue.LoadKValue) and the K values of the last price year.
CREATE TABLE TbKValue(KType TEXT(100) CONSTRAINT ServiceGroupCodeConstraint PRIMARY KEY, KValue INT);
INSERT INTO TbKValue VALUES('ProfessionalK', 1119000);
INSERT INTO TbKValue VALUES('TechnicalK', 1074000);
INSERT INTO TbKValue VALUES('PrivateProfessionalK', 2238000);
INSERT INTO TbKValue VALUES('PrivateTechnicalK', 2148000);
INSERT INTO TbKValue VALUES('NirooProfessionalK', 1119000);
INSERT INTO TbKValue VALUES('NirooTechnicalK', 1074000);
INSERT INTO TbKValue VALUES('JanbazProfessionalK', 1119000);
INSERT INTO TbKValue VALUES('JanbazTechnicalK', 1074000);
INSERT INTO TbKValue VALUES('SoldierProfessionalK', 1119000);
INSERT INTO TbKValue VALUES('SoldierTechnicalK', 1074000);
CREATE TABLE TbKValueAdv(ID INT NOT NULL CONSTRAINT TbKValueAdvPK PRIMARY KEY, PriceTypeCode SHORT NOT NULL, KTypeCode SHORT NOT NULL,
  K2 SHORT NOT NULL, TotalCost INT NOT NULL, InsShare INT NOT NULL, PatientShare INT NOT NULL, PriceTypeComment TEXT(50) NOT NULL,
  KTypeComment TEXT(50) NOT NULL, TotalCostNirooPrivatePhy INT, CalcYear INT);
-- The 1401 tariffs (steps 44, 45) and the 1402 ones step 47 makes from them (IDs 45..66).
INSERT INTO TbKValueAdv VALUES(19, 0, 1, 0, 149000, -1, -1, 'دولتی', 'حرفه ای', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(20, 0, 1, 1, 221300, 221300, -1, 'دولتی', 'حرفه ای', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(21, 1, 1, -1, 581000, -1, -1, 'عمومی', 'حرفه ای', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(22, 2, 1, -1, 581000, -1, -1, 'خصوصی', 'حرفه ای', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(23, 3, 1, -1, 581000, -1, -1, 'خیریه', 'حرفه ای', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(24, 0, 2, -1, 218000, -1, -1, 'دولتی', 'فنی', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(25, 1, 2, -1, 475000, -1, -1, 'عمومی', 'فنی', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(26, 2, 2, -1, 1504000, -1, -1, 'خصوصی', 'فنی', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(27, 3, 2, -1, 1278000, -1, -1, 'خیریه', 'فنی', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(28, 0, 3, 0, 149000, -1, -1, 'دولتی', 'حرفه ای پاراکلینیک', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(29, 0, 3, 1, 221300, 221300, -1, 'دولتی', 'حرفه ای پاراکلینیک', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(30, 1, 3, -1, 327000, -1, -1, 'عمومی', 'حرفه ای پاراکلینیک', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(31, 2, 3, -1, 327000, -1, -1, 'خصوصی', 'حرفه ای پاراکلینیک', 327000, 1401);
INSERT INTO TbKValueAdv VALUES(32, 3, 3, -1, 327000, -1, -1, 'خیریه', 'حرفه ای پاراکلینیک', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(33, 0, 4, -1, 235000, -1, -1, 'دولتی', 'فنی پاراکلینیک', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(34, 1, 4, -1, 375000, -1, -1, 'عمومی', 'فنی پاراکلینیک', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(35, 2, 4, -1, 940000, -1, -1, 'خصوصی', 'فنی پاراکلینیک', 940000, 1401);
INSERT INTO TbKValueAdv VALUES(36, 3, 4, -1, 799000, -1, -1, 'خیریه', 'فنی پاراکلینیک', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(41, 0, 5, -1, 235000, -1, -1, 'دولتی', 'فنی پاراکلینیک8-9', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(42, 1, 5, -1, 375000, -1, -1, 'عمومی', 'فنی پاراکلینیک8-9', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(43, 2, 5, -1, 902000, -1, -1, 'خصوصی', 'فنی پاراکلینیک8-9', 902000, 1401);
INSERT INTO TbKValueAdv VALUES(44, 3, 5, -1, 767000, -1, -1, 'خیریه', 'فنی پاراکلینیک8-9', NULL, 1401);
INSERT INTO TbKValueAdv VALUES(45, 0, 1, 0, 201000, -1, -1, 'دولتی', 'حرفه ای', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(46, 0, 1, 1, 331700, 331700, -1, 'دولتی', 'حرفه ای', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(47, 1, 1, -1, 697000, -1, -1, 'عمومی', 'حرفه ای', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(48, 2, 1, -1, 697000, -1, -1, 'خصوصی', 'حرفه ای', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(49, 3, 1, -1, 697000, -1, -1, 'خیریه', 'حرفه ای', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(50, 0, 2, -1, 294000, -1, -1, 'دولتی', 'فنی', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(51, 1, 2, -1, 665000, -1, -1, 'عمومی', 'فنی', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(52, 2, 2, -1, 2106000, -1, -1, 'خصوصی', 'فنی', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(53, 3, 2, -1, 1790000, -1, -1, 'خیریه', 'فنی', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(54, 0, 3, 0, 201000, -1, -1, 'دولتی', 'حرفه ای پاراکلینیک', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(55, 0, 3, 1, 331700, 331700, -1, 'دولتی', 'حرفه ای پاراکلینیک', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(56, 1, 3, -1, 392000, -1, -1, 'عمومی', 'حرفه ای پاراکلینیک', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(57, 2, 3, -1, 392000, -1, -1, 'خصوصی', 'حرفه ای پاراکلینیک', 327000, 1402);
INSERT INTO TbKValueAdv VALUES(58, 3, 3, -1, 392000, -1, -1, 'خیریه', 'حرفه ای پاراکلینیک', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(59, 0, 4, -1, 317000, -1, -1, 'دولتی', 'فنی پاراکلینیک', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(60, 1, 4, -1, 525000, -1, -1, 'عمومی', 'فنی پاراکلینیک', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(61, 2, 4, -1, 1316000, -1, -1, 'خصوصی', 'فنی پاراکلینیک', 940000, 1402);
INSERT INTO TbKValueAdv VALUES(62, 3, 4, -1, 1119000, -1, -1, 'خیریه', 'فنی پاراکلینیک', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(63, 0, 5, -1, 317000, -1, -1, 'دولتی', 'فنی پاراکلینیک8-9', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(64, 1, 5, -1, 525000, -1, -1, 'عمومی', 'فنی پاراکلینیک8-9', NULL, 1402);
INSERT INTO TbKValueAdv VALUES(65, 2, 5, -1, 1263000, -1, -1, 'خصوصی', 'فنی پاراکلینیک8-9', 902000, 1402);
INSERT INTO TbKValueAdv VALUES(66, 3, 5, -1, 1074000, -1, -1, 'خیریه', 'فنی پاراکلینیک8-9', NULL, 1402);

CREATE TABLE Paramaters(ParamName TEXT(255) CONSTRAINT ParamatersParamNameConstraint PRIMARY KEY, ParamValue TEXT(255),
  IsMainParam BIT);
INSERT INTO Paramaters VALUES('Price1402StartMonth', '1', True);
