-- Data template of Teltazo (DataD\Den_Data.mdb), at the last step TeltazoTasks registers (114).
-- Jet DDL and rows in their plainest working form; the build runs it through the Jet replacement.
-- One statement per ';' at a line end.

CREATE TABLE tblVersion(ID INT CONSTRAINT tblVersionPK PRIMARY KEY, Version INT);
INSERT INTO tblVersion(ID, Version) VALUES(1, 114);

CREATE TABLE DCenter(DC TEXT(20) CONSTRAINT dcenter_pk_dc PRIMARY KEY, KI INT, KD DOUBLE, IsPrivate INT, K_khadamtdarmani INT,
  kstate INT, WeakState BIT, salamatGovernmentPriceFlag BIT, salamatGovernmentK INT, salamatPrivateK INT, JanbazIndex DOUBLE,
  CenterTypeForNiroo INT, CalcSoldeirZarib BIT, NirooIndex96 DOUBLE, JanbazIndex96 DOUBLE, NirooPrivatePrice_Day97 INT,
  CharityForNiroo BIT);
INSERT INTO DCenter(DC, KI, KD, IsPrivate, kstate, WeakState, salamatGovernmentPriceFlag, CenterTypeForNiroo, CalcSoldeirZarib,
  NirooIndex96, JanbazIndex96, CharityForNiroo) VALUES('0', 0, 0, 0, 0, False, False, 0, False, 1, 1, False);

CREATE TABLE Cover(ID INT CONSTRAINT cover_id_pk PRIMARY KEY, centername TEXT(50), address TEXT(250), tel TEXT(12),
  mobile TEXT(11), statename TEXT(50), niroo_accountNo TEXT(50), niroo_bankname TEXT(50), khadamat_accountNo TEXT(50),
  khadamat_bankname TEXT(50), tamin_accountNo TEXT(50), tamin_bankname TEXT(50), City NVARCHAR(50), Speciality NVARCHAR(50));
INSERT INTO Cover(ID, centername, address, tel, mobile, statename, City, Speciality) VALUES(1, '', '', '', '', '', '', '');

CREATE TABLE PrinterSetting(ID INT CONSTRAINT printer_setting_id_pk PRIMARY KEY, services_left INT, services_top INT,
  sum_left INT, sum_top INT);
INSERT INTO PrinterSetting(ID, services_left, services_top, sum_left, sum_top) VALUES(1, 82, 37, 82, 93);

CREATE TABLE Doctor(PC INT, PF TEXT(50), Exist SMALLINT, DoctorSpecial NVARCHAR(50));
INSERT INTO Doctor(PC, PF, Exist) VALUES(0, 'دندانپزشک', 1);

-- Insurance: insurers; InsuranceDetail: sub-insurers (boxes); BookletType per insurer.
CREATE TABLE Insurance(id INT CONSTRAINT InsurancePK PRIMARY KEY, name TEXT(50), franshiz INT, flag BIT, ContractCode NVARCHAR(20));
INSERT INTO Insurance(id, name, franshiz, flag) VALUES(103, 'تأمین اجتماعی', 30, True);
INSERT INTO Insurance(id, name, franshiz, flag) VALUES(104, 'نیروهای مسلح', 0, True);
INSERT INTO Insurance(id, name, franshiz, flag) VALUES(105, 'خدمات درمانی', 30, True);
INSERT INTO Insurance(id, name, franshiz, flag) VALUES(106, 'شرکت نفت', 0, True);
CREATE TABLE InsuranceDetail(ID INT CONSTRAINT MyFieldConstraint PRIMARY KEY, bname TEXT(50), fk_insurance INT, fordoctor BIT,
  flag BIT, SortIndex INT, FileName NVARCHAR(50));
