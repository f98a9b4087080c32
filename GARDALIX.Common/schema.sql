-- The ECTS database of the external collaboration parts: one Config table with one row, read and
-- written column by column by GARDALIX.Common.SqlManager (values bound as nchar, read back trimmed).
CREATE DATABASE ECTS;
GO
USE ECTS;
GO
CREATE TABLE Config (
    ManagementURL nchar(500) NULL,
    PwdExpiration nchar(10) NULL,
    UACWorkflowApprovers nchar(500) NULL,
    SCWorkflowApprovers nchar(500) NULL,
    UserManagementGroup nchar(255) NULL,
    SelfServicePwdResetEnabled nchar(5) NULL,
    eMailSource nchar(255) NULL,
    SMTPHost nchar(255) NULL
);
GO
INSERT INTO Config (ManagementURL, PwdExpiration, UACWorkflowApprovers, SCWorkflowApprovers, UserManagementGroup, SelfServicePwdResetEnabled, eMailSource, SMTPHost)
VALUES ('', '90', '', '', '', 'false', '', '');
GO
