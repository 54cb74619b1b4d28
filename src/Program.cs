using System;
using System.Windows.Forms;

namespace BalanceStock2009 {
    /// <summary>
    /// Starts the program on the Accounts data path given as the first argument.
    /// </summary>
    internal static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            string dataPath = args.Length > 0 ? args[0] : string.Empty;
            SessionContext.Instance.DataPath = dataPath;

            if (!SessionContext.Instance.ConnectToAccounts()) {
                MessageBox.Show("The data path '" + dataPath + "' could not be opened.",
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                return;
            }

            using (ProblemItemsForm form = new ProblemItemsForm(dataPath)) {
                form.ShowDialog();
            }

            SessionContext.Instance.DisconnectFromAccounts();
        }
    }
}
