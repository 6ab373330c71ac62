-- Data template of Kiana and optometry (DataV\Data.mdb), at the last step KianaTasks registers (113).
-- Jet DDL and rows in their plainest working form; the build runs it through the Jet replacement.
-- One statement per ';' at a line end.

CREATE TABLE tblVersion(ID INT CONSTRAINT tblVersionPK PRIMARY KEY, Version INT);
INSERT INTO tblVersion(ID, Version) VALUES(1, 113);

CREATE TABLE Center(ID INT CONSTRAINT CenterPK PRIMARY KEY, DC TEXT(20), PC INT, baseOnK INT, KValue INT, newBook BIT,
  PriceType INT, KValueJanbaz INT);
INSERT INTO Center(ID, DC, PC, baseOnK, KValue, newBook, PriceType, KValueJanbaz) VALUES(1, '0', 0, -1, 88000, True, 0, 88000);

CREATE TABLE Cover(ID INT CONSTRAINT CoverPK PRIMARY KEY, centername TEXT(50), address TEXT(250), tel TEXT(12), mobile TEXT(11),
  statename TEXT(50), niroo_accountNo TEXT(50), niroo_bankname TEXT(50), khadamat_accountNo TEXT(50), khadamat_bankname TEXT(50),
  tamin_accountNo TEXT(50), tamin_bankname TEXT(50), khadamat_doctortype INT, komitehBankName TEXT(50), komitehAccountNo TEXT(50),
  komitehBranchName TEXT(50), taminBankBranch TEXT(50), taminDoctorSpecialty TEXT(50), city TEXT(50));
INSERT INTO Cover(ID, centername, address, tel, mobile, statename, city, khadamat_doctortype) VALUES(1, '', '', '', '', '', '', 1);

CREATE TABLE DoctorType(PG INT CONSTRAINT DoctorTypePK PRIMARY KEY, tname TEXT(50), flag BIT);
INSERT INTO DoctorType(PG, tname, flag) VALUES(1, 'پزشک عمومی', True);
INSERT INTO DoctorType(PG, tname, flag) VALUES(2, 'متخصص', True);
INSERT INTO DoctorType(PG, tname, flag) VALUES(3, 'فوق تخصص', True);
INSERT INTO DoctorType(PG, tname, flag) VALUES(4, 'دندانپزشک', True);
INSERT INTO DoctorType(PG, tname, flag) VALUES(5, 'اپتومتریست', False);
INSERT INTO DoctorType(PG, tname, flag) VALUES(6, 'شنوایی سنجی', True);
INSERT INTO DoctorType(PG, tname, flag) VALUES(7, 'ارتز و پروتز', True);

CREATE TABLE DoctorType4Cover(ID INT CONSTRAINT DoctorType4CoverPK PRIMARY KEY, tname TEXT(50));
INSERT INTO DoctorType4Cover(ID, tname) VALUES(1, 'پزشک عمومی');
INSERT INTO DoctorType4Cover(ID, tname) VALUES(2, 'متخصص');
INSERT INTO DoctorType4Cover(ID, tname) VALUES(3, 'فوق تخصص');
INSERT INTO DoctorType4Cover(ID, tname) VALUES(4, 'روانپزشک');

-- Doctor and VisitGroup carry the same visit-price columns (steps 4..73 add them to both).
CREATE TABLE Doctor(PC INT, PF TEXT(50), PN TEXT(50), PG INT, flag BIT, Exist INT,
  TaminVisitTotal INT, TaminVisitFranshiz INT, KhadamatVisitTotal INT, KhadamatVisitFranshiz INT, NirooVisitTotal INT,
  NirooVisitFranshiz INT, TaminVisitCode INT, VisitGroup INT, specialty INT DEFAULT 0, komitehVisitTotal INT, komitehVisitFranshiz INT,
  KomitehReferVisitTotal INT, KomitehReferVisitFranshiz INT, NirooSoldierVisitTotal INT, NirooSoldierVisitFranshiz INT,
  NirooJanbazVisitTotal INT, NirooJanbazVisitFranshiz INT, FullTime INT, [2K] INT DEFAULT 1, NaftVisitTotal INT,
  NaftVisitFranshiz INT, NaftVisitCode INT, SpecialityTitle NVARCHAR(20), PreDoctorCode NVARCHAR(10), SalamatVisitInsShare INT,
  NirooVisitInsShare INT, JanbazVisitInsShare INT, SoldierVisitInsShare INT, NaftRetiredVisitTotal INT,
  NaftRetiredVisitFranshiz INT, DegreeCode INT);
