using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Diagnostics;

namespace SolraRel.GUI
{
    /// <summary>
    /// This class allows making Listview Subitems behave like cells in DatagridView
    /// i.e. , the cell can either behave as combobox or an editable text box.
    /// The class behaves like a normal listview control.
    /// </summary>
    public class SolraRelEditORComboboxListCtrl : ListView
    {
        int _row = -1, _col = -1;
        TextBox textBox = new TextBox();
        ComboBox comboBox= new ComboBox();
        Dictionary<SubItem, StringCollection> dictionary = new Dictionary<SubItem, StringCollection>();
        private bool _addSubItem;
        private bool _hideComboAfterSelChange;
        private bool mouseDown;

        /// <summary>
        /// Constructor
        /// </summary>
        public SolraRelEditORComboboxListCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If set the new sub items will be added when the last added subitem
        /// has been modified.
        /// </summary>
        public bool AddSubItem
        {
            set { _addSubItem = value; }
        }

        /// <summary>
        /// Hide ComboBox after there is a selection change.
        /// </summary>
        public bool HideComboAfterSelChange
        {
            set { _hideComboAfterSelChange = value; }
        }

        #region IContainer stuff

        /// <summary>
        /// Container IContainer object to implement.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes the textbox and combobox.
        /// </summary>
        private void InitializeComponent()
        {
            textBox.Visible = false;
            textBox.BorderStyle = BorderStyle.FixedSingle;
            textBox.Leave += new EventHandler(textBox_Leave);

            comboBox.Visible = false;
            Controls.Add(comboBox);
            Controls.Add(textBox);
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
        }
        
        #endregion

        /// <summary>
        /// This function needs to be called for subitems that are editable.
        /// </summary>
        /// <param name="row">Row of the Subitem</param>
        /// <param name="col">Column of the Subitem</param>
        public void AddEditableCell(int row, int col)
        {
            // Adding the same SubItem object twice would throw, but each call makes a new object,
            // so repeated calls add duplicate entries and GetKey returns whichever is met first.
            dictionary.Add(new SubItem(row, col), null);
        }

