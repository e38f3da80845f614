-- Schema of DB\SubSystem.db, the master data the download fills: one table per download record
-- class, named by its SugarTable attribute, a column per property, the Id as primary key (the
-- version rows all carry Id 0, so theirs is a plain column). The client creates the file from this
-- script when it is missing.
CREATE TABLE IF NOT EXISTS "bagrule" (
  "Id" TEXT PRIMARY KEY,
  "BuildDetailId" TEXT,
  "BuildPageName" TEXT,
  "DestBuildId" TEXT,
  "DestOrgCode" TEXT,
  "ExeBuildId" TEXT,
  "ExeOrgCode" TEXT,
  "PackageOrgCode" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER,
  "PackageType" TEXT
);
CREATE TABLE IF NOT EXISTS "bigmaterial" (
  "Id" TEXT PRIMARY KEY,
  "MaterialCode" TEXT,
  "StartNo" TEXT,
  "EndNo" TEXT,
  "CompressQty" INT,
  "ActivateType" TEXT,
  "WaybillLength" INT,
  "TransferStatus" TEXT,
  "CreateTime" DATETIME,
  "ModifiedTime" DATETIME,
  "RptDate" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "bigproblem" (
  "Id" TEXT PRIMARY KEY,
  "BigCode" TEXT,
  "BigName" TEXT,
  "ShowOrder" INT,
  "VersionNo" INTEGER,
  "Status" TEXT,
  "Flag" TEXT
);
CREATE TABLE IF NOT EXISTS "camera" (
  "Id" TEXT PRIMARY KEY,
  "OrgCode" TEXT,
  "OrgName" TEXT,
  "DeviceType" TEXT,
  "DeviceName" TEXT,
  "DeviceNo" TEXT,
  "SupplierName" TEXT,
  "VersionNo" INTEGER,
  "Status" TEXT
);
CREATE TABLE IF NOT EXISTS "chargeeffective" (
  "Id" TEXT PRIMARY KEY,
  "EffectiveCode" TEXT,
  "EffectiveName" TEXT,
  "Classification" TEXT,
  "ClassificationName" TEXT,
  "CenterYorN" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "customer" (
  "Id" TEXT PRIMARY KEY,
  "Code" TEXT,
  "Name" TEXT,
  "Used" TEXT,
  "Type" TEXT,
  "Status" TEXT,
  "BelongOrg" TEXT,
  "OperateOrgCode" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "dataversion" (
  "Id" INT,
  "BasicDataType" TEXT,
  "BasicDataTypeName" TEXT,
  "BelongModule" TEXT,
  "Version" INTEGER,
  "Totle" INT,
  "DownloadTime" TEXT,
  "StationCode" TEXT
);
CREATE TABLE IF NOT EXISTS "datadict" (
  "Id" TEXT PRIMARY KEY,
  "Type" TEXT,
  "DisplayOrder" INT,
  "Value" TEXT,
  "ScanCode" TEXT,
  "Remark" TEXT,
  "Locale" TEXT,
  "StartDate" INTEGER,
  "EndDate" INTEGER,
  "ExtendAtt1" TEXT,
  "CanModifyCode" TEXT,
  "Code" TEXT,
  "Name" TEXT,
  "Description" TEXT,
  "VersionNo" INTEGER,
  "Status" TEXT
);
CREATE TABLE IF NOT EXISTS "employee" (
  "Id" TEXT PRIMARY KEY,
  "Name" TEXT,
  "Code" TEXT,
  "Status" TEXT,
  "Used" TEXT,
  "VersionNo" INTEGER,
  "BelongOrg" TEXT,
  "InService" TEXT
);
CREATE TABLE IF NOT EXISTS "EncryptRuleInfo" (
  "Id" TEXT PRIMARY KEY,
  "EncryptName" TEXT,
  "Length" INT,
  "EncryptKey" TEXT,
  "Type" TEXT,
  "Status" TEXT,
  "SysCode" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "FirstYardTakingInfo" (
  "Id" TEXT PRIMARY KEY,
  "CreateCode" TEXT,
  "CreateName" TEXT,
  "CreateOrgCode" TEXT,
  "CreateTime" TEXT,
  "FirstCode" TEXT,
  "FirstName" TEXT,
  "Floors" TEXT,
  "PackageName" TEXT,
  "UnpackOrgCode" TEXT,
  "UnpackOrgName" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "linefrequency" (
  "Id" TEXT PRIMARY KEY,
  "LineFrequencyName" TEXT,
  "LineFrequencyNo" TEXT,
  "Shift" TEXT,
  "TransType" TEXT,
  "StartTime" TEXT,
  "EndTime" TEXT,
  "DaySpan" INT,
  "StartDate" DATETIME,
  "EndDate" DATETIME,
  "Status" TEXT,
  "VersionNo" INTEGER,
  "LineId" TEXT,
  "LineNo" TEXT
);
CREATE TABLE IF NOT EXISTS "line" (
  "Id" TEXT PRIMARY KEY,
  "OrgCode" TEXT,
  "StartOrgCode" TEXT,
  "StartOrgName" TEXT,
  "OrgType" TEXT,
  "LineNo" TEXT,
  "LineName" TEXT,
  "LineProperty" TEXT,
  "LineStatus" INT,
  "Province" TEXT,
  "FictitionusLineId" TEXT,
  "EndOrgCode" TEXT,
  "EndOrgName" TEXT,
  "EndOrgType" TEXT,
  "TransType" TEXT,
  "VersionNo" INTEGER,
  "Status" TEXT
);
CREATE TABLE IF NOT EXISTS "linesection" (
  "Id" TEXT PRIMARY KEY,
  "StartOrgCode" TEXT,
  "StartOrgName" TEXT,
  "StartOrgType" TEXT,
  "EndOrgCode" TEXT,
  "EndOrgName" TEXT,
  "EndOrgType" TEXT,
  "LineSectionCode" TEXT,
  "LineSectionName" TEXT,
  "LineSectionOrder" INT,
  "Status" TEXT,
  "VersionNo" INTEGER,
  "LineId" TEXT,
  "LineNo" TEXT,
  "LineStatus" INT
);
CREATE TABLE IF NOT EXISTS "monitorcamera" (
  "Id" TEXT PRIMARY KEY,
  "Ip" TEXT,
  "Port" TEXT,
  "UserName" TEXT,
  "Password" TEXT,
  "X" TEXT,
  "Y" TEXT,
  "OrgCode" TEXT,
  "VersionNo" INTEGER,
  "Status" TEXT,
  "CameraCode" TEXT,
  "TunnelOrder" TEXT,
  "CameraOrgName" TEXT,
  "CameraType" TEXT,
  "IsDel" TEXT
);
CREATE TABLE IF NOT EXISTS "OrgBuildGreenPackageInfo" (
  "Id" TEXT PRIMARY KEY,
  "DesOrgCode" TEXT,
  "DesOrgName" TEXT,
  "CreateTime" TEXT,
  "VersionNo" INTEGER,
  "IsDel" TEXT
);
CREATE TABLE IF NOT EXISTS "orgbusinessrule" (
  "Id" TEXT PRIMARY KEY,
  "Code" TEXT,
  "FeedBackType" TEXT,
  "Keys" TEXT,
  "Name" TEXT,
  "Status" TEXT,
  "Type" TEXT,
  "Value" TEXT,
  "VersionNo" TEXT
);
CREATE TABLE IF NOT EXISTS "orgweight" (
  "Id" TEXT PRIMARY KEY,
  "OrgCode" TEXT,
  "OrgName" TEXT,
  "InputMaxWeight" REAL,
  "PackageWeight" REAL,
  "CreateTime" INTEGER,
  "CreateUserCode" TEXT,
  "CreateUserName" TEXT,
  "ModeifyTime" INTEGER,
  "ModeifyUserCode" TEXT,
  "ModeifyUserName" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "recordport" (
  "Id" TEXT PRIMARY KEY,
  "DesProvincesCode" TEXT,
  "DesOrgCode" TEXT,
  "DesOrgName" TEXT,
  "LayNumber" TEXT,
  "DesOrgTypeCode" TEXT,
  "OrgCode" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER,
  "CountryCode" TEXT,
  "RegionalName" TEXT
);
CREATE TABLE IF NOT EXISTS "scanrole" (
  "Id" TEXT PRIMARY KEY,
  "Prefix" TEXT,
  "Postfix" TEXT,
  "Remark" TEXT,
  "ScanLength" INTEGER,
  "Used" TEXT,
  "CharType" INTEGER,
  "MatCode" TEXT,
  "Code" TEXT,
  "Name" TEXT,
  "EnglishName" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "smallproblem" (
  "Id" TEXT PRIMARY KEY,
  "SmallCode" TEXT,
  "BigCode" TEXT,
  "SmallTemplet" TEXT,
  "SmallIsusing" TEXT,
  "ShowOrder" INT,
  "VersionNo" INTEGER,
  "Status" TEXT,
  "Flag" TEXT
);
CREATE TABLE IF NOT EXISTS "SortDeskConfig" (
  "Id" TEXT PRIMARY KEY,
  "OrgCode" TEXT,
  "OrgName" TEXT,
  "VersionNo" INTEGER,
  "Status" TEXT,
  "ConfigParameter" TEXT,
  "ConfigType" TEXT,
  "Creater" TEXT,
  "IsUsed" TEXT,
  "OperCode" TEXT,
  "OperName" TEXT
);
CREATE TABLE IF NOT EXISTS "specialbill" (
  "Id" TEXT PRIMARY KEY,
  "Prefix" TEXT,
  "WaybillLength" INT,
  "Status" TEXT,
  "Extend1" INT,
  "Extend2" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "station" (
  "Id" TEXT PRIMARY KEY,
  "Code" TEXT,
  "Name" TEXT,
  "ShortName" TEXT,
  "IsStopSend" TEXT,
  "DistrictId" TEXT,
  "ChangWaybillNo" TEXT,
  "RegularChain" TEXT,
  "ParentOrgId" TEXT,
  "Level" INT,
  "Type" TEXT,
  "WholeOrgId" TEXT,
  "DistinctId" TEXT,
  "Used" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "stationorgadd" (
  "Id" TEXT PRIMARY KEY,
  "OrgId" TEXT,
  "CanAgencyFund" TEXT,
  "AgencyFundUpper" REAL,
  "CanPostPay" TEXT,
  "PostPayUpper" REAL,
  "SettlementOrgId" TEXT,
  "DistinctId" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "StationParameter" (
  "Id" TEXT PRIMARY KEY,
  "AuditResult" TEXT,
  "DeviceNo" TEXT,
  "ModifyTime" TEXT,
  "SupplierStationCode" TEXT,
  "SupplierStationName" TEXT,
  "SupplierStatus" TEXT,
  "SupplierType" TEXT
);
CREATE TABLE IF NOT EXISTS "thirdscanrole" (
  "Id" TEXT PRIMARY KEY,
  "ThirdRuleName" TEXT,
  "FirstRuleId" TEXT,
  "SecondRuleId" TEXT,
  "EncryptId" TEXT,
  "Status" TEXT,
  "Used" TEXT,
  "SysCode" TEXT,
  "Prefix" TEXT,
  "Postfix" TEXT,
  "SeparativeSign" TEXT,
  "ParagraphNum" INT,
  "ScanLength" INT,
  "RegularExpression" TEXT,
  "CharType" INT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "websiterelationbinding" (
  "Id" TEXT PRIMARY KEY,
  "Code" TEXT,
  "Name" TEXT,
  "ReWholeOrgCode" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER
);
CREATE TABLE IF NOT EXISTS "weight" (
  "Id" TEXT PRIMARY KEY,
  "OrgCode" TEXT,
  "OrgName" TEXT,
  "DeliveryWeightMax" TEXT,
  "DeliveryWeightMin" TEXT,
  "ModifyUserCode" TEXT,
  "ModifyUserName" TEXT,
  "Status" TEXT,
  "VersionNo" INTEGER
);
