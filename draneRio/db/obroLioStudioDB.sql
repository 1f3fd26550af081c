-- The program's database (SQLite, through the SQL Server Compact stand-in). The build makes
-- db/obroLioStudioDB.sdf beside draneRio.exe from this file when it is absent.
CREATE TABLE tblProjectDevice (
    deviceID INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    deviceLabel NVARCHAR(50) NOT NULL,
    deviceAddress INT NOT NULL,
    productName NVARCHAR(50) NOT NULL,
    productGroup NVARCHAR(50) NOT NULL,
    productExplanation NVARCHAR(50) NOT NULL,
    isDeviceSelected BIT NOT NULL,
    desimalPointValue INT NOT NULL
);
CREATE TABLE tblAlarmConfigList (
    alarmConfigID INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    deviceLabel NVARCHAR(50) NOT NULL,
    parameterName NVARCHAR(100) NOT NULL,
    lowLimit FLOAT NOT NULL,
    upLimit FLOAT NOT NULL,
    alarmDefinition NVARCHAR(100) NOT NULL,
    parameter_Index INT NOT NULL
);
CREATE TABLE tblReceivedAlarmList (
    receivedAlarmID INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    deviceLabel NVARCHAR(50) NOT NULL,
    parameterName NVARCHAR(100) NOT NULL,
    parameterValue FLOAT NOT NULL,
    dateTime DATETIME NOT NULL
);