INSERT INTO Doctor(PC, PF, PN, PG, flag, Exist, TaminVisitTotal, TaminVisitFranshiz, KhadamatVisitTotal, KhadamatVisitFranshiz,
  NirooVisitTotal, NirooVisitFranshiz, TaminVisitCode, VisitGroup, specialty, FullTime, [2K], DegreeCode)
  VALUES(0, 'پزشک', ' ', 1, True, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 0, 1, 1);

CREATE TABLE VisitGroup(ID INT CONSTRAINT VisitGroupPK PRIMARY KEY, groupname TEXT(50), TaminVisitTotal INT,
  TaminVisitFranshiz INT, KhadamatVisitTotal INT, KhadamatVisitFranshiz INT, NirooVisitTotal INT, NirooVisitFranshiz INT,
  TaminVisitCode INT, specialty INT, komitehVisitTotal INT, komitehVisitFranshiz INT, KomitehReferVisitTotal INT,
  KomitehReferVisitFranshiz INT, NirooSoldierVisitTotal INT, NirooSoldierVisitFranshiz INT, NirooJanbazVisitTotal INT,
  NirooJanbazVisitFranshiz INT, FullTime INT, NaftVisitTotal INT, NaftVisitFranshiz INT, NaftVisitCode INT,
  SalamatVisitInsShare INT, NirooVisitInsShare INT, JanbazVisitInsShare INT, SoldierVisitInsShare INT,
  NaftRetiredVisitTotal INT, NaftRetiredVisitFranshiz INT);
INSERT INTO VisitGroup VALUES(1, 'پزشک عمومی', 303000, 90900, 303000, 90900, 303000, 0, 9, 1, 303000, 0, 303000, 0, 303000, 0, 303000, 0, 0, 303000, 0, 970001, 212100, 303000, 303000, 303000, 303000, 0);
INSERT INTO VisitGroup VALUES(2, 'پزشک متخصص', 377000, 113100, 377000, 113100, 377000, 0, 10, 2, 377000, 0, 377000, 0, 377000, 0, 377000, 0, 0, 377000, 0, 970017, 263900, 377000, 377000, 377000, 377000, 0);

-- Insurance2: insurers; Insurance: sub-insurers (boxes), ID 1050+box for the Salamat boxes.
CREATE TABLE Insurance2(ID INT CONSTRAINT Insurance2PK PRIMARY KEY, bname TEXT(50), flag BIT, ContractCodeVisit TEXT(20),
  ContractCodeService TEXT(20), ContractCodeSpecialist TEXT(20), ContractCodeSuperSpecialist TEXT(20), BankName NVARCHAR(50),
  AccountNo NVARCHAR(50));
INSERT INTO Insurance2(ID, bname, flag) VALUES(103, 'تامین اجتماعی', True);
INSERT INTO Insurance2(ID, bname, flag) VALUES(104, 'نیروهای مسلح', True);
INSERT INTO Insurance2(ID, bname, flag) VALUES(105, 'سلامت', True);
INSERT INTO Insurance2(ID, bname, flag) VALUES(109, 'کمیته امداد امام خمینی', True);
INSERT INTO Insurance2(ID, bname, flag) VALUES(201, 'صنعت نفت', False);
INSERT INTO Insurance2(ID, bname, flag) VALUES(301, 'شهرداری', True);

