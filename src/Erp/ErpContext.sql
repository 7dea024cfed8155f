-- Schema of the SQLite database that stands in for the ERP's database server: what ErpContext reads, no rows.
CREATE TABLE tdepartement (KodeDP TEXT PRIMARY KEY, Nama TEXT);
CREATE TABLE tjabatan (KodeJB TEXT PRIMARY KEY, Nama TEXT);
CREATE TABLE tkaryawan (NIK TEXT PRIMARY KEY, Nama TEXT, TglLahir DATETIME, KodeJB TEXT, KodeDP TEXT, KodeST TEXT);
CREATE VIEW Vw_Karyawan AS SELECT NIK, Nama, TglLahir, KodeJB, KodeDP, KodeST FROM tkaryawan;
