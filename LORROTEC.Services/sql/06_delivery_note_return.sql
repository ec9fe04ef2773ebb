-- Procedures of the delivery note return.

-- Insert or Update (tType) the header, its lines (type) and its stock log (type1, tied to the return
-- as its voucher), an update replacing the old lines and log, answering (Id, Message); Delete
-- removes the return named by DeliveryNoteReturnId with its lines and log.
create function dbo.SP_DELIVERYNOTERETURN(DeliveryNoteReturnId int default null, DNRetNo int default null,
    DNRetDate timestamp default null, EntryDate timestamp default null, FK_DeliveryNoteId int default null,
    CustomerId int default null, FK_UserId int default null, GrossAmount numeric default null,
    Discount numeric default null, NetAmount numeric default null, FK_FinancialYearId int default null,
    StoreId int default null, BranchId int default null, FK_SalesmanId int default null,
    Attention text default null, Remarks text default null, IsDeleted boolean default null,
    GrandTotal numeric default null, AddDiscPer numeric default null, AddDiscAmount numeric default null,
    tType text default null, UserCode text default null, "type" dbo.DeliveryNoteReturnItem[] default null,
    type1 dbo.StockTranLog[] default null) returns setof refcursor language plpgsql as $$
#variable_conflict use_column
declare
  h dbo.DeliveryNoteReturn := row($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17,
    $18, $19, $20);
  line dbo.DeliveryNoteReturnItem;
  log dbo.StockTranLog;
  c refcursor;
  msg text := case ttype when 'Insert' then 'Saved' when 'Update' then 'Updated' else 'Deleted' end;
begin
  if ttype in ('Update', 'Delete') then
    delete from dbo.StockTranLog where VchrId = $1 and VchrType = 'DeliveryNoteReturn';
    delete from dbo.DeliveryNoteReturnItem where FK_DeliveryNoteReturnId = $1;
    delete from dbo.DeliveryNoteReturn where DeliveryNoteReturnId = $1;
    if not found then h.DeliveryNoteReturnId := null; msg := 'Not found'; end if;
  elsif ttype = 'Insert' then
    h.DeliveryNoteReturnId := nextval(pg_get_serial_sequence('dbo.DeliveryNoteReturn', 'deliverynotereturnid'));
  end if;
  if ttype in ('Insert', 'Update') and h.DeliveryNoteReturnId is not null then
    insert into dbo.DeliveryNoteReturn select h.*;
    foreach line in array coalesce("type", '{}') loop
      line.Id := nextval(pg_get_serial_sequence('dbo.DeliveryNoteReturnItem', 'id'));
      line.FK_DeliveryNoteReturnId := h.DeliveryNoteReturnId;
      insert into dbo.DeliveryNoteReturnItem select line.*;
    end loop;
    foreach log in array coalesce(type1, '{}') loop
      log.STranId := nextval(pg_get_serial_sequence('dbo.StockTranLog', 'stranid'));
      log.VchrId := h.DeliveryNoteReturnId;
      log.VchrNo := h.DNRetNo;
      log.VchrType := 'DeliveryNoteReturn';
      insert into dbo.StockTranLog select log.*;
    end loop;
  end if;
  open c for select h.DeliveryNoteReturnId as "Id", msg as "Message";
  return next c;
end $$;

create function dbo.SP_GETDELIVERYNOTERETURN(DeliveryNoteReturnId int default null) returns setof refcursor
    language plpgsql as $$
#variable_conflict use_column
declare c refcursor;
begin
  open c for select * from dbo.DeliveryNoteReturn where DeliveryNoteReturnId = $1;
  return next c;
end $$;

-- Lines as Transaction rows, with the unit's factor to base units from the item's unit prices.
create function dbo.SP_GETDELIVERYNOTERETURNITEM(deliveryNoteReturnId int) returns setof refcursor
    language plpgsql as $$
