-- The service log and its two stored procedures, for MariaDB (standing in for SQL Server).
CREATE TABLE IF NOT EXISTS ServiceLog (
    Id INT AUTO_INCREMENT PRIMARY KEY,
    RequestUri VARCHAR(2048),
    RequestMessage LONGTEXT,
    ResMessage LONGTEXT
);

DELIMITER //

CREATE OR REPLACE PROCEDURE sp_TPA_InsertServiceLog(IN RequestUri VARCHAR(2048), IN RequestMessage LONGTEXT)
BEGIN
    INSERT INTO ServiceLog (RequestUri, RequestMessage) VALUES (RequestUri, RequestMessage);
    SELECT LAST_INSERT_ID();
END//

-- Columns are qualified: a bare Id or ResMessage here is the parameter.
CREATE OR REPLACE PROCEDURE SP_UpdateLogs(IN Id INT, IN ResMessage LONGTEXT)
BEGIN
    UPDATE ServiceLog l SET l.ResMessage = ResMessage WHERE l.Id = Id;
END//

DELIMITER ;
