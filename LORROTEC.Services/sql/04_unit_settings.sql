-- Procedures of the unit master and the permanent settings.

-- Insert, Update or Delete (tType) a unit and answer (Id, Message); without tType the units, one
-- when UnitId is given, all otherwise.
create function dbo.SP_UNIT(UnitId int default null, UnitName text default null, tType text default null)
    returns setof refcursor language plpgsql as $$
#variable_conflict use_column
declare c refcursor; id int := $1; msg text;
begin
  if ttype = 'Insert' then
    insert into dbo.UnitMaster (UnitName) values ($2) returning UnitId into id;
    msg := 'Saved';
  elsif ttype = 'Update' then
    update dbo.UnitMaster set UnitName = $2 where UnitId = $1;
    msg := 'Updated';
  elsif ttype = 'Delete' then
    delete from dbo.UnitMaster where UnitId = $1;
    msg := 'Deleted';
  else
    open c for select * from dbo.UnitMaster where $1 is null or UnitId = $1 order by UnitId;
    return next c;
    return;
  end if;
  if not found then id := null; msg := 'Not found'; end if;
  open c for select id as "Id", msg as "Message";
  return next c;
end $$;

-- The settings row named by PermanentSettingsId (the first without it); with tType Update, every
-- field of it written, answering (Id, Message).
create function dbo.SP_PERMANENTSETTINGS(
  PermanentSettingsId int default null, custcode text default null, suppcode text default null,
  ItemCode text default null, focuson text default null, DiscFocusOn text default null,
  ConnectOn text default null, QuotBfrItem text default null, AllsysIntegration text default null,
  invbilltype text default null, PurBilltype text default null, ProInvBilltype text default null,
  ItemSelection text default null, CrDaysBlock text default null, StoreEnable text default null,
  InvWL text default null, InvRetWL text default null, InvDNWL text default null,
  ProInvWL text default null, QuotWL text default null, DNWL text default null,
  POWL text default null, InvTaxType text default null, InvRetTaxType text default null,
  InvDNTaxType text default null, InvFocusStartFrom text default null,
  PurFocusStartFrom text default null, InvNoString text default null,
  DeliveryFocusStartFrom text default null, Replacement text default null,
  QuotFocusStartFrom text default null, InvPP text default null, InvRetPP text default null,
  InvDNPP text default null, ProInvPP text default null, QuotPP text default null,
  DNPP text default null, POPP text default null, POFocusStartFrom text default null,
  DeliveryEffect text default null, DNItemSlno text default null, InvItemSlno text default null,
  QuotItemSlno text default null, PRInvItemSlno text default null, ItemPrefix text default null,
  ItemPrefixvalue text default null, ItemSearchCount numeric default null,
  ExpDfltVat numeric default null, JrnlDfltVat numeric default null, Itmsrhfilt text default null,
  Fcsaftitmto text default null, ShowStdCost text default null,
  ItCodeColWidth numeric default null, ItNameColWidth numeric default null,
  ArItNameColWidth numeric default null, UnitColWidth numeric default null,
  StkColWidth numeric default null, RateColWidth numeric default null,
  CostColWidth numeric default null, ModelColWidth numeric default null,
  LocColWidth numeric default null, TrnsSrchCnt numeric default null,
  DfltCshCode text default null, DfltCshName text default null, DfltBnkCode text default null,
  DfltBnkName text default null, Apptype text default null, UnitSelection text default null,
  UIType text default null, CustNameBlank text default null, ZatcaPhases int default null,
  ItmDtlsPopUp text default null, ItmSrchStrtFrm text default null, tType text default null)
    returns setof refcursor language plpgsql as $$
#variable_conflict use_column
declare c refcursor; id int := $1; msg text := 'Updated';
begin
  if ttype = 'Update' then
    update dbo.PermanentSettings set (
      custcode, suppcode, ItemCode, focuson, DiscFocusOn, ConnectOn, QuotBfrItem,
      AllsysIntegration, invbilltype, PurBilltype, ProInvBilltype, ItemSelection, CrDaysBlock,
      StoreEnable, InvWL, InvRetWL, InvDNWL, ProInvWL, QuotWL, DNWL, POWL, InvTaxType,
      InvRetTaxType, InvDNTaxType, InvFocusStartFrom, PurFocusStartFrom, InvNoString,
      DeliveryFocusStartFrom, Replacement, QuotFocusStartFrom, InvPP, InvRetPP, InvDNPP, ProInvPP,
      QuotPP, DNPP, POPP, POFocusStartFrom, DeliveryEffect, DNItemSlno, InvItemSlno, QuotItemSlno,
      PRInvItemSlno, ItemPrefix, ItemPrefixvalue, ItemSearchCount, ExpDfltVat, JrnlDfltVat,
      Itmsrhfilt, Fcsaftitmto, ShowStdCost, ItCodeColWidth, ItNameColWidth, ArItNameColWidth,
      UnitColWidth, StkColWidth, RateColWidth, CostColWidth, ModelColWidth, LocColWidth,
      TrnsSrchCnt, DfltCshCode, DfltCshName, DfltBnkCode, DfltBnkName, Apptype, UnitSelection,
      UIType, CustNameBlank, ZatcaPhases, ItmDtlsPopUp, ItmSrchStrtFrm) = (
      $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21,
      $22, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, $33, $34, $35, $36, $37, $38, $39,
      $40, $41, $42, $43, $44, $45, $46, $47, $48, $49, $50, $51, $52, $53, $54, $55, $56, $57,
      $58, $59, $60, $61, $62, $63, $64, $65, $66, $67, $68, $69, $70, $71, $72, $73)
      where PermanentSettingsId = $1;
    if not found then id := null; msg := 'Not found'; end if;
    open c for select id as "Id", msg as "Message";
  else
    open c for select * from dbo.PermanentSettings where $1 is null or PermanentSettingsId = $1
      order by PermanentSettingsId limit 1;
  end if;
  return next c;
end $$;
