-- SolnoVan database schema (SQLite). Built from the tables and columns the program's code names
-- in its SQL, OleDbParameter source columns, adapter table mappings and DataRow column access.
-- Where the code reads under one name data it writes under another, the table holds the data once
-- and the other name is a view of it (with an INSTEAD OF trigger where the code writes through the
-- view) or a generated column. Each comment names the code that uses the table; the seed rows at
-- the end are the rows the code reads or updates but never inserts.

-- 008 AmuletOleDbData (SQL table Amulet, mapping "tbl_Amulet_OLE"); 002 SaveAllConfirmDialog (DataSet table "Amulet")
CREATE TABLE Amulet (
    AmuletKey INTEGER PRIMARY KEY AUTOINCREMENT,
    AmuletCode TEXT,
    AmuletCardNumber INTEGER,
    AmuletMethodType INTEGER,
    AmuletMethodStatus TEXT,
    AmuletPrice1 TEXT,
    AmuletPrice2 TEXT,
    AmuletDate INTEGER,
    AmuletOutDate INTEGER,
    AmuletOutDate1 INTEGER,
    AmuletOutDate2 INTEGER,
    AmuletOutDate3 INTEGER,
    AmuletOutDate4 TEXT,
    AmuletCntrDate INTEGER,
    AmuletCntrDate1 DATETIME,
    AmuletCntrDate2 INTEGER,
    AmuletCntrDate3 REAL,
    AmuletCntrDate4 REAL,
    AmuletCntrDate5 REAL,
    AmuletCntrDate6 TEXT,
    AmuletCntrDate7 INTEGER,
    AmuletCntrDate8 DATETIME,
    AmuletCntrDate9 INTEGER,
    AmuletCntrDate10 REAL,
    AmuletCntrDate11 REAL,
    AmuletCntrDate12 REAL,
    AmuletView REAL,
    AmuletPic TEXT,
    AmuletPic2 REAL,
    AmuletPic3 REAL,
    AmuletThumbPic TEXT,
    AmuletThumbPic2 INTEGER,
    AmuletThumbPic3 TEXT,
    -- columns read/written by 002 SaveAllConfirmDialog on its "Amulet" table
    SeqId INTEGER,
    Code TEXT,
    CategoryId INTEGER,
    MaterialId INTEGER,
    Name TEXT,
    Temple TEXT,
    DescriptionTh TEXT,
    AjarnId INTEGER,
    ProvinceId INTEGER,
    ConditionId INTEGER,
    Year TEXT,
    GenuineType INTEGER,
    BuyFrTrader TEXT,
    BuyFrDate DATETIME,
    Weight REAL,
    Cost REAL,
    SalePrice REAL,
    SalePrice2 REAL,
    Remark TEXT,
    Note TEXT,
    -- read by 001 OleAmuletManager through the view tbl_Amulet_OLE below
    amt_ImageContentTypeFlag INTEGER,
    amt_ImageContent_CompressMethod TEXT,
    amt_No_Image_File TEXT,
    amt_Amulet_Catalog_Key INTEGER,
    amt_Amulet_Ajarn_Key INTEGER,
    amt_Amulet_Material_Key INTEGER,
    amt_Amulet_TempleName TEXT,
    amt_Amulet_ModelName TEXT,
    amt_Amulet_Qty INTEGER,
    amt_Register_Date DATETIME,
    -- the record window's fields (002 AmuletForm, SolnoVan.Model.AmuletData)
    amt_Amulet_Catalog_Name TEXT,
    amt_Award_Info TEXT,
    amt_Behavior TEXT,
    amt_Plan TEXT,
    amt_Donor_Key INTEGER,
    amt_Donor_Name TEXT,
    amt_Amulet_Ajarn_Name TEXT,
    amt_Group_Key INTEGER,
    amt_Group_Name TEXT,
    amt_Location_Key INTEGER,
    amt_Location_Name TEXT,
    amt_Ring_Amount REAL,
    amt_Genuine_Type INTEGER,
    amt_Buy_Type INTEGER,
    amt_Amulet_Material_Name TEXT,
    amt_Buy_Price REAL,
    amt_Repair_Amount REAL,
    amt_Cert_Amount REAL,
    amt_Remark TEXT,
    amt_Sale_Type INTEGER,
    amt_Sale_Date DATETIME,
    amt_Customer_Key INTEGER,
    amt_Customer_Name TEXT,
    amt_Sale_Price REAL,
    amt_Sale_Fee REAL,
    amt_Sale_Tax REAL,
    amt_Sale_Other REAL,
    amt_Sale_Remark TEXT,
    amt_Estimate_Price REAL,
    amt_Other_Amount REAL,
    amt_Cost_Remark TEXT
);

