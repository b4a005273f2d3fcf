-- Schema of the machine options (template emptyoptions.db3, copied to <program>/Options.db3):
-- the options of AdministratorOptions kept per computer (CloudUpdateCH, UseFilialName).
CREATE TABLE ComputerOptions (
    Name VARCHAR(100) NOT NULL,
    ValueString TEXT,
    ValueInt INTEGER,
    ValueBool BOOLEAN,
    ValueDateTime DATETIME
);
