-- The default settings row, and a small sample of the master rows that other parts of the ERP write.
insert into dbo.PermanentSettings (PermanentSettingsId) values (default);

insert into dbo.UnitMaster (UnitName) values ('PCS'), ('BOX'), ('ROLL');

insert into dbo.Accounts (Code, Account, Flag) values
  ('CASH', 'Cash in hand', null), ('CAPITAL', 'Owner capital', null),
  ('C001', 'Al Noor Trading', 'Cus'), ('C002', 'Gulf Supplies', 'Cus');

insert into dbo.Customer (Code, Name, Address1, Mobile, Vatno, CrLimit, Crdays, IsActive) values
  ('C001', 'Al Noor Trading', 'King Fahd Road, Riyadh', '0500000001', '300000000000003', 50000, 30, true),
  ('C002', 'Gulf Supplies', 'Corniche Road, Dammam', '0500000002', '300000000000013', 20000, 15, true);

insert into dbo.Item (ItemCode, ItemName, PartNo, ItemSize, Model, Unit, Punit, Rate, StandardCost, Stock) values
  ('I001', 'Bolt M8', 'BM8', 'A-01', 'STD', 'PCS', null, 2.50, 1.80, 500),
  ('I002', 'Cable 2.5mm', 'CB25', 'B-04', null, 'ROLL', null, 80.00, 62.00, 40);

insert into dbo.ItemSalesPriceDetails (ItemCode, UnitId, Qty, Rate) values
  ('I001', 'PCS', 1, 2.50), ('I001', 'BOX', 12, 28.00), ('I002', 'ROLL', 1, 80.00);

insert into dbo.DeliveryNote (DNNo, EntryDate, CustomerId, CustomerCode, CustomerName, NetAmount, BranchId)
  select 'DN-1001', '2026-11-02', AccountsId, Code, Account, 280.60, 1 from dbo.Accounts where Code = 'C001';

insert into dbo.DeliveryNoteItem (FK_DeliveryNoteId, FK_ItemId, ItemName, Qty, UnitId, UnitName, Rate, Gross,
    DiscPer, DiscAmount, Taxable, VatPer, VatAmt, LineTotal)
  select 1, i.ItemId, i.ItemName, l.Qty, u.UnitId, u.UnitName, l.Rate, l.Qty * l.Rate, 0, 0, l.Qty * l.Rate, 15,
      l.Qty * l.Rate * 0.15, l.Qty * l.Rate * 1.15
    from (values ('I001', 3, 'BOX', 28.00), ('I002', 2, 'ROLL', 80.00)) l (ItemCode, Qty, Unit, Rate)
    join dbo.Item i on i.ItemCode = l.ItemCode join dbo.UnitMaster u on u.UnitName = l.Unit;