INSERT INTO InsuranceDetail VALUES(103, 'تأمین اجتماعی', 103, True, True, 1, '');
INSERT INTO InsuranceDetail VALUES(104, 'نیروهای مسلح', 104, True, True, 2, '');
INSERT INTO InsuranceDetail VALUES(1051, 'خدمات درمانی - کارمندی', 105, True, True, 3, 'NOS1.TXT');
INSERT INTO InsuranceDetail VALUES(1052, 'خدمات درمانی - خویش فرما', 105, True, True, 4, 'NOS15.TXT');
INSERT INTO InsuranceDetail VALUES(1053, 'خدمات درمانی - سایر اقشار', 105, True, True, 5, 'NOS3.TXT');
INSERT INTO InsuranceDetail VALUES(1054, 'خدمات درمانی - روستایی', 105, True, True, 6, 'NOS4.TXT');
INSERT INTO InsuranceDetail VALUES(1057, 'خدمات درمانی - ایرانیان', 105, True, True, 7, 'NOS10.TXT');
INSERT INTO InsuranceDetail VALUES(106, 'شرکت نفت', 106, True, True, 8, '');
CREATE TABLE BookletType(id INT, InsuranceID INT, tname NVARCHAR(30), CONSTRAINT booklettype_pk PRIMARY KEY (id, InsuranceID));
INSERT INTO BookletType(id, InsuranceID, tname) VALUES(1, 103, 'عادی');
INSERT INTO BookletType(id, InsuranceID, tname) VALUES(1, 105, 'عادی');
INSERT INTO BookletType(id, InsuranceID, tname) VALUES(2, 103, 'خاص');
INSERT INTO BookletType(id, InsuranceID, tname) VALUES(2, 105, 'خاص تالاسمی');

CREATE TABLE Prescription(id INT, ND TEXT(6), VD NVARCHAR(8), PT INT, SN NVARCHAR(20), NN INT, PC INT, NE TEXT(50), FY TEXT(50),
  Flag CHAR(1), janbaz BIT, RD NVARCHAR(6), KD NVARCHAR(6), CK INT, GR NVARCHAR(1), RP INT, soldier BIT, nationalCode TEXT(10),
  fatherName TEXT(50), phones TEXT(255), address TEXT(255), birthDate TEXT(8), fileNumber TEXT(20), history TEXT(255),
  comments LONGTEXT, job TEXT(50), drugs TEXT(255), sickness1 BIT, sickness2 BIT, sickness3 BIT, sickness4 BIT, sickness5 BIT,
  sickness6 BIT, sickness7 BIT, sickness8 BIT, sickness9 BIT, sickness10 BIT, sickness11 BIT, DoctorForConfirm NVARCHAR(20),
  OldPT INT);
CREATE TABLE PresDetail(id INT, MP INT, MS INT, MR INT, sid INT);

-- Service groups (Service), the old catalogue (ServiceDetail), price groups and the service list (ServiceDetail2).
CREATE TABLE Service(id INT, name NVARCHAR(250), Flag CHAR(1), uflag BIT, b104 BIT, b105 BIT, b103 BIT, b106 BIT,
  TaminSalamat1400 BIT);
INSERT INTO Service(id, name, Flag, uflag, b104, b105, b103, b106, TaminSalamat1400) VALUES(1, 'تشخیص', '1', True, True, True, True, True, True);
INSERT INTO Service(id, name, Flag, uflag, b104, b105, b103, b106, TaminSalamat1400) VALUES(2, 'ترمیمی', '1', True, True, True, True, True, True);
INSERT INTO Service(id, name, Flag, uflag, b104, b105, b103, b106, TaminSalamat1400) VALUES(3, 'جراحی', '1', True, True, True, True, True, True);
INSERT INTO Service(id, name, Flag, uflag, b104, b105, b103, b106, TaminSalamat1400) VALUES(51, 'ویزیت', '1', True, True, True, True, True, True);
-- Update59's amalgam group of Naft (106) only; TaminSalamat1400 (Update103) is set on groups 1 and 51 alone.
INSERT INTO Service(id, name, Flag, uflag, b104, b105, b103, b106, TaminSalamat1400) VALUES(63, 'آمالگام', '1', True, False, False, False, True, False);
CREATE TABLE ServiceDetail(id NVARCHAR(10), name TEXT(255), serviceid INT, k INT, Price1 INT, Price2 INT, uflag BIT,
  ServiceType NVARCHAR(2));
