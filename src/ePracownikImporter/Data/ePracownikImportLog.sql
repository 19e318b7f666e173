CREATE TABLE KD.ePracownikImportLog (
    pracownik nvarchar(255),
    typ_operacji nvarchar(255),
    daty_zdarzenia nvarchar(255),
    nazwa_zdarzenia nvarchar(255),
    data_utworzenia datetime
);
