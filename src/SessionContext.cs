using SageDataObject150;

namespace BalanceStock2009 {
    /// <summary>
    /// Holds the connection to the Accounts database.
    /// </summary>
    internal class SessionContext {

        #region SDO class variables

        /// <summary>
        /// Singleto instance for this class.
        /// </summary>
        private static SessionContext _instance;
        /// <summary>
        /// Single instance lock.
        /// </summary>
        private static readonly object _instanceThreadLock = new object();
       
        /// <summary>
        /// Where's the database?
        /// </summary>
        private string _dataPath;
        
        /// <summary>
        /// The Sage Data Object engine in use.
        /// </summary>
        private SDOEngine _sdoEngine;

        /// <summary>
        /// Shared workspace from which SDO class instances are created.
        /// </summary>
        private WorkSpace _workspace;

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        private SessionContext() {
        }

        /// <summary>
        /// Singleton method to retrieve the single instance of this class.
        /// </summary>
        /// <returns>BalanceStock2009.SessionContext</returns>
        public static SessionContext Instance {

            get {
                // The lock stops concurrent first calls from creating two instances. The instance
                // is created on first use and never replaced.
                lock (_instanceThreadLock) {
                    if (_instance == null) {
                        _instance = new SessionContext();
                    }

                    return _instance;
                }
            }
        }

        /// <summary>
        /// Where's the Accounts database?
        /// </summary>
        /// <returns>System.String</returns>
        public string DataPath {
            get { return _dataPath; }
            set {
                // Must be set before ConnectToAccounts, which passes it to Connect.
                if (_dataPath != value) {
                    _dataPath = value;
                }
            }
        }

        /// <summary>
        /// The Sage Data Object engine in use.
        /// </summary>
        public SDOEngine SDOEngine {
            get { return _sdoEngine; }
        }

        /// <summary>
        /// Shared workspace from which SDO class instances are created.
        /// </summary>
        public WorkSpace SDOWorkspace
        {
            // Null until ConnectToAccounts runs, and null again after DisconnectFromAccounts.
            // Creating objects from it needs a connected session.
            get { return _workspace; }
        }

        /// <summary>
        /// Connect to the company database.
        /// </summary>
        /// <returns>System.Boolean</returns>
        public bool ConnectToAccounts() {
            // Each call builds a new engine and workspace and replaces the references held. The
            // result of Connect is returned unchanged, so callers must check it.
            _sdoEngine = new SDOEngine();
            _workspace = _sdoEngine.Workspaces.Add("SageManSol")
                as WorkSpace;

            // now connect to the database
            return _workspace.Connect(this.DataPath,
                string.Empty,
                string.Empty,
                "BalanceStock2009");
        }

        /// <summary>
        /// Disconnect from the database.  Please use this method to 
        /// successfully clean up after yourself.
        /// </summary>
        public void DisconnectFromAccounts() {
            // Call only after ConnectToAccounts, because _workspace is null before it. A workspace
            // reporting "Not Connected" is not disconnected again.
            if (_workspace.Version != "Not Connected") {
                _workspace.Disconnect();
            }

            _workspace = null;
            _sdoEngine = null;
        }
    }
}