-- 001 OleAmuletManager reads and deletes here what 008 AmuletOleDbData writes to Amulet
-- (its mapping takes amt_Key and amt_Code of the manager table for AmuletKey and AmuletCode).
CREATE VIEW tbl_Amulet_OLE AS
    SELECT AmuletKey AS amt_Key, AmuletCode AS amt_Code, amt_ImageContentTypeFlag,
        amt_ImageContent_CompressMethod, amt_No_Image_File, amt_Amulet_Catalog_Key,
        amt_Amulet_Ajarn_Key, amt_Amulet_Material_Key, amt_Amulet_TempleName,
        amt_Amulet_ModelName, amt_Amulet_Qty, amt_Register_Date,
        amt_Amulet_Catalog_Name, amt_Award_Info, amt_Behavior, amt_Plan, amt_Donor_Key,
        amt_Donor_Name, amt_Amulet_Ajarn_Name, amt_Group_Key, amt_Group_Name, amt_Location_Key,
        amt_Location_Name, amt_Ring_Amount, amt_Genuine_Type, amt_Buy_Type,
        amt_Amulet_Material_Name, amt_Buy_Price, amt_Repair_Amount, amt_Cert_Amount, amt_Remark,
        amt_Sale_Type, amt_Sale_Date, amt_Customer_Key, amt_Customer_Name, amt_Sale_Price,
        amt_Sale_Fee, amt_Sale_Tax, amt_Sale_Other, amt_Sale_Remark, amt_Estimate_Price,
        amt_Other_Amount, amt_Cost_Remark
    FROM Amulet;

CREATE TRIGGER tbl_Amulet_OLE_Delete INSTEAD OF DELETE ON tbl_Amulet_OLE
BEGIN
    DELETE FROM Amulet WHERE AmuletKey = OLD.amt_Key;
END;

-- 001 OleAmuletManager; saved through 008 AwardOleDbData (its SQL and key column are hidden).
-- Customer, CaptionCustomer, DiscountDate: 002 AwardDialog row columns
CREATE TABLE tbl_Award (
    amt_Amulet_Key INTEGER,
    amt_Key INTEGER,
    Customer TEXT,
    CaptionCustomer TEXT,
    DiscountDate DATETIME
);

-- 001 OleAmuletManager.DeleteRecord
CREATE TABLE tbl_Embedding_History (
    amt_Key INTEGER
);


-- 001 OleCollectionManager: the collection's view of the amulet records
CREATE VIEW tb_Amulet_Key AS
    SELECT AmuletKey, AjarnId AS AjarnKey, ProvinceId AS ProvinceKey, CategoryId AS CategoryKey,
        MaterialId AS MaterialKey, AmuletMethodStatus AS CollStatus, Code AS ColOrdCode, BuyFrTrader, AmuletPic
    FROM Amulet;

-- 002 AmuletForm's keyword lists (SolnoVan.Common.Resource.DT_KEYWORD)
CREATE TABLE Keyword (
    KTypeId INTEGER,
    KName TEXT
);

-- 001 OleCollectionManager: read with SELECT * only; one key column each
CREATE TABLE tb_Ajarn_Key (
    AjarnKey INTEGER
);

CREATE TABLE tb_Province_Key (
    ProvinceKey INTEGER
);

CREATE TABLE tb_Category_Key (
    CategoryKey INTEGER
);

CREATE TABLE tb_Material_Key (
    MaterialKey INTEGER
);

