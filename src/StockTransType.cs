namespace BalanceStock2009 {
    /// <summary>
    /// The types of stock transaction, as named in a transaction's TYPE field.
    /// </summary>
    internal enum StockTransType {
        ManufactureIn,
        ManufactureOut,
        MaterialUsageIn,
        MaterialUsageOut,
        WIPUsageIn,
        WIPUsageOut,
        AdjustmentPos,
        AdjustmentNeg,
        TransferIn,
        TransferOut
    }
}
