using System;
using System.Windows.Forms;
using Sage.Common.Controls;

namespace BalanceStock2009 {
    /// <summary>
    /// Main form that implements the user interface.
    /// </summary>
    internal partial class ProblemItemsForm : Form {
        /// <summary>
        /// Local database coordinator instance.
        /// </summary>
        private BalanceStockCoordinator _coordinator;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dataPath"></param>
        public ProblemItemsForm(string dataPath) {
            this.InitializeComponent();
            // Must follow InitializeComponent, because Initialise binds and ticks listItems.
            this.Initialise();
        }

        /// <summary>
        /// Puts the class into a known state.
        /// </summary>
        private void Initialise() {
            _coordinator = new BalanceStockCoordinator();
            // Reads through SessionContext.Instance.SDOWorkspace, so the session must already be
            // connected when this form is built.
            _coordinator.FindProblems();
            this.listItems.DataSource = _coordinator.IncorrectItems;
            // Runs after binding, because rows exist only once DataSource is set. The checkboxes
            // are bound to ShouldBeFixed.
            this.SelectAll();
        }

        /// <summary>
        /// Select all items in the list as a 
        /// convenience to the user.
        /// </summary>
        private void SelectAll() {
            foreach (ListItem item in listItems.Items) { item.Checked = true; }
        }

        /// <summary>
        /// Clear all checked items as a convenience
        /// to the user.
        /// </summary>
        private void Clear() {
            listItems.CheckedItems.Clear();
        }

        /// <summary>
        /// Swap any selection as a convenience to the
        /// user.
        /// </summary>
        private void Swap() {
            foreach (ListItem item in listItems.Items) { item.Checked = !item.Checked; }
        }

        #region external events delegates

        private void buttonClear_Click(object sender, EventArgs e) {
            this.Clear();
        }

        private void buttonSwap_Click(object sender, EventArgs e) {
            this.Swap();
        }

        private void buttonSelectAll_Click(object sender, EventArgs e) {
            this.SelectAll();
        }

        private void buttonFix_Click(object sender, EventArgs e) {
            try {
                // FixProblems returns true or throws. On an exception the form stays open, and
                // items updated before the failure keep their new quantity.
                if (_coordinator.FixProblems()) {
                    this.Close();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
            }
        }

        #endregion

    }
}
