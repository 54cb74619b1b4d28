using System;

namespace BalanceStock2009 {
    /// <summary>
    /// A stock item whose header quantity may not match its transactions.
    /// </summary>
    internal class IncorrectItem {

       /// <summary>
        /// Stock code - unique key for your stock item 
        /// </summary>
        private string _stockCode;

        /// <summary>
        /// Header qty as the data in Accounts
        /// </summary>
        private decimal _headerQuantity;

        /// <summary>
        /// The summation of all transactions found.
        /// </summary>
        private decimal _transactionQuantity;

        /// <summary>
        /// The SUM of all transactions of type IN
        /// </summary>
        private decimal _quantityIn;

        /// <summary>
        /// The SUM of all transactions of type OUT
        /// </summary>
        private decimal _quantityOut;

        /// <summary>
        /// The SUM of all transactions with a non-zero quantity
        /// used.
        /// </summary>
        private decimal _quantityUsed;

        /// <summary>
        /// TRUE if a correction should be made to the
        /// the quantity in stock.
        /// </summary>
        private bool _shouldBeFixed;

        /// <summary>
        /// Constructor.
        /// </summary>
        public IncorrectItem() {
            // ShouldBeFixed stays false, so a new item is not corrected until it is ticked.
            this.StockCode = string.Empty;
            this.HeaderQuantity = 0m;
            this.TransactionQuantity = 0m;
        }

        /// <summary>
        /// TRUE if the quantity stored on the transaction(s) does not
        /// equal the header quantity.
        /// </summary>
        public bool HasDiscrepancy {
            // This is an exact decimal comparison. Header 10 against transactions 9.5 counts as a
            // discrepancy, and so does any nonzero header with no transactions, whose total is 0.
            get { return this.HeaderQuantity != this.TransactionQuantity; }
        }

        #region public properties

        /// <summary>
        /// Stock code - unique key for your stock item 
        /// </summary>
        /// <returns>System.String</returns>
        public string StockCode {
            get { return _stockCode; }
            set { _stockCode = value; }
        }

        /// <summary>
        /// Header qty as the data in Accounts
        /// </summary>
        /// <returns>System.Decimal</returns>
        public decimal HeaderQuantity {
            get { return _headerQuantity; }
            set { _headerQuantity = value; }
        }

        /// <summary>
        /// The summation of all transactions found.
        /// </summary>
        /// <returns>System.Decimal</returns>
        public decimal TransactionQuantity {
            // After ReadTransactions this equals QuantityIn minus QuantityOut. For example, 12 in
            // and 5 out gives 7. QuantityUsed plays no part in it.
            get { return _transactionQuantity; }
            set { _transactionQuantity = value; }
        }

        /// <summary>
        /// The SUM of all transactions of type IN
        /// </summary>
        public decimal QuantityIn {
            get { return _quantityIn; }
            set { _quantityIn = value; }
        }

        /// <summary>
        /// The SUM of all transactions of type OUT
        /// </summary>
        public decimal QuantityOut {
            get { return _quantityOut; }
            set { _quantityOut = value; }
        }

        /// <summary>
        /// The SUM of all transactions with a non-zero quantity
        /// used.
        /// </summary>
        public decimal QuantityUsed {
            // Summed over every transaction whatever its type. It has no column in the list and is
            // never written back.
            get { return _quantityUsed; }
            set { _quantityUsed = value; }
        }

        /// <summary>
        /// TRUE if a correction to StockCode.QuantityInStock is desired.
        /// </summary>
        public bool ShouldBeFixed {
            // Bound to the list checkboxes through CheckedDisplayMember. FixProblems updates only
            // items where this is true.
            get { return _shouldBeFixed; }
            set { _shouldBeFixed = value; }
        }

        #endregion
    }
}