CREATE TABLE Insurance(ID INT CONSTRAINT InsurancePK PRIMARY KEY, bname TEXT(50), fordoctor INT, flag BIT, InsurerCode INT,
  SubInsurerName TEXT(40), PatientPercent INT, K2InsurerPercent INT, SortIndex INT, FileName NVARCHAR(50));
INSERT INTO Insurance VALUES(103, 'تامین اجتماعی', 1, True, 103, 'عادی', 30, 70, 1, '');
INSERT INTO Insurance VALUES(104, 'نیروهای مسلح', 1, True, 104, 'عادی', 30, 70, 2, '');
INSERT INTO Insurance VALUES(1042, 'نیروهای مسلح - جانبازان', 1, True, 104, 'جانبازان', 0, 100, 3, '');
INSERT INTO Insurance VALUES(1043, 'نیروهای مسلح - وظیفه', 1, True, 104, 'وظیفه', 0, 100, 4, '');
INSERT INTO Insurance VALUES(201, 'صنعت نفت - کارمندی', 1, False, 201, 'کارمندی', 0, 100, 5, '');
INSERT INTO Insurance VALUES(2012, 'صنعت نفت - بازنشسته', 1, False, 201, 'بازنشسته', 0, 100, 6, '');
INSERT INTO Insurance VALUES(1051, 'سلامت - کارمندی', 1, True, 105, 'کارمندی', 30, 70, 7, 'NOS1.TXT');
INSERT INTO Insurance VALUES(1052, 'سلامت - خویش فرما', 1, True, 105, 'خویش فرما', 30, 70, 8, 'NOS15.TXT');
INSERT INTO Insurance VALUES(1053, 'سلامت - سایر اقشار', 1, True, 105, 'سایر اقشار', 30, 70, 9, 'NOS3.TXT');
INSERT INTO Insurance VALUES(1054, 'سلامت - روستایی', 1, True, 105, 'روستایی', 30, 70, 10, 'NOS4.TXT');
INSERT INTO Insurance VALUES(1055, 'سلامت - بیماران خاص', 1, True, 105, 'بیماران خاص', 30, 70, 12, 'NOS5.TXT');
INSERT INTO Insurance VALUES(1056, 'سلامت - بستری شهری', 1, True, 105, 'بستری شهری', 30, 70, 13, 'NOS9.TXT');
INSERT INTO Insurance VALUES(1057, 'سلامت - ایرانیان', 1, True, 105, 'ایرانیان', 30, 70, 14, 'NOS10.TXT');
INSERT INTO Insurance VALUES(1058, 'سلامت - سایر اقشار نظام ارجاع1', 1, True, 105, 'سایر اقشار نظام ارجاع1', 30, 70, 11, 'NOS18.TXT');
INSERT INTO Insurance VALUES(109, 'کمیته امداد امام خمینی', 1, True, 109, 'عادی', 0, 100, 15, '');
INSERT INTO Insurance VALUES(3010, 'شهرداری - کارمندی', 1, True, 301, 'کارمندی', 0, 100, 16, '');
INSERT INTO Insurance VALUES(3011, 'شهرداری - بازنشسته', 1, True, 301, 'بازنشسته', 0, 100, 17, '');

CREATE TABLE InsuranceMethod(SubInsCode INT CONSTRAINT PK_InsuranceMethod PRIMARY KEY, InsCode INT, InsName TEXT(50),
  SubInsName TEXT(50), FullName TEXT(100));
