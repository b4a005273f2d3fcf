-- Interim machine options (Options.db3 template) of the start tests.
CREATE TABLE ComputerOptions (Name TEXT NOT NULL, ValueString TEXT, ValueInt INTEGER, ValueBool BOOLEAN, ValueDateTime TEXT);
