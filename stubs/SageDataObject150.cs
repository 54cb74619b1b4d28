// Stand-in for the Accounts data objects library (namespace SageDataObject150), which can't be
// had here. Written from this program's callers: it keeps a company's stock records and stock
// transactions in one plain XML file, accounts.xml, in the data path's folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace SageDataObject150 {
    /// <summary>
    /// The engine from which workspaces are made.
    /// </summary>
    public class SDOEngine {
        private Workspaces _workspaces = new Workspaces();

        /// <summary>
        /// The engine's workspaces.
        /// </summary>
        public Workspaces Workspaces {
            get { return _workspaces; }
        }
    }

    /// <summary>
    /// Makes workspaces.
    /// </summary>
    public class Workspaces {
        /// <summary>
        /// Gives a new, unconnected workspace.
        /// </summary>
        public object Add(string name) {
            return new WorkSpace();
        }
    }

    /// <summary>
    /// A connection to one company's data.
    /// </summary>
    public class WorkSpace {
        /// <summary>
        /// The name of the company's data file in its data path.
        /// </summary>
        public const string DataFileName = "accounts.xml";

        private DataSet _data;
        private string _dataFile;

        /// <summary>
        /// "Not Connected", or the stand-in's version while connected.
        /// </summary>
        public string Version {
            get { return _data == null ? "Not Connected" : "1.0 (stand-in)"; }
        }

        /// <summary>
        /// Loads the company's data file from the data path; false where it holds none.
        /// </summary>
        public bool Connect(string dataPath, string userName, string password, string applicationName) {
            string dataFile = string.IsNullOrEmpty(dataPath) ? null : Path.Combine(dataPath, DataFileName);
            if (dataFile == null || !File.Exists(dataFile)) {
                return false;
            }

            DataSet data = new DataSet("Company");
            DataTable stock = data.Tables.Add("STOCK");
            stock.Columns.Add("STOCK_CODE", typeof(string));
            stock.Columns.Add("QTY_IN_STOCK", typeof(double));
            DataTable trans = data.Tables.Add("STOCK_TRAN");
            trans.Columns.Add("STOCK_CODE", typeof(string));
            trans.Columns.Add("TYPE", typeof(string));
            trans.Columns.Add("QUANTITY", typeof(double));
            trans.Columns.Add("QTY_USED", typeof(double));

            data.ReadXml(dataFile);
            _dataFile = dataFile;
            _data = data;
            return true;
        }

        /// <summary>
        /// Drops the loaded data.
        /// </summary>
        public void Disconnect() {
            _data = null;
        }

        /// <summary>
        /// Makes a data object by name; only "StockRecord" is known.
        /// </summary>
        public object CreateObject(string name) {
            if (name != "StockRecord") {
                throw new ArgumentException("Unknown object: " + name);
            }

            return new StockRecord(this, _data.Tables["STOCK"]);
        }

        /// <summary>
        /// The loaded data.
        /// </summary>
        internal DataSet Data {
            get { return _data; }
        }

        /// <summary>
        /// Writes the loaded data back to the company's data file.
        /// </summary>
        internal void Save() {
            _data.WriteXml(_dataFile);
        }
    }

    /// <summary>
    /// A cursor over some rows of a table, with a buffer that holds the current row's values.
    /// </summary>
    public abstract class Records {
        private DataTable _table;
        private IList<DataRow> _rows;
        private int _index;
        private Fields _fields;

        /// <summary>
        /// Constructor.
        /// </summary>
        protected Records(DataTable table, IList<DataRow> rows) {
            _table = table;
            _rows = rows;
            _fields = new Fields(this);
            this.MoveFirst();
        }

        /// <summary>
        /// The number of rows.
        /// </summary>
        public int Count {
            get { return _rows.Count; }
        }

        /// <summary>
        /// The current row's fields.
        /// </summary>
        public Fields Fields {
            get { return _fields; }
        }

        /// <summary>
        /// Moves to the first row.
        /// </summary>
        public void MoveFirst() {
            this.MoveTo(0);
        }

        /// <summary>
        /// Moves to the next row; false past the last.
        /// </summary>
        public bool MoveNext() {
            return this.MoveTo(_index + 1);
        }

        /// <summary>
        /// The field values being read or edited.
        /// </summary>
        internal object[] Buffer { get; set; }

        /// <summary>
        /// The table that the rows belong to.
        /// </summary>
        internal DataTable Table {
            get { return _table; }
        }

        /// <summary>
        /// The current row.
        /// </summary>
        protected DataRow Current {
            get { return _rows[_index]; }
        }

        /// <summary>
        /// Makes row index the current one and loads the buffer from it; false where there is none.
        /// </summary>
        protected bool MoveTo(int index) {
            _index = index;
            if (index >= _rows.Count) {
                return false;
            }

            this.Buffer = _rows[index].ItemArray;
            return true;
        }
    }

    /// <summary>
    /// The fields of a record, by name.
    /// </summary>
    public class Fields {
        private Records _records;

        internal Fields(Records records) {
            _records = records;
        }

        /// <summary>
        /// The field with the given name.
        /// </summary>
        public Field Item(ref object name) {
            return new Field(_records, _records.Table.Columns[(string)name]);
        }
    }

    /// <summary>
    /// One field of the current record.
    /// </summary>
    public class Field {
        private Records _records;
        private DataColumn _column;

        internal Field(Records records, DataColumn column) {
            _records = records;
            _column = column;
        }

        /// <summary>
        /// Reads the field from the record's buffer, or writes it there as the column's type.
        /// </summary>
        public object Value {
            get { return _records.Buffer[_column.Ordinal]; }
            set { _records.Buffer[_column.Ordinal] = Convert.ChangeType(value, _column.DataType); }
        }
    }

    /// <summary>
    /// The company's stock records.
    /// </summary>
    public class StockRecord : Records {
        private WorkSpace _workspace;

        internal StockRecord(WorkSpace workspace, DataTable table)
            : base(table, new List<DataRow>(table.Select())) {
            _workspace = workspace;
        }

        /// <summary>
        /// The current record's stock transactions.
        /// </summary>
        public object Link {
            get {
                string code = (string)this.Current["STOCK_CODE"];
                DataTable trans = _workspace.Data.Tables["STOCK_TRAN"];
                List<DataRow> rows = new List<DataRow>();
                foreach (DataRow row in trans.Rows) {
                    if ((string)row["STOCK_CODE"] == code) {
                        rows.Add(row);
                    }
                }

                return new StockTran(trans, rows);
            }
        }

        /// <summary>
        /// Moves to the record whose STOCK_CODE is the one in the buffer; false where none has it.
        /// </summary>
        public bool Find(bool partial) {
            object code = this.Buffer[this.Table.Columns["STOCK_CODE"].Ordinal];
            for (int index = 0; index < this.Count; index++) {
                this.MoveTo(index);
                if (Equals(this.Current["STOCK_CODE"], code)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Starts an edit of the current record from its stored values.
        /// </summary>
        public void Edit() {
            this.Buffer = this.Current.ItemArray;
        }

        /// <summary>
        /// Writes the buffer into the current record and saves the data file.
        /// </summary>
        public void Update() {
            this.Current.ItemArray = this.Buffer;
            _workspace.Save();
        }
    }

    /// <summary>
    /// Stock transactions of one stock record.
    /// </summary>
    public class StockTran : Records {
        internal StockTran(DataTable table, IList<DataRow> rows)
            : base(table, rows) {
        }
    }
}