-- 008 ClassSqlAmuletData.cs AjarnOleDbData
CREATE TABLE tbAjarn (
    AjarnKey INTEGER PRIMARY KEY AUTOINCREMENT,
    AjarnFirstName TEXT,
    AjarnLastName TEXT,
    Rectitude TEXT,
    Strict INTEGER,
    OtherInfo INTEGER
);

-- 006 OleAjarnManager (SQL table ajarn, DataSet table "Ajarn") reads what AjarnOleDbData writes
-- (its mapping takes tt_id and tt_name of the Ajarn table for AjarnKey and AjarnFirstName).
CREATE VIEW ajarn AS
    SELECT AjarnKey AS tt_id, AjarnFirstName AS tt_name, 0 AS is_delete FROM tbAjarn;

-- 006 OleCountryManager; 008 CountryOleDbData (SQL in _KeyConstants)
CREATE TABLE Country (
    tt_id INTEGER PRIMARY KEY AUTOINCREMENT,
    tt_name TEXT,
    tt_note TEXT,
    is_delete INTEGER
);

-- 008 LocationOleDbData (SQL in _KeyConstants)
CREATE TABLE Location (
    tt_id INTEGER PRIMARY KEY AUTOINCREMENT,
    tt_name TEXT,
    tt_note TEXT,
    is_delete INTEGER
);