INSERT INTO InsuranceMethod VALUES(103, 103, 'تامین اجتماعی', 'عادی', 'تامین اجتماعی');
INSERT INTO InsuranceMethod VALUES(105, 105, 'سلامت', 'عادی', 'سلامت');
INSERT INTO InsuranceMethod VALUES(104, 104, 'نیروهای مسلح', 'عادی', 'نیروهای مسلح عادی');
INSERT INTO InsuranceMethod VALUES(1042, 104, 'نیروهای مسلح', 'جانبازان', 'نیروهای مسلح جانبازان');
INSERT INTO InsuranceMethod VALUES(1043, 104, 'نیروهای مسلح', 'وظیفه', 'نیروهای مسلح وظیفه');
INSERT INTO InsuranceMethod VALUES(201, 201, 'صنعت نفت', 'کارمندی', 'صنعت نفت کارمندی');
INSERT INTO InsuranceMethod VALUES(2012, 201, 'صنعت نفت', 'بازنشسته', 'صنعت نفت بازنشسته');
INSERT INTO InsuranceMethod VALUES(3010, 301, 'شهرداری', 'کارمندی', 'شهرداری کارمندی');
INSERT INTO InsuranceMethod VALUES(3011, 301, 'شهرداری', 'بازنشسته', 'شهرداری بازنشسته');

CREATE TABLE TbInsurerGroup(SubInsurerCode INT NOT NULL, GroupCode INT NOT NULL, InsurerCode INT NOT NULL, PatientPercent INT,
  K2InsurerPercent INT, CONSTRAINT PK_TbInsurerGroup PRIMARY KEY (SubInsurerCode, GroupCode));
CREATE TABLE TbInsurerExceptions(InsCode INT NOT NULL, SubInsCode INT NOT NULL DEFAULT 0, ServiceCode VARCHAR(10) NOT NULL,
  TotalCost INT NOT NULL, PatientShare INT NULL, CONSTRAINT PK_TbInsurerExceptions PRIMARY KEY (InsCode, SubInsCode, ServiceCode));

CREATE TABLE Prescription(PID INT, ND TEXT(6), RD TEXT(6), VD NVARCHAR(8), KD TEXT(6), PT INT, CK INT, SN NVARCHAR(20), NN INT,
  GR TEXT(1), RP NVARCHAR(20), PC INT, fname NVARCHAR(40), lname NVARCHAR(40), janbaz BIT, patientCode TEXT(20),
  komitehRefer TEXT(50), komitehReferFlag BIT, paraClinicFlag BIT, Soldier BIT, nationalCode TEXT(10), fatherName TEXT(50),
  phones TEXT(255), address TEXT(255), birthDate TEXT(8), fileNumber TEXT(20), history TEXT(255), comments LONGTEXT,
  job TEXT(50), drugs TEXT(255), sickness1 BIT, sickness2 BIT, sickness3 BIT, sickness4 BIT, sickness5 BIT, sickness6 BIT,
  sickness7 BIT, sickness8 BIT, sickness9 BIT, sickness10 BIT, sickness11 BIT, IsDual BIT, cardIndex TEXT(20),
  StaffMedicalPlan INT, OldPT INT, AfterLimit BIT DEFAULT 0, ClinicCode INT, LD TEXT(8), Under7Year BIT);
CREATE TABLE PresDetail(PID INT, SID INT, MP INT, MS INT, MR INT, CalcPercent INT, MI INT);

-- Service groups and the service list (ServiceDetail2, one row per insurer and service).
CREATE TABLE Service(gid INT CONSTRAINT ServicePK PRIMARY KEY, gname TEXT(100), flag BIT, ufllag INT, groupStatus INT);
INSERT INTO Service(gid, gname, flag, groupStatus) VALUES(1, 'بینایی سنجی', True, 0);
INSERT INTO Service(gid, gname, flag, groupStatus) VALUES(7, 'چشم و ضمائم چشمی', True, 0);
INSERT INTO Service(gid, gname, flag, groupStatus) VALUES(8, 'خدمات سرپایی', True, 0);
INSERT INTO Service(gid, gname, flag, groupStatus) VALUES(11, 'قلب و عروق', True, 0);
INSERT INTO Service(gid, gname, flag, groupStatus) VALUES(14, 'ویزیت', True, 0);
INSERT INTO Service(gid, gname, flag, groupStatus) VALUES(19, 'خدمات داخلی', True, 2);
INSERT INTO Service(gid, gname, flag, ufllag, groupStatus) VALUES(24, 'خدمات کمیته امداد امام خمینی', True, 0, 2);
INSERT INTO Service(gid, gname, flag, groupStatus) VALUES(27, 'لوازم مصرفی', True, 0);
-- The old service list of the first versions (read only by the early steps).
CREATE TABLE ServiceDetail(sid INT, gid INT, sname TEXT(255), B1 TEXT(20), B2 TEXT(20), B3 TEXT(20), kj DOUBLE, kd DOUBLE,
  kb DOUBLE, f1 DOUBLE, f2 DOUBLE, f3 DOUBLE, f4 DOUBLE, gprice INT, bookcode TEXT(20), area2 TEXT(50), LatinArea2 TEXT(50));
