/*
 * Checks how BalanceStockCoordinator signs transaction quantities by type, and that an unknown
 * type throws, on companies written for each test.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using Xunit;

namespace BalanceStock2009.Tests {
    /// <summary>
    /// The rules that listing and fixing rest on, through BalanceStockCoordinator on companies
    /// written by the tests.
    /// </summary>
    public class RuleTests : IDisposable {
        public void Dispose() {
            // Runs after each test, so the shared session never carries a connection into the next
            // test.
            SessionContext.Instance.DisconnectFromAccounts();
        }

        [Fact]
        public void OutTypesSubtractOthersAddAndNoTransactionsSumToZero() {
            string[] types = Enum.GetNames(typeof(StockTransType));
            // Each type gets a zero-stock code with one transaction of 1, while NONE holds 5 with
            // no transactions.
            Company.Connect(types.Select(type => Company.Stock(type, 0))
                .Concat(types.Select(type => Company.Tran(type, type, 1)))
                .Concat(new[] { Company.Stock("NONE", 5) }).ToArray());
            BalanceStockCoordinator coordinator = new BalanceStockCoordinator();

            coordinator.FindProblems();

            // Out types and AdjustmentNeg give -1, other types 1 and NONE 0, in stock order.
            Assert.Equal(types.Select(type => type.EndsWith("Out") || type == "AdjustmentNeg" ? -1m : 1m).Concat(new[] { 0m }),
                coordinator.IncorrectItems.Select(item => item.TransactionQuantity));
        }

        [Fact]
        public void AnUnknownTypeThrows() {
            Company.Connect(Company.Stock("BOLT", 1), Company.Tran("BOLT", "Returned", 1));

            Assert.Throws<ArgumentException>(() => new BalanceStockCoordinator().FindProblems());
        }
    }
}
