-- Stand-in: the database of an installed previous version, in the old schema that the upgrade
-- migrates (the tables and columns it reads or changes without creating them), with a few rows
-- that make the migrations visible. Used by previous-install.sh.
CREATE TABLE ScanItems(SI_ID INTEGER PRIMARY KEY, SI_TestOrder INT, SI_Name NVARCHAR(100), SI_Value NVARCHAR(100), SI_ReportingSectionId INT, SI_Gender INT, InfoceuticalId INT, IncludeInMainReport INT, SortOrder INT, ScanGroup INT);
CREATE TABLE ScanItemsTranslations(SI_ID INT, LanguageId INT, SI_Name NVARCHAR(100), UNIQUE(SI_ID, LanguageId));
CREATE TABLE Infoceuticals(infoceuticalId INTEGER PRIMARY KEY, infoceuticalName NVARCHAR(100), useWithCaution INT);
CREATE TABLE ReportSections(RS_Id INTEGER PRIMARY KEY, RS_name NVARCHAR(100));
CREATE TABLE HelpFileNames(Id INTEGER PRIMARY KEY, SortOrder INT, Filename NVARCHAR(100));
CREATE TABLE HelpFiles(Id INTEGER PRIMARY KEY, HelpFileId INT, LanguageId INT, HelpFileName NVARCHAR(100));
CREATE TABLE Languages(Id INTEGER PRIMARY KEY, LanguageName NVARCHAR(50), LanguageCode NVARCHAR(10));
CREATE TABLE ScanResults(SR_ID INTEGER PRIMARY KEY, SR_ScanItemId INT, SR_Level INT);
CREATE TABLE SystemInfo(licenseNumber NVARCHAR(50), serialNumber NVARCHAR(50), expiryDate DATETIME);
CREATE TABLE Modules(Module1ExpDate DATETIME, Module2ExpDate DATETIME, Module3ExpDate DATETIME);
CREATE TABLE InfoceuticalsIssued(Id INTEGER PRIMARY KEY, ScanId INT);
CREATE TABLE InfoceuticalDropsIssued(Id INTEGER PRIMARY KEY, ScanId INT);
CREATE TABLE Clients(CS_ID INTEGER PRIMARY KEY);
CREATE TABLE Scans(SC_ID INTEGER PRIMARY KEY);

INSERT INTO SystemInfo VALUES ('PV-100234', 'SN-7731-0042', '2027-06-30 00:00:00');
INSERT INTO Modules VALUES ('2027-06-30 00:00:00', '2026-01-31 00:00:00', '2028-03-15 00:00:00');
INSERT INTO Languages VALUES (1, 'English', 'en-GB'), (2, 'German', 'de');
INSERT INTO ReportSections VALUES (1, 'Body'), (8, 'Environment'), (9, 'Musculoskeletal');
INSERT INTO Infoceuticals VALUES (93, 'Hologram', 0), (171, 'Smooth', 0);
INSERT INTO ScanItems VALUES
  (4, 4, 'Blood Online 2', 'old', 1, 0, 0, 1, 4, 1),
  (10, 10, 'Liver', 'old', 1, 0, 0, 1, 10, 1),
  (91, 91, 'Electro', 'old', 8, 0, 0, 1, 91, 2),
  (171, 171, 'Tumour', 'old', 12, 0, 171, 1, 171, 12),
  (175, 175, 'Love', 'old', 12, 0, 0, 1, 175, 12),
  (177, 177, 'Inflammation', 'old', 12, 0, 0, 1, 177, 12),
  (663, 663, 'Peace', 'old', 14, 0, 0, 0, 663, 10);
INSERT INTO ScanItemsTranslations VALUES (4, 1, 'Blood Online 2'), (10, 1, 'Liver'), (91, 1, 'Electro'),
  (171, 1, 'Tumour'), (175, 1, 'Love'), (177, 1, 'Inflammation'), (663, 1, 'Peace');
INSERT INTO ScanResults VALUES
  (1, 663, 1), (2, 663, 2), (3, 663, 3), (4, 663, 4), (5, 663, 9),
  (6, 10, 1), (7, 10, 2), (8, 10, 3), (9, 10, 4), (10, 10, 0),
  (11, 4, 2);
INSERT INTO HelpFileNames VALUES (1, 1, 'Liver.txt'), (97, 1, 'Old97.txt'), (98, 1, 'Old98.txt'), (106, 1, 'Old106.txt');
INSERT INTO HelpFiles VALUES (1, 1, 1, 'Liver'), (97, 97, 1, 'Old 97'), (98, 98, 1, 'Old 98'), (106, 106, 1, 'Old 106');
INSERT INTO Clients VALUES (1);
INSERT INTO Scans VALUES (1);
INSERT INTO InfoceuticalsIssued VALUES (1, 1);
INSERT INTO InfoceuticalDropsIssued VALUES (1, 1);
