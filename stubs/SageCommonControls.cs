// Stand-in for the list control library (namespace Sage.Common.Controls), which can't be had
// here. Written from this program's callers, on a Windows Forms ListView: it shows a bound list's
// objects as rows, with check boxes bound to the objects' CheckedDisplayMember property.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sage.Common.Controls {
    /// <summary>
    /// Where a column's caption stands.
    /// </summary>
    public enum CaptionAlignment {
        Left,
        Right
    }

    /// <summary>
    /// A list of bound objects, one row each.
    /// </summary>
    public class List : ListView, ISupportInitialize {
        private object _dataSource;

        /// <summary>
        /// Constructor.
        /// </summary>
        public List() {
            this.View = View.Details;
            this.FullRowSelect = true;
        }

        #region held values

        /// <summary>
        /// Held only: nothing sorts here.
        /// </summary>
        public bool AllowSort { get; set; }

        /// <summary>
        /// Held only: there is no card view here.
        /// </summary>
        public int CardWidth { get; set; }

        /// <summary>
        /// Held only: rows have no children here.
        /// </summary>
        public string ChildMember { get; set; }

        /// <summary>
        /// Held only.
        /// </summary>
        public ContextMenuStrip CustomContextMenu { get; set; }

        /// <summary>
        /// Held only.
        /// </summary>
        public Color FaintHighlightColor { get; set; }

        /// <summary>
        /// Held only: rows are not grouped here.
        /// </summary>
        public string GroupMember { get; set; }

        /// <summary>
        /// Held only.
        /// </summary>
        public object ListPresenter { get; set; }

        /// <summary>
        /// Held only: there is no totals row here.
        /// </summary>
        public string TotalText { get; set; }

        #endregion

        /// <summary>
        /// The bound objects' property that each row's check box shows and sets.
        /// </summary>
        public string CheckedDisplayMember { get; set; }

        /// <summary>
        /// Whether rows have check boxes.
        /// </summary>
        public bool ShowCheckBoxes {
            get { return this.CheckBoxes; }
            set { this.CheckBoxes = value; }
        }

        /// <summary>
        /// The ticked rows.
        /// </summary>
        public new CheckedRows CheckedItems {
            get { return new CheckedRows(this); }
        }

        /// <summary>
        /// The bound list: one row per object, each column showing the property named by its
        /// DisplayMember.
        /// </summary>
        public object DataSource {
            get { return _dataSource; }
            set {
                _dataSource = value;
                this.Items.Clear();
                if (value == null) {
                    return;
                }

                foreach (object source in (IEnumerable)value) {
                    ListItem item = new ListItem();
                    item.Tag = source;
                    for (int index = 0; index < this.Columns.Count; index++) {
                        object shown = Read(source, ((ListColumn)this.Columns[index]).DisplayMember);
                        string text = shown == null ? string.Empty : shown.ToString();
                        if (index == 0) {
                            item.Text = text;
                        } else {
                            item.SubItems.Add(text);
                        }
                    }

                    if (this.CheckBoxes && !string.IsNullOrEmpty(this.CheckedDisplayMember)) {
                        item.Checked = (bool)Read(source, this.CheckedDisplayMember);
                    }

                    this.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Writes a row's tick into its object.
        /// </summary>
        protected override void OnItemChecked(ItemCheckedEventArgs e) {
            if (e.Item.Tag != null && !string.IsNullOrEmpty(this.CheckedDisplayMember)) {
                TypeDescriptor.GetProperties(e.Item.Tag)[this.CheckedDisplayMember].SetValue(e.Item.Tag, e.Item.Checked);
            }

            base.OnItemChecked(e);
        }

        /// <summary>
        /// Nothing to do before initialisation.
        /// </summary>
        public void BeginInit() {
        }

        /// <summary>
        /// Nothing to do after initialisation.
        /// </summary>
        public void EndInit() {
        }

        /// <summary>
        /// Reads an object's property by name.
        /// </summary>
        private static object Read(object source, string member) {
            return TypeDescriptor.GetProperties(source)[member].GetValue(source);
        }

        /// <summary>
        /// The ticked rows of a list.
        /// </summary>
        public class CheckedRows {
            private List _owner;

            internal CheckedRows(List owner) {
                _owner = owner;
            }

            /// <summary>
            /// Unticks every ticked row.
            /// </summary>
            public void Clear() {
                foreach (ListItem item in _owner.Items) {
                    item.Checked = false;
                }
            }
        }
    }

    /// <summary>
    /// A row of a list.
    /// </summary>
    public class ListItem : ListViewItem {
    }

    /// <summary>
    /// A column of a list.
    /// </summary>
    public class ListColumn : ColumnHeader {
        private CaptionAlignment _alignment;
        private ContentAlignment _contentAlignment;

        /// <summary>
        /// Held only.
        /// </summary>
        public bool AutoSize { get; set; }

        /// <summary>
        /// Held only.
        /// </summary>
        public string SavedMementoName { get; set; }

        /// <summary>
        /// The bound objects' property that this column shows.
        /// </summary>
        public string DisplayMember { get; set; }

        /// <summary>
        /// The column's header text.
        /// </summary>
        public string Caption {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Where the caption stands.
        /// </summary>
        public CaptionAlignment Alignment {
            get { return _alignment; }
            set {
                _alignment = value;
                this.TextAlign = value == CaptionAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// Where the cells' text stands; a list view aligns it with the caption.
        /// </summary>
        public ContentAlignment ContentAlignment {
            get { return _contentAlignment; }
            set {
                _contentAlignment = value;
                string name = value.ToString();
                this.TextAlign = name.EndsWith("Right") ? HorizontalAlignment.Right
                    : name.EndsWith("Center") ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
    }
}