declare c refcursor;
begin
  open c for
    select l.Id, l.FK_DeliveryNoteReturnId as TransactionHdrId, l.FK_ItemId, l.ItemName, i.ItemCode, l.Qty,
        l.UnitId, l.UnitName, coalesce(p.Qty, 1) as QtyPerUnit, l.Rate, l.Gross, l.DiscPer, l.DiscAmount,
        l.Taxable, l.VatPer, l.VatAmt, l.LineTotal
      from dbo.DeliveryNoteReturnItem l left join dbo.Item i on i.ItemId = l.FK_ItemId
        left join dbo.ItemSalesPriceDetails p on p.ItemCode = i.ItemCode and p.UnitId = l.UnitName
      where l.FK_DeliveryNoteReturnId = $1 order by l.Id;
  return next c;
end $$;

create function dbo.spGetDNitemsAsTransactions(deliveryNoteId int default null, dnNo text default null)
    returns setof refcursor language plpgsql as $$
declare c refcursor;
begin
  open c for
    select l.Id, l.FK_DeliveryNoteId as TransactionHdrId, l.FK_ItemId, l.ItemName, i.ItemCode, l.Qty,
        l.UnitId, l.UnitName, coalesce(p.Qty, 1) as QtyPerUnit, l.Rate, l.Gross, l.DiscPer, l.DiscAmount,
        l.Taxable, l.VatPer, l.VatAmt, l.LineTotal
      from dbo.DeliveryNoteItem l join dbo.DeliveryNote dn on dn.DeliveryNoteId = l.FK_DeliveryNoteId
        left join dbo.Item i on i.ItemId = l.FK_ItemId
        left join dbo.ItemSalesPriceDetails p on p.ItemCode = i.ItemCode and p.UnitId = l.UnitName
      where dn.DeliveryNoteId = $1 or dn.DNNo = $2 order by l.Id;
  return next c;
end $$;

-- The customer whose account is accountsId.
create function dbo.SP_GETCUSTOMERWITHACCOUNTSID(accountsId int) returns setof refcursor language plpgsql as $$
declare c refcursor;
begin
  open c for select cu.* from dbo.Customer cu join dbo.Accounts a on a.Code = cu.Code where a.AccountsId = $1;
  return next c;
end $$;

create function dbo.SP_GETCUSTOMER(Code text) returns setof refcursor language plpgsql as $$
declare c refcursor;
begin
  open c for select * from dbo.Customer where Customer.Code = $1;
  return next c;
end $$;

-- For printing: the header with its delivery note number, the customer, and the lines.
create function dbo.SP_DELIVERYNOTERETURNPRINT(deliveryNoteReturnId int) returns setof refcursor
    language plpgsql as $$
declare header refcursor; customer refcursor; lines refcursor;
begin
  open header for
    select r.*, dn.DNNo from dbo.DeliveryNoteReturn r left join dbo.DeliveryNote dn on dn.DeliveryNoteId = r.FK_DeliveryNoteId
      where r.DeliveryNoteReturnId = $1;
  return next header;
  open customer for
    select cu.* from dbo.DeliveryNoteReturn r join dbo.Accounts a on a.AccountsId = r.CustomerId
      join dbo.Customer cu on cu.Code = a.Code where r.DeliveryNoteReturnId = $1;
  return next customer;
  open lines for
    select row_number() over (order by l.Id) as SL, i.ItemCode, l.ItemName, l.Qty, l.UnitName, l.Rate, l.Gross,
        l.DiscAmount, l.Taxable, l.VatPer, l.VatAmt, l.LineTotal
      from dbo.DeliveryNoteReturnItem l left join dbo.Item i on i.ItemId = l.FK_ItemId
      where l.FK_DeliveryNoteReturnId = $1 order by l.Id;
  return next lines;
end $$;

-- The next return number of a branch, of all branches for a null one (every argument must be given).
create function dbo.fnGetMaxDlvryNoteRtnNo(branchId int) returns int language sql as
  'select coalesce(max(DNRetNo), 0) + 1 from dbo.DeliveryNoteReturn where $1 is null or BranchId = $1';