CREATE TABLE ServiceDetail2(sid INT CONSTRAINT ServiceDetail2PK PRIMARY KEY, gid INT, scode NVARCHAR(12), insuranceType INT,
  sname NVARCHAR(255), scomment NVARCHAR(255), sprice INT, franshizP DOUBLE, franshizM INT, KD DOUBLE, KJ DOUBLE, KB DOUBLE,
  BookCode NVARCHAR(20), oldSID INT, flag BIT, isUserCode BIT, baseOnK BIT, codeType INT, star BIT, sharp BIT, plus BIT,
  prfK DOUBLE, tecK DOUBLE, ansK DOUBLE, IsSurgery BIT, JanbazTotalCost INT, prfKRVU2 DOUBLE, tecKRVU2 DOUBLE,
  nameRVU2 TEXT(255), RVU2 BIT, RVU3 BIT, OutputCode NVARCHAR(10), JanbazPatientShare INT);
-- The optometry service (scode 8009, group 1, sid 1) that Update51 keeps and Update95 prices for optometry ('C') customers;
-- Prescription_Service.UpdateOptometryService and frmOptomeryPrice read it as sid 1.
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, JanbazTotalCost, RVU2, RVU3, OutputCode)
  VALUES(1, 1, '8009', 104, 'عینک طبی', 2000000, 0, 0, True, 1, 0, 0, 0, False, 3000000, True, True, '8009');
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3, OutputCode)
  VALUES(11, 8, '1', 103, 'اندازه گیری فشارخون', 110000, 0, 0, True, 1, 0, 0, 0, False, True, '1');
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3, OutputCode)
  VALUES(2, 8, '6', 103, 'اندازه گیری قندخون با گلوکومتر', 200000, 0, 0, True, 1, 0, 0, 0, False, True, '6');
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3, OutputCode)
  VALUES(3, 11, '900945', 103, 'نوار قلب', 0, 30, 0, True, 0, 2, 1.5, 0, False, True, '900945');
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3, OutputCode)
  VALUES(4, 11, '900945', 104, 'نوار قلب', 0, 30, 0, True, 0, 2, 1.5, 0, False, True, '900945');
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3, OutputCode)
  VALUES(5, 11, '900945', 105, 'نوار قلب', 0, 30, 0, True, 0, 2, 1.5, 0, False, True, '900945');
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3, OutputCode)
  VALUES(6, 11, '900945', 109, 'نوار قلب', 0, 0, 0, True, 0, 2, 1.5, 0, False, True, '900945');
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3, OutputCode)
  VALUES(7, 19, '900017', 104, 'انفوزیون داخل وریدی آنتی دوت', 0, 30, 0, True, 1, 0.58, 0, 0, False, True, '900017');
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3, OutputCode)
  VALUES(8, 27, '00624', 105, 'هپارین 5000', 286800, 30, 0, True, 1, 0, 0, 0, False, True, '00624');

-- Tamin visits (gid 14): the visit codes that Doctor/VisitGroup.TaminVisitCode point at.
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3, OutputCode)
  VALUES(9, 14, '970001', 103, 'ویزیت پزشک عمومی', 0, 0, 0, True, 1, 0, 0, 0, False, True, '970001');
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3, OutputCode)
  VALUES(10, 14, '970017', 103, 'ویزیت پزشک متخصص', 0, 0, 0, True, 1, 0, 0, 0, False, True, '970017');
