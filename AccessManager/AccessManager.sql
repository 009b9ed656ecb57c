-- Access Manager database: the build runs this through sqlite3 to make AccessManager.xdb beside the program.
-- Integer columns are INT (read back as Int32), flags BOOLEAN (stored 0/1), dates DATETIME (ISO 8601 text).

CREATE TABLE Passwords (
	PasswordID INT NOT NULL PRIMARY KEY,
	Title VARCHAR(100),
	Type VARCHAR(50),
	Username VARCHAR(100),
	URL VARCHAR(255),
	Password TEXT,
	Passphrase TEXT,
	Document VARCHAR(255),
	ExpiryDate DATETIME,
	Shared BOOLEAN,
	Notes TEXT,
	NotesHighlight BOOLEAN,
	Owner VARCHAR(50),
	CreatedDate DATETIME,
	CreatedBy VARCHAR(50),
	ModifiedDate DATETIME,
	ModifiedBy VARCHAR(50),
	ModifiedCount INT,
	AccessedDate DATETIME,
	AccessedBy VARCHAR(50),
	AccessedCount INT
);

CREATE TABLE Authenticate (
	AuthenticateID INT NOT NULL PRIMARY KEY,
	PasswordID INT,
	Challenge VARCHAR(255),
	Response VARCHAR(255),
	NotesHighlight BOOLEAN
);

CREATE TABLE Lookup (
	LookupID INT NOT NULL PRIMARY KEY,
	TableName VARCHAR(50),
	FieldName VARCHAR(50),
	FieldValue VARCHAR(100)
);

CREATE TABLE [User] (
	UserID INT NOT NULL PRIMARY KEY,
	Username VARCHAR(50),
	Password VARCHAR(255),
	EncryptKey VARCHAR(50),
	IV VARCHAR(50)
);

CREATE TABLE [System] (
	SystemID INT NOT NULL PRIMARY KEY,
	Item VARCHAR(50),
	Data VARCHAR(255)
);

CREATE TABLE Audit (
	AuditID INT NOT NULL PRIMARY KEY,
	PasswordID INT
);

-- Names that given SQL uses. Users: the user ids (for the next UserID), then a row for each private
-- entry with its owner as LOGON. STANDARD_PASSWORDS: a row for each shared entry.
CREATE VIEW Users AS SELECT UserID, NULL AS LOGON FROM [User] UNION ALL SELECT NULL, Owner FROM Passwords WHERE Shared = 0;
CREATE VIEW STANDARD_PASSWORDS AS SELECT PasswordID, PasswordID AS ENKRYPTKEY FROM Passwords WHERE Shared = 1;

INSERT INTO [User] (UserID, Username, Password) VALUES (1, 'Administrator', '');

INSERT INTO Lookup (LookupID, TableName, FieldName, FieldValue) VALUES (1, 'Passwords', 'Type', 'General');
INSERT INTO Lookup (LookupID, TableName, FieldName, FieldValue) VALUES (2, 'Passwords', 'Type', 'Web Site');
INSERT INTO Lookup (LookupID, TableName, FieldName, FieldValue) VALUES (3, 'Passwords', 'Type', 'E-mail');
INSERT INTO Lookup (LookupID, TableName, FieldName, FieldValue) VALUES (4, 'Passwords', 'Type', 'Bank Account');
INSERT INTO Lookup (LookupID, TableName, FieldName, FieldValue) VALUES (5, 'Passwords', 'Type', 'Computer');

INSERT INTO [System] (SystemID, Item, Data) VALUES (1, 'DatabaseVersion', '2.0');
