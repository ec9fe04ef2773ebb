-- Procedures of the common look-ups. A procedure is a function returning one cursor per result set.

-- The DeliveryNote or DeliveryNoteReturn list (tType) where the field strParam (InvNo, InvDate, Code,
-- Name or Amount) holds strValue.
create function dbo.SP_SEARCHTRANSACTION(strParam text default null, strValue text default null,
    tType text default null) returns setof refcursor language plpgsql as $$
declare c refcursor;
begin
  open c for
    select Id, InvNo, InvDate, Code, Name, Amount from (
      select 'DeliveryNote' as kind, DeliveryNoteId Id, DNNo InvNo, format(EntryDate, 'dd/MMM/yyyy') InvDate,
          CustomerCode Code, CustomerName Name, NetAmount Amount
        from dbo.DeliveryNote
      union all
      select 'DeliveryNoteReturn', DeliveryNoteReturnId, DNRetNo::text, format(DNRetDate, 'dd/MMM/yyyy'),
          act.Code, act.Account, GrandTotal
        from dbo.DeliveryNoteReturn dnr left join dbo.Accounts act on act.AccountsId = dnr.CustomerId) t
    where kind = $3 and case lower($1) when 'invno' then InvNo when 'invdate' then InvDate when 'code' then Code
        when 'name' then Name when 'amount' then Amount::text end ilike '%' || $2 || '%'
    order by Id desc;
  return next c;
end $$;
