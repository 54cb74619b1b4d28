using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SageDataObject150;

namespace BalanceStock2009 {
    /// <summary>
    /// Lists stock records whose QTY_IN_STOCK differs from the signed sum of their transactions,
    /// and writes that sum back for ticked items. FindProblems only appends and never clears the
    /// list.
    /// </summary>
    internal class BalanceStockCoordinator {
        private List<IncorrectItem> _incorrectItems;

        /// <summary>
        /// Constructor.
        /// </summary>
        public BalanceStockCoordinator() {
            _incorrectItems = new List<IncorrectItem>();
        }

        #region public entry points

        /// <summary>
        /// The incorrect stock item list.
        /// </summary>
        public List<IncorrectItem> IncorrectItems
        {
            // Returns the same list instance, so ticks made through the bound list reach
            // FixProblems.
            get { return _incorrectItems; }
        }

        /// <summary>
        /// Find the list of incorrect items.
        /// </summary>
        public void FindProblems() {
            this.FindInternal();
        }

        /// <summary>
        /// Fix the list of incorrect items.
        /// </summary>
        public bool FixProblems() {
            try {
                // Apply a filter where criteria to the query to get only
                // thos objects marked for fixing
                // The query is deferred and evaluated in the foreach, so ticks are read when Fix
                // is clicked.
                IEnumerable<IncorrectItem> items = from item in this._incorrectItems
                        where item.ShouldBeFixed
                        select item;

                StockRecord stockRecord = SessionContext.Instance.SDOWorkspace.CreateObject("StockRecord") as StockRecord;

                // find the item to fix by key; the index value applies to the index
                // on the object as defined in Accounts
                object stockCodeKey = "STOCK_CODE";
                // Keys are objects because Fields.Item takes them by ref. One StockRecord serves
                // every item.
                object qtyInStockKey = "QTY_IN_STOCK";

                foreach (IncorrectItem item in items) {

                    // unable to pass an unboxed decimal to an object* as intended by the 
                    // the API
                    stockRecord.Fields.Item(ref stockCodeKey).Value = item.StockCode;

                    // A code that is no longer found is skipped silently. Each found item is
                    // updated before the next one is tried.
                    if (stockRecord.Find(false)) {
                        stockRecord.Edit();
                        stockRecord.Fields.Item(ref qtyInStockKey).Value = item.TransactionQuantity;
                        stockRecord.Update();
                    }
                }

                return true;

            } catch {
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Find incorrect items.
        /// </summary>
        private void FindInternal() {
            StockRecord stockRecord = SessionContext.Instance.SDOWorkspace.CreateObject("StockRecord") 
                as StockRecord;

            stockRecord.MoveFirst();

            // An empty stock table leaves the list empty, and no field is read.
            if (stockRecord.Count <= 0) {
                return;
            }
            
            do {
                // find the item by key; the index value applies to the index
                // on the object as defined in Accounts
                object stockCodeKey = "STOCK_CODE";
                string stockCode = (string)stockRecord.Fields.Item(ref stockCodeKey).Value;

                object qtyInStockKey = "QTY_IN_STOCK";
                // The field is unboxed as double. Convert.ToDecimal(double) keeps at most 15
                // significant digits.
                decimal headerQty = Convert.ToDecimal((double)
                    stockRecord.Fields.Item(ref qtyInStockKey).Value);

                // create the item carrier instance we're going
                // to use
                IncorrectItem item = new IncorrectItem();
                item.StockCode = stockCode;
                item.HeaderQuantity = headerQty;

                // get the list of transactions for this item
                this.ReadTransactions(stockRecord, item);

                // we only care about items with a problem.
                if (item.HeaderQuantity != item.TransactionQuantity) {
                    _incorrectItems.Add(item);
                }

            } while (stockRecord.MoveNext());

        }

        /// <summary>
        /// Read the list of stock transactions linked to the record and
        /// sum their quantities into the item.
        /// </summary>
        private void ReadTransactions(StockRecord record, IncorrectItem item) {

            // Totals start at zero, so an item with no transactions gets 0 and any nonzero header
            // is listed.
            item.TransactionQuantity = 0m;
            item.QuantityIn = 0m;
            item.QuantityOut = 0m;
            item.QuantityUsed = 0m;

            StockTran stockTran = record.Link as StockTran;
            stockTran.MoveFirst();

            if (stockTran.Count <= 0) {
                return;
            }

            // find the item by key; the index value applies to the index
            // on the object as defined in Accounts
            do {
                object quantityKey = "QUANTITY";
                decimal quantity = Convert.ToDecimal((double)
                    stockTran.Fields.Item(ref quantityKey).Value);
                
                object qtyUsedKey = "QTY_USED";
                decimal quantityUsed = Convert.ToDecimal((double)
                    stockTran.Fields.Item(ref qtyUsedKey).Value);
                
                // sum a non-zero quantity from all the transactions
                item.QuantityUsed += quantityUsed;
                
                object typeKey = "TYPE";
                // An unknown TYPE name throws and aborts the whole scan.
                StockTransType type = (StockTransType)Enum.Parse(typeof(StockTransType),
                    Convert.ToString(stockTran.Fields.Item(ref typeKey).Value));

                // QUANTITY is treated as a magnitude: the listed out types subtract and every
                // other type adds. For example, 10 in, TransferOut 3 and AdjustmentNeg 2 give 5.
                switch (type) {
                    // The Stock Transaction is negative for the following
                    // types of transactions
                    case StockTransType.ManufactureOut:
                    case StockTransType.MaterialUsageOut:
                    case StockTransType.WIPUsageOut:
                    case StockTransType.AdjustmentNeg:
                    case StockTransType.TransferOut:
                        item.TransactionQuantity -= quantity;
                        item.QuantityOut += quantity;
                        break;
                    // Otherwise positive	
                    default:
                        item.TransactionQuantity += quantity;
                        item.QuantityIn += quantity;
                        break;
                }

            } while (stockTran.MoveNext());

        }
    }
}