INSERT INTO ServiceDetail VALUES('101', 'معاینه', 1, 10, 0, 0, True, 'K');
INSERT INTO ServiceDetail VALUES('201', 'ترمیم آمالگام یک سطحی', 2, 45, 0, 0, True, 'K');
INSERT INTO ServiceDetail VALUES('301', 'کشیدن دندان دائمی', 3, 40, 0, 0, True, 'K');
CREATE TABLE priceGroup(gid INT CONSTRAINT PriceGroupConstraint PRIMARY KEY, gname NVARCHAR(250), gcomment TEXT(50), k INT,
  governmentPrice INT, privatePrice INT, basedOnK BIT, flag BIT, insurerCode INT, Version1400 BIT, KPrf DOUBLE, KTec DOUBLE,
  KMat DOUBLE, KTec_For_Mat DOUBLE);
INSERT INTO priceGroup VALUES(1, 'معاینه', '', 0, 1500000, 1500000, False, True, 105, False, 0, 0, 0, 0);
INSERT INTO priceGroup VALUES(2, 'ترمیم', '', 0, 0, 0, True, True, 105, True, 4.5, 5.5, 0, 0);
INSERT INTO priceGroup VALUES(3, 'کشیدن دندان', '', 0, 0, 0, True, True, 105, True, 4, 4.5, 0, 0);
-- Visits of the other insurers (Update37's groups 10/20, at YearVisit's government fees of 1401).
INSERT INTO priceGroup VALUES(10, 'ویزیت عمومی', '', 0, 233000, 233000, False, True, 105, False, 0, 0, 0, 0);
INSERT INTO priceGroup VALUES(20, 'ویزیت متخصص', '', 0, 290000, 290000, False, True, 105, False, 0, 0, 0, 0);
INSERT INTO priceGroup VALUES(1020, 'معاینه متخصص', '', 0, 2000000, 2000000, False, True, 105, False, 0, 0, 0, 0);
-- Naft (106) price groups of Update59 at its fixed prices (no later step reprices them); Version1400 0 by Update103,
-- KPrf/KTec (Update103) and KMat/KTec_For_Mat (Update105) left empty.
INSERT INTO priceGroup VALUES(2010, 'ویزیت', '', 0, 220000, 220000, False, True, 106, False, NULL, NULL, NULL, NULL);
INSERT INTO priceGroup VALUES(2020, 'آمالگام یک سطحی', '2298', 0, 680000, 680000, False, True, 106, False, NULL, NULL, NULL, NULL);
CREATE TABLE ServiceDetail2(sid INT CONSTRAINT ServiceDetail2PK PRIMARY KEY, gid INT, scode TEXT(20), insuranceType INT,
  sname TEXT(255), sprice INT, franshizP INT, franshizM INT, K INT, basedOnK BIT, flag BIT, consumable INT,
  ServiceSpecial NVARCHAR(50), priceTotal INT, priceSick INT, janbazService BIT, fk_groupPrice INT, Soldier BIT, visitType INT,
  AddIn9904 BIT, DeleteIn9904 BIT, Version1400 BIT, NirooNewGraphi BIT);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, flag, consumable, janbazService, fk_groupPrice, Soldier, Version1400, basedOnK)
  VALUES(1, 1, '40101', 105, 'معاینه', True, 0, False, 1, False, True, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, flag, consumable, janbazService, fk_groupPrice, Soldier, Version1400, basedOnK)
  VALUES(2, 2, '40201', 105, 'ترمیم آمالگام یک سطحی', True, 0, False, 2, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, flag, consumable, janbazService, fk_groupPrice, Soldier, Version1400, basedOnK)
  VALUES(3, 3, '40301', 105, 'کشیدن دندان دائمی', True, 0, False, 3, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, flag, consumable, janbazService, fk_groupPrice, Soldier, Version1400, basedOnK, priceTotal, priceSick)
  VALUES(4, 2, '40201', 104, 'ترمیم آمالگام یک سطحی', True, 0, False, 2, False, True, False, 3000000, 900000);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, flag, consumable, janbazService, fk_groupPrice, Soldier, Version1400, basedOnK)
  VALUES(5, 2, '40201', 103, 'ترمیم آمالگام یک سطحی', True, 0, False, 2, False, True, True);
-- The Salamat visit of Update14, priced from group 10 (Update37) and named by Update42.
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, flag, consumable, janbazService, fk_groupPrice, Soldier, Version1400, basedOnK)
  VALUES(6, 51, '000995', 105, 'ویزیت دندانپزشک', True, 0, False, 10, False, False, False);
