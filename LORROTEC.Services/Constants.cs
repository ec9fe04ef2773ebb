/*
 * Holds the text handed to the database: three transaction type words, stored procedure names, and
 * table and column names. Because each value is const, it is compiled into its callers, so a
 * change needs those callers rebuilt.
 */
namespace LORROTEC.Services
{
  /// <summary>
  /// Names the repositories read: transaction types, stored procedures, tables and columns.
  /// </summary>
  public static class Constants
  {
    public const string TRANS_INSERT = "Insert";
    public const string TRANS_UPDATE = "Update";
    public const string TRANS_DELETE = "Delete";

    /// <summary>
    /// The names are upper case, and SqlServerStandIn writes the procedure name unquoted into its
    /// PostgreSQL call, so SP_UNIT is looked up as function dbo.sp_unit.
    /// </summary>
    public const string SP_UNIT = "SP_UNIT";
    public const string SP_PERMANENTSETTINGS = "SP_PERMANENTSETTINGS";
    public const string SP_ACCOUNTOPENINGENTRY = "SP_ACCOUNTOPENINGENTRY";
    public const string SP_GETACCOUNTOPENINGENTRY = "SP_GETACCOUNTOPENINGENTRY";
    public const string SP_GETACCOUNTOPENINGENTRYDETAILS = "SP_GETACCOUNTOPENINGENTRYDETAILS";
    public const string SP_DELIVERYNOTERETURN = "SP_DELIVERYNOTERETURN";
    public const string SP_GETDELIVERYNOTERETURN = "SP_GETDELIVERYNOTERETURN";
    public const string SP_GETDELIVERYNOTERETURNITEM = "SP_GETDELIVERYNOTERETURNITEM";
    public const string SP_GETCUSTOMERWITHACCOUNTSID = "SP_GETCUSTOMERWITHACCOUNTSID";
    public const string SP_GETCUSTOMER = "SP_GETCUSTOMER";
    public const string SP_DELIVERYNOTERETURNPRINT = "SP_DELIVERYNOTERETURNPRINT";
    public const string SP_SEARCHTRANSACTION = "SP_SEARCHTRANSACTION";

    /// <summary>
    /// Each T_ table name is followed by the column names placed under it: A_ after Accounts and I_
    /// after Item.
    /// </summary>
    public const string T_ACCOUNTS = "Accounts";
    public const string A_CODE = "Code";
    public const string A_ACCOUNT = "Account";
    public const string T_ITEM = "Item";
    public const string I_CODE = "ItemCode";
    public const string I_NAME = "ItemName";
    public const string T_DELIVERYNOTE = "DeliveryNote";
  }
}
