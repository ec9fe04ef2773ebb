/*
 * Converts item transaction lines into the two row shapes the delivery note return save sends:
 * stock movement log rows and return item rows. Both methods keep list order and produce one
 * output per input.
 */
using System;
using System.Collections.Generic;
using LORROTEC.Models.Models.Transactions;
using LORROTEC.Models.Others;
using LORROTEC.Models.ViewModel;
using LORROTEC.Models.Models.Masters;
using AshproStringExtension;

namespace LORROTEC.Repo
{
    internal static class TransactionHelper
    {
        /// <summary>
        /// isIn picks the side: true fills InQuantity and InRate and zeroes the out fields, false
        /// does the reverse.
        /// </summary>
        public static List<StockTranLog> GetTransactionLogMethod(List<Transaction> transactions, bool isIn = true)
        {
            try
            {
                var stockTranLogs = new List<StockTranLog>();
                foreach (var item in transactions)
                {

                    // Quantities are scaled up by QtyPerUnit and rates are divided by it, so Qty
                    // 2, QtyPerUnit 12 and Rate 60 give quantity 24 and rate 5, while
                    // ActualUnitQty and ActualRate keep 2 and 60. Both dates are today's date at
                    // call time, and branch, user and account are fixed values. VchrId and VchrNo
                    // both carry TransactionHdrId.
                    var transactionLog = new StockTranLog
                    {
                        ItemId = item.FK_ItemId,
                        itemcode = item.ItemCode,
                        UnitId = item.UnitId,
                        Unit = item.UnitName,
                        InQuantity = isIn ? item.Qty * item.QtyPerUnit : 0,
                        OutQuantity = isIn ? 0 : item.Qty * item.QtyPerUnit,
                        InRate = isIn ? item.Rate / item.QtyPerUnit : 0,
                        OutRate = isIn ? 0 : item.Rate / item.QtyPerUnit,
                        ActualUnit = item.UnitName,
                        ActualUnitQty = item.Qty,
                        ActualRate = item.Rate,
                        Narration = "",
                        TranDate = DateTime.Now.Date,
                        BranchId = 1,
                        BranchCode = "1",
                        UserId = 1,
                        UserName = "Admin",
                        VchrId = item.TransactionHdrId,
                        VchrNo = item.TransactionHdrId,
                        VchrDate = DateTime.Now.Date,
                        VchrType = "",
                        VchrFormType = "",
                        AccountId = 1,
                        AcCode = ""
                    };
                    stockTranLogs.Add(transactionLog);
                }
                return stockTranLogs;
            }
            catch (Exception)
            {
                // throw; rethrows the caught exception unchanged and keeps its stack trace.
                throw;
            }
        }

        public static List<DeliveryNoteReturnItem> GetDeliveryNoteReturnItemsFromTransactions(List<Transaction> transactions)
        {
            List<DeliveryNoteReturnItem> deliveryNoteReturnItems = new List<DeliveryNoteReturnItem>();
            foreach (var item in transactions)
            {
                // CopyTo builds one DeliveryNoteReturnItem from each transaction; a null list
                // throws as soon as it is enumerated.
                DeliveryNoteReturnItem deliveryNoteReturnItem = item.CopyTo<DeliveryNoteReturnItem>();
                deliveryNoteReturnItems.Add(deliveryNoteReturnItem);
            }
            return deliveryNoteReturnItems;
        }
    }
}