        /// <summary>
        /// Gets the Rectangle for the Subitem under cursor.
        /// </summary>
        /// <param name="point"><c>Point</c> containg the Cursor position</param>
        /// <returns></returns>
        private RECTANGLE GetRectangle(Point point)
        {
            RECTANGLE rect = new RECTANGLE();
            // Reset first so that a point outside any item leaves both at -1, which callers test
            // before touching Items.
            _row = _col = -1;

            ListViewItem item = GetItemAt(point.X, point.Y);

            if (item != null)
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    // LVM_GETSUBITEMRECT reads the subitem index from top and the LVIR_ flag from
                    // left on input; left 0 is LVIR_BOUNDS.
                    rect.top = i + 1;
                    rect.left = 0;
                    try
                    {
                        int resp = SendMessageClass.SendMessage(Handle,
                                        SendMessageClass.LVM_GETSUBITEMRECT, item.Index, ref rect);
                        
                        // A zero reply is turned into a Win32Exception so the failure is traced
                        // and the loop goes on to the next column.
                        if (resp != 0)
                        {
                            // A point left of subitem 1 lies in the first column, so it maps to
                            // column 0.
                            if (point.X < rect.left)
                            {
                                _row = item.Index;
                                _col = 0;
                                break;
                            }
                            else if (point.X >= rect.left && point.X <= rect.right)
                            {
                                _row = item.Index;
                                _col = i + 1;
                                break;
                            }
                        }
                        else
                            throw new Win32Exception();
                    }
                    catch (Win32Exception eW32)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Exception while getting rectangle subitem, {0}",eW32.Message));
                    }
                }
            }

            return rect;
        }

        /// <summary>
        /// This function needs to be called for subitems that can either be edited or   chosen from the 
        /// combobox.
        /// </summary>
        /// <param name="row">Row of the Subitem</param>
        /// <param name="col">Column of the Subitem</param>
        /// <param name="data">StringCollection containg the StringCollection to be displayed in the combobox</param>
        public void AddComboBoxCell(int row, int col, StringCollection data)
        {
            dictionary.Add(new SubItem(row,col),data);
        }

		/// <summary>
		/// This function needs to be called for cells that can either be edited or chosen from the 
		/// combobox.
		/// </summary>
		/// <param name="row">Row of the Subitem</param>
		/// <param name="col">Column of the Subitem</param>
		///<param name="data">String[]</param>
		public void AddComboBoxCell(int row, int col, string[] data)
		{
			try
			{
				// A null array makes AddRange throw; the exception is only traced and no cell is
				// registered.
				StringCollection coll = new StringCollection();
				coll.AddRange(data);
				AddComboBoxCell(row, col, coll);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.ToString());
			}
		}

        /// <summary>
        /// Shows the combo box with datasource of StringCollection data.
        /// </summary>
        /// <param name="location">Location of the <c>ComboBox</c></param>
        /// <param name="sz">Size of the <c>ComboBox</c></param>
        /// <param name="data">StringCollection for <c>ComboBox</c> datasource</param>
        private void ShowComboBox(Point location, Size sz, StringCollection data)
        {
            try
            {
                comboBox.Size = sz;
                comboBox.Location = location;

                comboBox.Items.Clear();
                foreach (string s in data)
                {
                    comboBox.Items.Add(s);
                }

                // An index out of range here is swallowed, leaving the combo hidden.
                comboBox.Text = Items[_row].SubItems[_col].Text;

                comboBox.DropDownWidth = GetValuesforDropDownWidth(data);

                comboBox.Show();
            }
            catch (ArgumentOutOfRangeException)
            { }
        }

        /// <summary>
        /// Shows the <c>Textbox</c> at the specified location and of the given size
        /// </summary>
        /// <param name="location">Location of the TextBox</param>
        /// <param name="sz">Size of the textbox</param>
        private void ShowTextBox(Point location, Size sz)
        {
            try
            {
                textBox.Size = sz;

                textBox.Location = location;
                
                textBox.Text = Items[_row].SubItems[_col].Text;

                textBox.Show();
                textBox.Focus();
            }
            catch(ArgumentOutOfRangeException)
            { }

        }

        /// <summary>
        /// Mouse Up event handler for the listview . If any combobox is already visible 
        /// this function hides it(calls when mouse up for the next selection is performed).
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                // Any open editor is hidden on every mouse up, even when none is then shown.
                textBox.Visible = comboBox.Visible = false;
                // Only a press that started inside this control opens an editor, and only in
                // Details view with full row select.
                if (!mouseDown) return;
                if (!FullRowSelect || View != View.Details) return;
                mouseDown = false;
                
                RECTANGLE rect = GetRectangle(new Point(e.X,e.Y));
                if(_row!=-1 && _col!=-1)
                {
                    // The lookup is by matching row and column, not by dictionary key equality,
                    // because SubItem does not override Equals.
                    SubItem cell = GetKey(new SubItem(_row, _col));
                    if(cell!=null)
                    {
                        Size sz = new Size(Columns[_col].Width, Items[_row].Bounds.Height);
                        // For column 0 the box starts at x 0, since the bounds for that subitem
                        // cover the whole row.
                        Point location = (_col == 0) ? new Point(0, rect.top) : new Point(rect.left, rect.top);
                        // Padding the row before showing an editor keeps SubItems[_col] in range
                        // when the row has fewer cells than columns.
                        ValidateAndAddSubItems();
                        // A null collection marks a text cell; any other value is the combo list
                        // for that cell.
                        if (dictionary[cell] == null)
                        {
                            ShowTextBox(location, sz);
                        }
                        else
                        {
                            ShowComboBox(location, sz, dictionary[cell]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mouse Down event handler for the <c>ListView</c>. Hides the
        /// <see cref="ComboBox"/> and <see cref="TextBox"/> on mouse down.
        /// </summary>
        /// <param name="e"><c>MouseEventArgs</c></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                mouseDown = true;

                comboBox.Hide();
                textBox.Hide();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Validates that there are enough SubItems and then adds new SubItems if required
        /// Function called on mouse up.
        /// </summary>
        private void ValidateAndAddSubItems()
        {
            try
            {
                // Rows only grow while AddSubItem is set; otherwise a short row is left as is.
                while (Items[_row].SubItems.Count < this.Columns.Count && _addSubItem)
                {
                    Items[_row].SubItems.Add("");
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Gets the Dictionary Key that corresponds to the cell.It takses care of 
        /// all the cases for row=-1 and col=-1
        /// </summary>
        /// <param name="cell"><c>Subitem</c> cell</param>
        /// <returns><c>Subitem</c> corresponding to the key in the dictionary</returns>
        private SubItem GetKey(SubItem cell)
        {
            try
            {
                foreach (SubItem c in dictionary.Keys)
                {
                    if (c.row == cell.row && c.col == cell.col) return c;
                    // A row of -1 acts as a wildcard for the whole column, a column of -1 for the
                    // whole row, and -1 for both matches every cell. The first key in enumeration
                    // order that matches wins.
                    if (c.row == -1 && c.col == cell.col) return c;
                    if (c.row == cell.row && c.col == -1) return c;
                    if (c.row == -1 && c.col == -1) return c;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }
        
        /// <summary>
        /// Gets the values for <c>ComboBox.DropDownWidth</c>.
        /// </summary>
        /// <param name="data"><c>StringCollection</c>Data for the 
        ///  <c>ComboBox.Datasource</c></param>
        /// <returns>int</returns>
        private int GetValuesforDropDownWidth(StringCollection data)
        {
            // An empty list keeps the drop-down as wide as the box itself.
            if (data.Count == 0) return comboBox.Width;

            string s = data[0];
            foreach (string t in data)
            {
                if (s.Length < t.Length) s = t;
            }
            // The width comes from the longest string by character count, measured in the list
            // view's font.
            return (int)this.CreateGraphics().MeasureString(s, Font).Width;
        }

        /// <summary>
        /// Textbox lost focus event handler removes the <c>TextBox</c>
        /// from view.
        /// </summary>
        /// <param name="sender"><c>object</c> sender</param>
        /// <param name="e"><c>EventArgs</c></param>
        void textBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_row != -1 && _col != -1)
                {
                    // The edit is written back when focus leaves the box; there is no cancel path.
                    Items[_row].SubItems[_col].Text = textBox.Text;
                    textBox.Hide();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// SelectedIndexChanged event handler for the <c>ComboBox</c> sets
        /// DisplayMember for the corresponding Item based on the <c>ComboBox</c> selection.
        /// </summary>
        /// <param name="sender"><c>object</c> sender</param>
        /// <param name="e"><c>EventArgs</c></param>
        void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_row != -1 && _col != -1)
                {
                    Items[_row].SubItems[_col].Text = comboBox.Text;

                    // Setting the selection in code also raises this event and writes the cell.
                    comboBox.Visible = !_hideComboAfterSelChange;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region SubItem
        
        /// <summary>
        /// A plain key type with no value equality; -1 in either field acts as a wildcard in
        /// GetKey.
        /// </summary>
        internal class SubItem
        {
            public readonly int row;
            public readonly int col;

            public SubItem(int row, int col)
            {
                this.row = row;
                this.col = col;
            }
        }

        #endregion

        #region SendMessageClass stuff

        /// <summary>
        /// Encasulates the unmanaged calls
        /// </summary>
        internal class SendMessageClass
        {
            public const int LVIR_BOUNDS = 0;
            /// <summary>
            /// The value of LVM_GETSUBITEMRECT, which is LVM_FIRST (0x1000) plus 56.
            /// </summary>
            public const int LVM_GETSUBITEMRECT = 4152;

            [DllImport("user32.dll", SetLastError = true)]
            public static extern Int32 SendMessage(IntPtr hWnd, Int32 messageID, Int32 wParam, ref RECTANGLE lParam);

        }

        /// <summary>
        /// <c>RECTANGLE</c> stucture.
        /// </summary>
        internal struct RECTANGLE
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        #endregion
    }
}