-- Salamat visits (gid 14, insurer 105) as Update4 seeds them; frmAddVisit picks one by scode.
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, scomment, sprice, franshizP, franshizM, KD, KJ, KB, BookCode, oldSID, flag, isUserCode, baseOnK, IsSurgery)
  VALUES(12, 14, '000995', 105, 'ویزیت خدمت', 'ویزیت', 0, 0, 0, 0, 0, 0, '95', 0, True, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, scomment, sprice, franshizP, franshizM, KD, KJ, KB, BookCode, oldSID, flag, isUserCode, baseOnK, IsSurgery)
  VALUES(13, 14, '000996', 105, 'ویزیت تصویربرداری', 'ویزیت', 0, 0, 0, 0, 0, 0, '96', 0, True, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, scomment, sprice, franshizP, franshizM, KD, KJ, KB, BookCode, oldSID, flag, isUserCode, baseOnK, IsSurgery)
  VALUES(14, 14, '000997', 105, 'ویزیت آزمایش', 'ویزیت', 0, 0, 0, 0, 0, 0, '97', 0, True, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, scomment, sprice, franshizP, franshizM, KD, KJ, KB, BookCode, oldSID, flag, isUserCode, baseOnK, IsSurgery)
  VALUES(15, 14, '000998', 105, 'ویزیت دارو', 'ویزیت', 0, 0, 0, 0, 0, 0, '98', 0, True, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, scomment, sprice, franshizP, franshizM, KD, KJ, KB, BookCode, oldSID, flag, isUserCode, baseOnK, IsSurgery)
  VALUES(16, 14, '000999', 105, 'ویزیت عادی', 'ویزیت', 0, 0, 0, 0, 0, 0, '99', 0, True, False, False, False);
