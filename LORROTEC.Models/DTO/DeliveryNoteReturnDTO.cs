/*
 * Groups a DeliveryNoteReturn record, its item lines as Transaction objects, the customer, and the
 * UserCode and DNNo strings into one object that is passed around as a unit.
 */
using LORROTEC.Models.Models.Masters;
using LORROTEC.Models.Models.Transactions;
using System.Collections.Generic;

namespace LORROTEC.Models.DTO
{
    public class DeliveryNoteReturnDTO
    {
        public DeliveryNoteReturn deliveryNoteReturn { get; set; }
        /// <summary>
        /// The qualified name resolves to LORROTEC.Models.Models.Transactions.Transaction, the
        /// namespace imported above.
        /// </summary>
        public List<Models.Transactions.Transaction> deliveryNoteReturnItems { get; set; }
        public string UserCode { get; set; }
        public Customer entCustomer { get; set; }
        public string DNNo { get; set; }
    }
}
