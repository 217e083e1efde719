-- The store database that CommService reads and writes (OBRAZOShip.mdb), in the SQL of the
-- OLE DB stand-in's SQLite engine. GetSettings adds settings.prepaid_version and
-- collect_version, and CheckPickupStat the shipment's pickup confirmation columns.
CREATE TABLE settings (cust_version INT, address_version INT);
INSERT INTO settings (cust_version, address_version) VALUES (0, 0);

CREATE TABLE AddressBook (id INTEGER PRIMARY KEY AUTOINCREMENT, Name VARCHAR(50), Email VARCHAR(100));

CREATE TABLE prepaid (id INTEGER PRIMARY KEY AUTOINCREMENT, Name VARCHAR(50), Account VARCHAR(25),
  Description VARCHAR(100), defaultcarrier VARCHAR(50), min_weight INT);

CREATE TABLE carrier (id INTEGER PRIMARY KEY AUTOINCREMENT, Name VARCHAR(50), cube_fact DOUBLE,
  pickup BIT, email VARCHAR(100), min_weight INT);

CREATE TABLE collect (id INTEGER PRIMARY KEY AUTOINCREMENT, Name VARCHAR(50), Account VARCHAR(25),
  Description VARCHAR(100), min_weight INT, cube_fact DOUBLE, cust_id VARCHAR(25));

CREATE TABLE Inbox (id INTEGER PRIMARY KEY AUTOINCREMENT, been_read BIT, msgdate DATETIME,
  msgfrom VARCHAR(50), subject VARCHAR(100), message TEXT);

CREATE TABLE shipment (id INTEGER PRIMARY KEY AUTOINCREMENT, bol_no VARCHAR(25), Car_Bol_No VARCHAR(25),
  Ship_Date DATETIME, C_Code VARCHAR(10), C_Name VARCHAR(50), Cust_Id VARCHAR(25), Account VARCHAR(25),
  St_Name VARCHAR(50), St_Contact VARCHAR(50), St_Phone VARCHAR(25), St_Addr_1 VARCHAR(50),
  St_Addr_2 VARCHAR(50), St_Addr_3 VARCHAR(50), St_Postal VARCHAR(10), St_Country VARCHAR(25),
  St_City VARCHAR(50), St_Prov VARCHAR(25), Description VARCHAR(100), Bill_Opt VARCHAR(10),
  Bt_Name VARCHAR(50), Bt_Addr_1 VARCHAR(50), Bt_Addr_2 VARCHAR(50), Bt_Addr_3 VARCHAR(50),
  Bt_Postal VARCHAR(10), Bt_Country VARCHAR(25), Bt_City VARCHAR(50), Bt_Prov VARCHAR(25),
  Decl_Val DOUBLE, Pick_Flag BIT, Pick_Date DATETIME, Pick_Lift_Gate BIT, Pick_Heat_Cool BIT,
  Pick_Email VARCHAR(100), Dg_Flag BIT, Dg_Pkgs INT, Dg_Haz_Mat VARCHAR(50), Dg_Weight DOUBLE,
  Skids INT, Weight DOUBLE, Claims VARCHAR(100), Ra_Nums VARCHAR(100), cube_factor DOUBLE,
  Pieces INT, Min_weight INT);
CREATE INDEX shipment_bol_no ON shipment (bol_no);

CREATE TABLE commands (id INTEGER PRIMARY KEY AUTOINCREMENT, command CHAR(1), bol_no VARCHAR(25),
  claims_associate VARCHAR(50), reqdate DATETIME, early DATETIME, latest DATETIME, email VARCHAR(100),
  heated BIT, liftgate BIT, phone VARCHAR(25), notes1 VARCHAR(100), notes2 VARCHAR(100));

CREATE TABLE volume (id INTEGER PRIMARY KEY AUTOINCREMENT, bol_no VARCHAR(25), length DOUBLE,
  width DOUBLE, height DOUBLE, weight DOUBLE);

CREATE TABLE outbox (id INTEGER PRIMARY KEY AUTOINCREMENT, MsgFrom VARCHAR(50), MsgTo VARCHAR(50),
  email VARCHAR(100), subject VARCHAR(100), message TEXT, sent BIT);

CREATE TABLE customer (id INTEGER PRIMARY KEY AUTOINCREMENT, Cust_Id VARCHAR(25), St_Acctno VARCHAR(25),
  Comp_Name VARCHAR(50), Addr_1 VARCHAR(50), Addr_2 VARCHAR(50), Addr_3 VARCHAR(50),
  Post_Code VARCHAR(10), Country VARCHAR(25), City VARCHAR(50), Province VARCHAR(25),
  Bill_Opt VARCHAR(10), Srv_Lvl VARCHAR(10), Bill_Frt VARCHAR(10), Bill_Dt VARCHAR(8),
  Last_Used DATETIME, Location VARCHAR(50), Effective DATETIME);