-- Niroo (104) and Komiteh (109) visits (gid 14) as the steps leave them: Update4 seeds 90000 for 104, Update11 clones it
-- under 109, Update23 renames that clone 1010 and adds 1011 and 1020 after it, Update28 renames 1010; Update28, 39, 40, 50
-- and 52 add visits with codeType 1, which Update42 marks RVU2 and RVU3 when they were there before it.
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, scomment, sprice, franshizP, franshizM, KD, KJ, KB, BookCode, oldSID, flag, isUserCode, baseOnK, IsSurgery)
  VALUES(17, 14, '90000', 104, 'ویزیت', 'ویزیت', 0, 0, 0, 0, 0, 0, '99', 0, True, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, scomment, sprice, franshizP, franshizM, KD, KJ, KB, BookCode, oldSID, flag, isUserCode, baseOnK, IsSurgery)
  VALUES(18, 14, '1010', 109, 'ویزیت پزشک عمومی', 'ویزیت', 0, 0, 0, 0, 0, 0, '99', 0, True, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, scomment, sprice, franshizP, franshizM, KD, KJ, KB, BookCode, oldSID, flag, isUserCode, baseOnK, IsSurgery)
  VALUES(19, 14, '1011', 109, 'ویزیت ارجاع', 'ویزیت', 0, 0, 0, 0, 0, 0, '99', 0, True, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, scomment, sprice, franshizP, franshizM, KD, KJ, KB, BookCode, oldSID, flag, isUserCode, baseOnK, IsSurgery)
  VALUES(20, 14, '1020', 109, 'ویزیت پزشک متخصص', 'ویزیت', 0, 0, 0, 0, 0, 0, '99', 0, True, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(21, 14, '1012', 109, 'ویزیت + ارجاع پزشک خانواده', 0, 0, 0, True, 1, 0, 0, 0, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(22, 14, '1013', 109, 'ویزیت داروئی پزشک خانواده', 0, 0, 0, True, 1, 0, 0, 0, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(23, 14, '1014', 109, 'ویزیت آزمایشگاهی پزشک خانواده', 0, 0, 0, True, 1, 0, 0, 0, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(24, 14, '1015', 109, 'ویزیت رادیولوژی پزشک خانواده', 0, 0, 0, True, 1, 0, 0, 0, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(25, 14, '1023', 109, 'ویزیت داروئی پزشک متخصص', 0, 0, 0, True, 1, 0, 0, 0, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(26, 14, '1024', 109, 'ویزیت آزمایشگاهی پزشک متخصص', 0, 0, 0, True, 1, 0, 0, 0, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(27, 14, '1025', 109, 'ویزیت رادیولوژی پزشک متخصص', 0, 0, 0, True, 1, 0, 0, 0, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(28, 14, '1040', 109, 'ویزیت پزشک فوق تخصص', 0, 0, 0, True, 1, 0, 0, 0, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(29, 14, '90001', 104, 'ویزیت دندانپزشک', 0, 0, 0, True, 1, 0, 0, 0, False, True, True);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(30, 14, '90002', 104, 'ویزیت کارشناس بهداشت حرفه ای', 0, 0, 0, True, 1, 0, 0, 0, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(31, 14, '24', 104, 'بررسی کامل پرونده سلامت و اظهار نظر نهایی پزشک عمومی دوره دیده', 0, 0, 0, True, 1, 0, 0, 0, False, False, False);
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU2, RVU3)
  VALUES(32, 14, '1021', 109, 'ویزیت متخصص با فرم ارجاع', 0, 0, 0, True, 1, 0, 0, 0, False, False, False);
-- The Niroo mammography of the staff health plan (Update50).
INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, sprice, franshizP, franshizM, flag, codeType, prfK, tecK, ansK, IsSurgery, RVU3)
  VALUES(33, 8, '700195', 104, 'ماموگرافی دو طرفه (روی چهار فیلم مخصوص ماموگرافی)', 818400, 0, 81840, True, 1, 0, 0, 0, False, True);

-- Coefficients (KValue.LoadKValue) and the visit tariffs of the last price year (1402).
CREATE TABLE TbKValue(KType TEXT(100) CONSTRAINT ServiceGroupCodeConstraint PRIMARY KEY, KValue INT);
INSERT INTO TbKValue VALUES('ProfessionalK', 1119000);
INSERT INTO TbKValue VALUES('TechnicalK', 1074000);
INSERT INTO TbKValue VALUES('GovernmentProfessionalK', 1119000);
INSERT INTO TbKValue VALUES('GovernmentTechnicalK', 1074000);
INSERT INTO TbKValue VALUES('NirooProfessionalK', 1119000);
INSERT INTO TbKValue VALUES('NirooTechnicalK', 1074000);
INSERT INTO TbKValue VALUES('JanbazProfessionalK', 1119000);
INSERT INTO TbKValue VALUES('JanbazTechnicalK', 1074000);
INSERT INTO TbKValue VALUES('SoldierProfessionalK', 1119000);
INSERT INTO TbKValue VALUES('SoldierTechnicalK', 1074000);
INSERT INTO TbKValue VALUES('CalcYear', 6);
INSERT INTO TbKValue VALUES('EPresc', 1);

CREATE TABLE TbBaseDegree(BaseDegreeCode SHORT NOT NULL CONSTRAINT TbBaseDegreePK PRIMARY KEY, BaseDegreeComment TEXT(50) NOT NULL,
  TaminVisitCode TEXT(10) NOT NULL);
INSERT INTO TbBaseDegree VALUES(1, 'پزشک عمومی', '970001');
INSERT INTO TbBaseDegree VALUES(2, 'پزشک متخصص', '970017');
INSERT INTO TbBaseDegree VALUES(3, 'پزشک فوق تخصص', '970032');
CREATE TABLE TbDegree(DegreeCode INT NOT NULL CONSTRAINT TbDegreePK PRIMARY KEY, BaseDegreeCode SHORT NOT NULL,
  DegreeTitle TEXT(200) NOT NULL, K2 SHORT NOT NULL);
INSERT INTO TbDegree VALUES(1, 1, 'پزشک عمومی', 0);
INSERT INTO TbDegree VALUES(2, 2, 'پزشک متخصص', 0);
INSERT INTO TbDegree VALUES(3, 3, 'پزشک فوق تخصص', 0);
CREATE TABLE TbBaseVisitCost(ID INT NOT NULL CONSTRAINT TbBaseVisitCostPK PRIMARY KEY, PriceTypeCode SHORT NOT NULL,
  BaseDegreeCode SHORT NOT NULL, K2 SHORT NOT NULL, Under7Year SHORT NOT NULL, EPresc SHORT NOT NULL, TotalCost INT NOT NULL,
  InsShare INT NOT NULL, PatientShare INT NOT NULL, PriceTypeComment TEXT(50) NOT NULL, BaseDegreeComment TEXT(50) NOT NULL,
  TotalCostMilitaryPrivate INT, CalcYear INT);
INSERT INTO TbBaseVisitCost VALUES(172, 0, 1, 0, 0, 1, 303000, 212100, 90900, 'دولتی', 'پزشک عمومی', NULL, 1402);
INSERT INTO TbBaseVisitCost VALUES(173, 0, 2, 0, 0, 1, 377000, 263900, 113100, 'دولتی', 'پزشک متخصص', NULL, 1402);
INSERT INTO TbBaseVisitCost VALUES(174, 0, 3, 0, 0, 1, 452400, 316680, 135720, 'دولتی', 'پزشک فوق تخصص', NULL, 1402);
CREATE TABLE TbVisitCostException(ID INT NOT NULL CONSTRAINT TbVisitCostExceptionPK PRIMARY KEY, DegreeCode INT NOT NULL,
  SubInsCode INT NOT NULL, TotalCost INT NOT NULL, InsShare INT NOT NULL, PatientShare INT NOT NULL, Under7Year INT);
CREATE TABLE TbKValueAdv(ID INT NOT NULL CONSTRAINT TbKValueAdvPK PRIMARY KEY, PriceTypeCode SHORT NOT NULL, KTypeCode SHORT NOT NULL,
  K2 SHORT NOT NULL, TotalCost INT NOT NULL, InsShare INT NOT NULL, PatientShare INT NOT NULL, PriceTypeComment TEXT(50) NOT NULL,
  KTypeComment TEXT(50) NOT NULL, CalcYear INT);
INSERT INTO TbKValueAdv VALUES(67, 0, 1, 0, 1119000, 783300, 335700, 'دولتی', 'حرفه ای', 1402);
INSERT INTO TbKValueAdv VALUES(68, 0, 2, -1, 1074000, -1, -1, 'دولتی', 'فنی', 1402);
CREATE TABLE TbMedicalCostException(ID INT NOT NULL CONSTRAINT TbMedicalCostExceptionPK PRIMARY KEY, ServiceCode NVARCHAR(12) NOT NULL,
  SubInsCode INT NOT NULL, TotalCost INT NOT NULL, InsShare INT NOT NULL, PatientShare INT NOT NULL, K2 INT);

CREATE TABLE TbSalamatLimitation(ID COUNTER CONSTRAINT TbSalamatLimitationPK PRIMARY KEY, IsActive BIT, IsActiveLimitation BIT,
  LimitMethod INT, LimitSalamtAllBoxCost INT, LimitSalamtBox1Cost INT, LimitSalamtBox2Cost INT, LimitSalamtBox3Cost INT,
  LimitSalamtBox4Cost INT, LimitSalamtBox5Cost INT, LimitSalamtBox7Cost INT);
CREATE TABLE Location(ClinicCode COUNTER CONSTRAINT LocationPK PRIMARY KEY, ClinicName TEXT(100));

CREATE TABLE Paramaters(ParamName TEXT(255) CONSTRAINT ParamatersParamNameConstraint PRIMARY KEY, ParamValue TEXT(255),
  IsMainParam BIT);
INSERT INTO Paramaters VALUES('SalamatOutputSeparation', '1', False);