-- 008 TempleOleDbData writes name (its mapping takes the manager table's tt_name for it);
-- 006 OleTempleManager reads tt_name, the same value.
CREATE TABLE Temple (
    temple_key INTEGER PRIMARY KEY AUTOINCREMENT,
    templeName TEXT,
    name TEXT,
    tt_name TEXT GENERATED ALWAYS AS (name) VIRTUAL
);

-- 001 OleAmuletManager.UpdateTempleNameRecord adds a temple name to the same list.
CREATE VIEW tbl_Temple AS SELECT name AS tml_Temple FROM Temple;

CREATE TRIGGER tbl_Temple_Insert INSTEAD OF INSERT ON tbl_Temple
BEGIN
    INSERT INTO Temple (name) VALUES (NEW.tml_Temple);
END;

-- 006 OleProvinceManager
CREATE TABLE "จังหวัด" (
    "รหัสจังหวัด" INTEGER PRIMARY KEY AUTOINCREMENT,
    "ปีวิชาการ" INTEGER,
    "ชื่อจังหวัด ภาษาไทย" TEXT,
    "ชอบพำนัก" INTEGER
);

-- 008 TraderOleDbData (SQL table trader, mapping source "tb_ke_trader")
CREATE TABLE trader (
    trader_key INTEGER PRIMARY KEY AUTOINCREMENT,
    trad_class TEXT,
    trad_full_name TEXT,
    trad_common_name TEXT,
    owner TEXT,
    affiliation INTEGER,
    address TEXT,
    business INTEGER,
    tele1 TEXT,
    email TEXT,
    memo TEXT,
    certify_dt_td INTEGER
);

-- 008 SaleCtgAmuletOleDbData (SQL table SaleCTG, mapping "SaleCtgAmulet")
CREATE TABLE SaleCTG (
    saleCtg_key INTEGER,
    amulet_key INTEGER,
    name TEXT
);

-- 008 ConfigOleDbData (SQL table Tbl_Config, mapping "Config")
CREATE TABLE Tbl_Config (
    ConfigKey INTEGER PRIMARY KEY AUTOINCREMENT,
    "บัญชี" TEXT,
    "หน่วยงาน" TEXT,
    "รูปภาพ" TEXT,
    "รูปภาพ2" TEXT,
    "แสดงจำนวนที่รับสั่ง" INTEGER,
    "เริ่มต้น" TEXT,
    Column07 INTEGER,
    "สิ้นสุด" TEXT,
    "คณะผู้รักษาการณ์" TEXT,
    Column10 TEXT,
    Column11 REAL,
    Column12 REAL,
    Column13 REAL,
    Column14 TEXT,
    "เลขที่หนังสือ" TEXT,
    "ผู้บันทึก" TEXT,
    Column17 TEXT,
    Column18 TEXT,
    "ท่านอน" INTEGER,
    "ท่านั่ง" INTEGER,
    "เล็ม" INTEGER
);

-- 003 OleConfigManager (read by ConfigDialog, ChangePasswordDialog, AmuletConfigMenuForm)
CREATE TABLE FILL (
    Key1 INTEGER PRIMARY KEY AUTOINCREMENT,
    Client_Name TEXT,
    Program_Name TEXT,
    Password TEXT,
    pin TEXT
);

-- 003 OleConfigManager.CheckConfigData
CREATE TABLE CMAS (
    Filing_Index_No TEXT,
    Acknowledge_Date DATETIME,
    Contact_Person TEXT,
    None_cash_OA TEXT
);

CREATE TABLE ISEL (
    Filing_Index_No TEXT,
    Acknowledge_Date DATETIME,
    Contact_Person TEXT,
    None_cash_OA TEXT
);

-- 003 AmuletSyncDB (final state after Version11/12/14)
CREATE TABLE Version (
    DBVersion TEXT
);

CREATE TABLE Species (
    Title TEXT,
    FoodType TEXT,
    ScientificName TEXT,
    OtherName TEXT
);

CREATE TABLE Contact (
    Title TEXT,
    Specie TEXT,
    Token TEXT,
    Item1 TEXT,
    Item2 TEXT,
    Item3 TEXT
);

CREATE TABLE Measurement (
    Specie TEXT,
    Label TEXT,
    Value TEXT
);

-- 009 AppSession
CREATE TABLE SoftSetting (
    ConfigKey INTEGER,
    DBVersion TEXT,
    OwnerName TEXT,
    OldActivationCode TEXT,
    DefaultWrapCost REAL,
    DefaultMailCost REAL,
    DefaultBankCost REAL,
    IsAutoSequnce INTEGER,
    IsColOrdCode INTEGER,
    IsSerchOrdCode INTEGER
);

-- 010 OleManagerHelper.UpdateActivateCode; dropped by 009 AppSession.DeleteActivateCodeDB
CREATE TABLE ActivateCode (
    ActivateCode TEXT
);

-- 010 OleManagerHelper.Login
CREATE TABLE Authorization (
    Password TEXT
);

-- 010 OleManagerHelper.GetSecImageData; 002 AddImageDialog ("AmuletImage" rows)
CREATE TABLE AmuletImage (
    ImageID INTEGER PRIMARY KEY AUTOINCREMENT,
    AmuletID INTEGER,
    "כנ금綞꺂⧮濊䵠䵠蕹ſ濊ओ" INTEGER,
    FileName TEXT,
    IsFront INTEGER,
    SecondaryImageData BLOB
);

-- 010 OleMediaManager (its queries are Access stored procedures TB_Media_sp_*)
CREATE TABLE TB_Media (
    MediaKey INTEGER PRIMARY KEY AUTOINCREMENT,
    AmuletKey INTEGER,
    FileName TEXT,
    IsImageDefault INTEGER
);

-- Seed rows
-- SoftSetting: AppSession reads exactly one row and nothing inserts it; Convert.ToDecimal/ToBoolean/ToInt32
-- throw on NULL, so those columns get 0. DBVersion stays NULL (reads as "").
INSERT INTO SoftSetting (ConfigKey, DefaultWrapCost, DefaultMailCost, DefaultBankCost, IsAutoSequnce, IsColOrdCode, IsSerchOrdCode)
VALUES (1, 0, 0, 0, 0, 0, 0);

-- FILL: only UPDATEd by name (UpdatePassword, UpdateActivationCode WHERE Key1 = SoftSetting.ConfigKey);
-- ConfigDialog shows it only when it holds exactly one row.
INSERT INTO FILL (Key1) VALUES (1);

-- ActivateCode: only UPDATEd (no WHERE), never inserted.
INSERT INTO ActivateCode (ActivateCode) VALUES (NULL);

-- Version: only UPDATEd, never inserted; this schema is the state after Version14.
INSERT INTO Version (DBVersion) VALUES ('1.0.3.0');
