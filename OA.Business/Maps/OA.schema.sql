-- Tables of OA.Model's Product, ProductCate and ProductPic (SQLite); running it empties them.
DROP TABLE IF EXISTS Product;
CREATE TABLE Product (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  ProName TEXT,
  subcateId INTEGER,
  manuId INTEGER,
  ProId INTEGER,
  proCate TEXT,
  brand TEXT,
  price_Indication TEXT,
  quoted_Price TEXT,
  pro_Type TEXT,
  max_PrintSize TEXT,
  print_Speed TEXT,
  highest_Resolution TEXT,
  hc_Type TEXT,
  cartridge_Life TEXT,
  first_PageTime TEXT,
  month_Duty_Cycle TEXT,
  network_Printing TEXT,
  Two_sided_Printing TEXT,
  Input_tray_capacity TEXT,
  Memory TEXT,
  Standard_Accessories TEXT,
  After_sales_service TEXT,
  Media_size TEXT,
  Media_weights TEXT,
  Media_Type TEXT,
  Cartridge_Model TEXT,
  pro_Size TEXT,
  pro_weights TEXT,
  System_platform TEXT,
  Supply_voltage TEXT,
  parameters TEXT,
  Listing_Date TEXT,
  Packing_list TEXT,
  Warranty_Policy TEXT,
  Warranty_time TEXT,
  Warranty_remark TEXT,
  Customer_service_phone TEXT,
  tel_remark TEXT,
  Details TEXT,
  pro_Pic TEXT,
  main_param TEXT,
  detail_param TEXT,
  pro_Price NUMERIC,
  quoted_PriceBegin NUMERIC,
  quoted_PriceEnd NUMERIC
);

DROP TABLE IF EXISTS ProductCate;
CREATE TABLE ProductCate (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  proId INTEGER,
  manuId INTEGER,
  subcateId INTEGER,
  ParentId INTEGER,
  Name TEXT
);

DROP TABLE IF EXISTS ProductPic;
CREATE TABLE ProductPic (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  proId INTEGER,
  pic_Name TEXT,
  pic_Path TEXT
);