-- Naft (106) services of Update59: the visit 90000 (group 51, price group 2010) and the one-surface amalgam of tooth 6
-- upper left, 229826 (group 63, price group 2020); AddIn9904/DeleteIn9904 0 by Update97, Version1400 0 by Update103,
-- NirooNewGraphi 0 by Update109.
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, flag, consumable, ServiceSpecial, janbazService, fk_groupPrice, Soldier, AddIn9904, DeleteIn9904, Version1400, NirooNewGraphi, basedOnK)
  VALUES(7, 51, '90000', 106, 'ویزیت', True, 0, '', False, 2010, False, False, False, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, flag, consumable, ServiceSpecial, janbazService, fk_groupPrice, Soldier, AddIn9904, DeleteIn9904, Version1400, NirooNewGraphi, basedOnK)
  VALUES(8, 63, '229826', 106, '6 بالا چپ 1 سطحی', True, 0, '', False, 2020, False, False, False, False, False, False);

CREATE TABLE AdvancedPrice(ID INT CONSTRAINT AdvPricePK PRIMARY KEY, serviceCode INT, doctorCode INT, insuranceCode INT,
  incrementPercent INT);
CREATE TABLE TbNirooCostGroup(CostGroupCode INT, CostVersion INT, PublicCost INT, SpecialCost INT,
  CONSTRAINT TbNirooCostGroup_PK PRIMARY KEY (CostGroupCode, CostVersion));
CREATE TABLE TbNirooCostGroupAdv(CostGroupCode INT, CostVersion INT, KValue DOUBLE, MatCost INT, LabCost INT, Cost INT,
  SpecialIndex DOUBLE, ServiceSpecial NVARCHAR(50), CenterDegreeCalc BIT,
  CONSTRAINT TbNirooCostGroupAdv_PK PRIMARY KEY (CostGroupCode, CostVersion));
-- Update97's row of cost group 2 (the Niroo tariffs of 1399 on, CostVersion 30).
INSERT INTO TbNirooCostGroupAdv VALUES(2, 30, 97, 402656, 0, 0, 1.5, '6', True);
CREATE TABLE TbKValueAdv(ID INT NOT NULL CONSTRAINT TbKValueAdvPK PRIMARY KEY, PriceTypeCode SHORT NOT NULL, KTypeCode SHORT NOT NULL,
  K2 SHORT NOT NULL, TotalCost INT NOT NULL, InsShare INT NOT NULL, PatientShare INT NOT NULL, PriceTypeComment TEXT(50) NOT NULL,
  KTypeComment TEXT(50) NOT NULL, CalcYear INT);
INSERT INTO TbKValueAdv VALUES(1, 0, 5, 0, 1119000, 1119000, 0, 'دولتی', 'حرفه ای', 1401);
INSERT INTO TbKValueAdv VALUES(2, 0, 6, 0, 1074000, 1074000, 0, 'دولتی', 'فنی', 1401);
INSERT INTO TbKValueAdv VALUES(3, 2, 5, 0, 2238000, 2238000, 0, 'خصوصی', 'حرفه ای', 1401);
INSERT INTO TbKValueAdv VALUES(4, 2, 6, 0, 2148000, 2148000, 0, 'خصوصی', 'فنی', 1401);

CREATE TABLE Rule(InsurerCode INT, GroupCode INT, RuleText TEXT(255));
-- clinic/pres: read by the prescription print (clinic name of a prescription).
CREATE TABLE clinic(id INT, clinicname TEXT(100));
CREATE TABLE pres(id INT, docid INT);

CREATE TABLE Paramaters(ParamName TEXT(255) CONSTRAINT ParamatersParamNameConstraint PRIMARY KEY, ParamValue TEXT(255),
  IsMainParam BIT);
INSERT INTO Paramaters VALUES('CalcYear', '7', True);
INSERT INTO Paramaters VALUES('SalamatCalcType', '0', True);
INSERT INTO Paramaters VALUES('SalamatGovernmentK', '0', True);
INSERT INTO Paramaters VALUES('SalamatPrivateK', '0', True);
INSERT INTO Paramaters VALUES('NirooNormalIndex', '1', True);
INSERT INTO Paramaters VALUES('NirooJanbazIndex', '1', True);
INSERT INTO Paramaters VALUES('CalcIndexForSoldier', '0', True);
