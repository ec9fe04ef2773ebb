-- The tables the repositories read and write, on PostgreSQL, in schema dbo (first on the search
-- path). A table whose row type carries a table-valued parameter keeps its C# class's property order.
create schema dbo;
do $$
begin
  execute format('alter database %I set search_path = dbo, public', current_database());
  execute format('alter database %I set datestyle = ''ISO, MDY''', current_database());
end $$;
set search_path = dbo, public;

-- The T-SQL built-ins that the repositories' SQL calls.
create function dbo.isnull(value anycompatible, replacement anycompatible) returns anycompatible
  language sql immutable as 'select coalesce(value, replacement)';
create function dbo.format(value timestamp, pattern text) returns text language sql immutable as
  $$select to_char(value, replace(replace(replace(pattern, 'yyyy', 'YYYY'), 'MMM', 'Mon'), 'dd', 'DD'))$$;

create table dbo.UnitMaster (UnitId serial primary key, UnitName text not null);

create table dbo.Accounts (AccountsId serial primary key, Code text not null unique, Account text, Flag text);

create table dbo.Customer (
  CustomerId serial primary key, Code text not null unique, Name text, NameAR text, Address1 text,
  Telephone text, Mobile text, Vatno text, CrLimit numeric(18,2), Crdays int, IsActive boolean);

create table dbo.Item (
  ItemId serial primary key, ItemCode text not null unique, ItemName text, PartNo text, ItemSize text,
  Model text, Unit text, Punit text, Rate numeric(18,2), StandardCost numeric(18,2), Stock numeric(18,3));

-- Price and units per item unit (UnitId holds the unit's name, as Item.Unit does).
create table dbo.ItemSalesPriceDetails (
  Id serial primary key, ItemCode text references dbo.Item (ItemCode), UnitId text, Qty numeric(18,3),
  Rate numeric(18,2));

create table dbo.DeliveryNote (
  DeliveryNoteId serial primary key, DNNo text not null, EntryDate timestamp, CustomerId int,
  CustomerCode text, CustomerName text, NetAmount numeric(18,2), BranchId int);

create table dbo.DeliveryNoteItem (
  Id serial primary key, FK_DeliveryNoteId int references dbo.DeliveryNote, FK_ItemId int references dbo.Item,
  ItemName text, Qty numeric(18,3), UnitId int, UnitName text, Rate numeric(18,2), Gross numeric(18,2),
  DiscPer numeric(18,2), DiscAmount numeric(18,2), Taxable numeric(18,2), VatPer numeric(18,2),
  VatAmt numeric(18,2), LineTotal numeric(18,2));

create table dbo.AccountOpeningEntry (
  AccountOpeningEntryId serial primary key, FK_BranchId int, BranchCode text, FK_FinancialyearId int,
  FK_UserId int, InvoiceDate timestamp, InvoiceNo int, EntryDate timestamp, DebitTotal numeric(18,2),
  CreditTotal numeric(18,2), Remarks text);

create table dbo.AccountOpeningEntryDetails (
  Id serial primary key, FK_AccountOpeningEntryId int references dbo.AccountOpeningEntry, FK_AccountId int,
  AccountCode text, Debit numeric(18,2), Credit numeric(18,2));

-- A ledger posting as the repositories send it, and as stored with the id of its voucher.
create type dbo.TblAccountingType as (
  EntryDate timestamp, VoucherNo text, AcCode text, Amount numeric(18,2), Narration text, SalesMan text,
  Type text, billtype text);
create table dbo.TblAccounting (
  EntryDate timestamp, VoucherNo text, AcCode text, Amount numeric(18,2), Narration text, SalesMan text,
  Type text, billtype text, VoucherId int);

create table dbo.DeliveryNoteReturn (
  DeliveryNoteReturnId serial primary key, DNRetNo int, DNRetDate timestamp, EntryDate timestamp,
  FK_DeliveryNoteId int, CustomerId int, FK_UserId int, GrossAmount numeric(18,2), Discount numeric(18,2),
  NetAmount numeric(18,2), FK_FinancialYearId int, StoreId int, BranchId int, FK_SalesmanId int,
  Attention text, Remarks text, IsDeleted boolean, GrandTotal numeric(18,2), AddDiscPer numeric(18,2),
  AddDiscAmount numeric(18,2));

create table dbo.DeliveryNoteReturnItem (
  Id serial primary key, FK_DeliveryNoteReturnId int references dbo.DeliveryNoteReturn, FK_ItemId int,
  ItemName text, Qty numeric(18,3), UnitId int, UnitName text, Rate numeric(18,2), Gross numeric(18,2),
  DiscPer numeric(18,2), DiscAmount numeric(18,2), Taxable numeric(18,2), VatPer numeric(18,2),
  VatAmt numeric(18,2), LineTotal numeric(18,2));

create table dbo.StockTranLog (
  STranId serial primary key, ItemId int, itemcode text, VchrId int, VchrNo int, VchrDate timestamp,
  VchrType text, VchrFormType text, AccountId int, AcCode text, InQuantity numeric, OutQuantity numeric,
  UnitId int, Unit text, Narration text, UserId int, UserName text, TranDate timestamp, BranchId int,
  BranchCode text, InRate numeric, OutRate numeric, ActualUnit text, ActualUnitQty numeric,
  ActualRate numeric);

create table dbo.PermanentSettings (
  PermanentSettingsId serial primary key, custcode text, suppcode text, ItemCode text,
  focuson text, DiscFocusOn text, ConnectOn text, QuotBfrItem text, AllsysIntegration text,
  invbilltype text, PurBilltype text, ProInvBilltype text, ItemSelection text, CrDaysBlock text,
  StoreEnable text, InvWL text, InvRetWL text, InvDNWL text, ProInvWL text, QuotWL text, DNWL text,
  POWL text, InvTaxType text, InvRetTaxType text, InvDNTaxType text, InvFocusStartFrom text,
  PurFocusStartFrom text, InvNoString text, DeliveryFocusStartFrom text, Replacement text,
  QuotFocusStartFrom text, InvPP text, InvRetPP text, InvDNPP text, ProInvPP text, QuotPP text,
  DNPP text, POPP text, POFocusStartFrom text, DeliveryEffect text, DNItemSlno text,
  InvItemSlno text, QuotItemSlno text, PRInvItemSlno text, ItemPrefix text, ItemPrefixvalue text,
  ItemSearchCount numeric(18,2), ExpDfltVat numeric(18,2), JrnlDfltVat numeric(18,2),
  Itmsrhfilt text, Fcsaftitmto text, ShowStdCost text, ItCodeColWidth numeric(18,2),
  ItNameColWidth numeric(18,2), ArItNameColWidth numeric(18,2), UnitColWidth numeric(18,2),
  StkColWidth numeric(18,2), RateColWidth numeric(18,2), CostColWidth numeric(18,2),
  ModelColWidth numeric(18,2), LocColWidth numeric(18,2), TrnsSrchCnt numeric(18,2),
  DfltCshCode text, DfltCshName text, DfltBnkCode text, DfltBnkName text, Apptype text,
  UnitSelection text, UIType text, CustNameBlank text, ZatcaPhases int, ItmDtlsPopUp text,
  ItmSrchStrtFrm text);