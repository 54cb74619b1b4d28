using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using Sage.Common.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BalanceStock2009.Tests {
    /// <summary>
    /// One test a job of the program, each started through Main on a copy of the sample company,
    /// which lists NUT-M6 (100 against 102), WASHER-M6 (25 against 0), PANEL-A (5 against 6.5)
    /// and FRAME-B (4 against 3), and not the balanced BOLT-M6 (40).
    /// </summary>
    public class JobTests {
        [Fact]
        public void StartOpensTheWindowOnACompanyAndClosesTheConnection() {
            SessionContext.Instance.DataPath = Company.Empty();
            Assert.False(SessionContext.Instance.ConnectToAccounts());

            string title = null;
            Company.RunMain(Company.CopySample(), form => {
                title = form.Text;
                Assert.NotNull(SessionContext.Instance.SDOWorkspace);
                form.Close();
            });

            Assert.Equal("Incorrect Items", title);
            Assert.Null(SessionContext.Instance.SDOWorkspace);
        }

        [Fact]
        public void ListsEachUnbalancedItemTickedWithItsSum() {
            string[] rows = null;
            List<IncorrectItem> items = null;
            Company.RunMain(Company.CopySample(), form => {
                List list = Company.ListOf(form);
                rows = list.Items.Cast<ListItem>()
                    .Select(row => string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))
                        + (row.Checked ? " ticked" : ""))
                    .ToArray();
                items = (List<IncorrectItem>)list.DataSource;
                form.Close();
            });

            Assert.Equal(new[] { "NUT-M6|100|102 ticked", "WASHER-M6|25|0 ticked", "PANEL-A|5|6.5 ticked", "FRAME-B|4|3 ticked" }, rows);
            Assert.All(items, item => Assert.True(item.ShouldBeFixed));
        }

        [Fact]
        public void SelectAllSwapClearAndABoxSetShouldBeFixed() {
            List<string> seen = new List<string>();
            Company.RunMain(Company.CopySample(), form => {
                List list = Company.ListOf(form);
                List<IncorrectItem> items = (List<IncorrectItem>)list.DataSource;
                Func<string> ticks = () => string.Concat(items.Select(item => item.ShouldBeFixed ? "x" : "-"));

                Company.Click(form, "buttonClear");
                seen.Add(ticks());
                list.Items[1].Checked = true;
                seen.Add(ticks());
                Company.Click(form, "buttonSwap");
                seen.Add(ticks());
                Company.Click(form, "buttonSelectAll");
                seen.Add(ticks());
                form.Close();
            });

            Assert.Equal(new[] { "----", "-x--", "x-xx", "xxxx" }, seen);
        }

        [Fact]
        public void FixWritesTheSumOfTickedItemsOnly() {
            string path = Company.CopySample();
            Company.RunMain(path, form => {
                Company.ListOf(form).Items[1].Checked = false;
                Company.Click(form, "buttonFix");
            });

            Assert.Equal(new Dictionary<string, double> {
                { "BOLT-M6", 40 }, { "NUT-M6", 102 }, { "WASHER-M6", 25 }, { "PANEL-A", 6.5 }, { "FRAME-B", 3 }
            }, Company.Quantities(path));

            string[] listed = null;
            Company.RunMain(path, form => {
                listed = Company.ListOf(form).Items.Cast<ListItem>().Select(row => row.Text).ToArray();
                form.Close();
            });
            Assert.Equal(new[] { "WASHER-M6" }, listed);
        }

        [Fact]
        public void CancelClosesTheWindowAndLeavesTheDataUnchanged() {
            string path = Company.CopySample();
            byte[] before = File.ReadAllBytes(Path.Combine(path, "accounts.xml"));
            DialogResult result = DialogResult.None;
            Company.RunMain(path, form => {
                form.CancelButton.PerformClick();
                result = form.DialogResult;
            });

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(before, File.ReadAllBytes(Path.Combine(path, "accounts.xml")));
        }
    }

    /// <summary>
    /// Companies for the tests, and the program started on them.
    /// </summary>
    internal static class Company {
        /// <summary>
        /// A new empty folder.
        /// </summary>
        public static string Empty() {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// A copy of the sample company in a new folder.
        /// </summary>
        public static string CopySample() {
            string path = Empty();
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleCompany", "accounts.xml");
            File.Copy(sample, Path.Combine(path, "accounts.xml"));
            return path;
        }

        /// <summary>
        /// A company with the given STOCK and STOCK_TRAN elements, connected.
        /// </summary>
        public static void Connect(params XElement[] rows) {
            string path = Empty();
            new XElement("Company", rows).Save(Path.Combine(path, "accounts.xml"));
            SessionContext.Instance.DataPath = path;
            Assert.True(SessionContext.Instance.ConnectToAccounts());
        }

        /// <summary>
        /// A STOCK element.
        /// </summary>
        public static XElement Stock(string code, double quantity) {
            return new XElement("STOCK", new XElement("STOCK_CODE", code), new XElement("QTY_IN_STOCK", quantity));
        }

        /// <summary>
        /// A STOCK_TRAN element.
        /// </summary>
        public static XElement Tran(string code, string type, double quantity) {
            return new XElement("STOCK_TRAN", new XElement("STOCK_CODE", code), new XElement("TYPE", type),
                new XElement("QUANTITY", quantity), new XElement("QTY_USED", 0));
        }

        /// <summary>
        /// Each stock code's QTY_IN_STOCK in the company's data file.
        /// </summary>
        public static Dictionary<string, double> Quantities(string path) {
            return XDocument.Load(Path.Combine(path, "accounts.xml")).Root.Elements("STOCK")
                .ToDictionary(row => (string)row.Element("STOCK_CODE"), row => (double)row.Element("QTY_IN_STOCK"));
        }

        /// <summary>
        /// Starts the program's Main on the data path, hands its window to whileOpen once shown,
        /// closes the window where whileOpen left it open, and rethrows what whileOpen threw, or
        /// that it left the window open, once Main has returned.
        /// </summary>
        public static void RunMain(string path, Action<ProblemItemsForm> whileOpen) {
            Exception failure = null;
            ProblemItemsForm handled = null;
            EventHandler idle = null;
            idle = (sender, e) => {
                ProblemItemsForm form = Application.OpenForms["ProblemItemsForm"] as ProblemItemsForm;
                if (form == null || !form.Visible) {
                    return;
                }

                if (form == handled) {
                    failure = failure ?? new InvalidOperationException("The window stayed open.");
                    form.Close();
                    return;
                }

                handled = form;
                try {
                    whileOpen(form);
                } catch (Exception ex) {
                    failure = ex;
                }
            };
            Application.Idle += idle;

            typeof(ProblemItemsForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { path } });
            Application.Idle -= idle;
            if (failure != null) {
                throw failure;
            }
        }

        /// <summary>
        /// The window's list.
        /// </summary>
        public static List ListOf(Form form) {
            return (List)form.Controls["listItems"];
        }

        /// <summary>
        /// Clicks the window's button with the given name.
        /// </summary>
        public static void Click(Form form, string name) {
            ((Button)form.Controls[name]).PerformClick();
        }
    }
}
