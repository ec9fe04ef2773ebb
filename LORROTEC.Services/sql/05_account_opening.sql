-- Procedures of the account opening entry.

-- Insert or Update (tType) the header, its lines (type) and its ledger postings (type1), an update
-- replacing the old lines and postings, answering (Id, Message); Delete removes the entry named by
-- AccountOpeningEntryId with its lines and postings.
create function dbo.SP_ACCOUNTOPENINGENTRY(AccountOpeningEntryId int default null, FK_BranchId int default null,
    BranchCode text default null, FK_FinancialyearId int default null, FK_UserId int default null,
    InvoiceDate timestamp default null, InvoiceNo int default null, EntryDate timestamp default null,
    DebitTotal numeric default null, CreditTotal numeric default null, Remarks text default null,
    tType text default null, "type" dbo.AccountOpeningEntryDetails[] default null,
    type1 dbo.TblAccountingType[] default null) returns setof refcursor language plpgsql as $$
#variable_conflict use_column
declare
  h dbo.AccountOpeningEntry := row($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11);
  line dbo.AccountOpeningEntryDetails;
  c refcursor;
  msg text := case ttype when 'Insert' then 'Saved' when 'Update' then 'Updated' else 'Deleted' end;
begin
  if ttype in ('Update', 'Delete') then
    delete from dbo.TblAccounting where VoucherId = $1 and Type = 'Account Opening';
    delete from dbo.AccountOpeningEntryDetails where FK_AccountOpeningEntryId = $1;
    delete from dbo.AccountOpeningEntry where AccountOpeningEntryId = $1;
    if not found then h.AccountOpeningEntryId := null; msg := 'Not found'; end if;
  elsif ttype = 'Insert' then
    h.AccountOpeningEntryId := nextval(pg_get_serial_sequence('dbo.AccountOpeningEntry', 'accountopeningentryid'));
  end if;
  if ttype in ('Insert', 'Update') and h.AccountOpeningEntryId is not null then
    insert into dbo.AccountOpeningEntry select h.*;
    foreach line in array coalesce("type", '{}') loop
      line.Id := nextval(pg_get_serial_sequence('dbo.AccountOpeningEntryDetails', 'id'));
      line.FK_AccountOpeningEntryId := h.AccountOpeningEntryId;
      insert into dbo.AccountOpeningEntryDetails select line.*;
    end loop;
    insert into dbo.TblAccounting select p.*, h.AccountOpeningEntryId from unnest(type1) p;
  end if;
  open c for select h.AccountOpeningEntryId as "Id", msg as "Message";
  return next c;
end $$;

-- The entry named by AccountOpeningEntryId, or every entry without it.
create function dbo.SP_GETACCOUNTOPENINGENTRY(AccountOpeningEntryId int default null)
    returns setof refcursor language plpgsql as $$
#variable_conflict use_column
declare c refcursor;
begin
  open c for select * from dbo.AccountOpeningEntry where $1 is null or AccountOpeningEntryId = $1
    order by AccountOpeningEntryId;
  return next c;
end $$;

create function dbo.SP_GETACCOUNTOPENINGENTRYDETAILS(openingEntryId int) returns setof refcursor
    language plpgsql as $$
declare c refcursor;
begin
  open c for select * from dbo.AccountOpeningEntryDetails where FK_AccountOpeningEntryId = $1 order by Id;
  return next c;
end $$;

-- The next invoice number of a branch.
create function dbo.fnGetMaxAccountOpeningEntryInvoiceNo(branchCode text) returns int language sql as
  'select coalesce(max(InvoiceNo), 0) + 1 from dbo.AccountOpeningEntry where BranchCode = $1';
