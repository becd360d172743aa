using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// The auto-complete list used as a drop-down: a list button at the right end of the text box
    /// opens the whole list, and AllowEdit = false keeps the text box from being typed into.
    /// </summary>
    public class CTL_MultiColumnsComboBox : CTL_AutoComplete
    {
        #region COMPONENT
        private Button btList = new Button();
        #endregion COMPONENT

        #region PROPERTIES
        private bool allowEdit = true;
        public bool AllowEdit
        {
            get { return allowEdit; }
            set
            {
                allowEdit = value;
                textBox.ReadOnly = !allowEdit;
            }
        }
        #endregion PROPERTIES

        #region CONSTRUCTOR
        public CTL_MultiColumnsComboBox(ref TextBox textBox, string[] tableNames, string[] selectFields, string sqlWhere, string[] orderFields, string[] conditionFields)
            : base(ref textBox, tableNames, selectFields, sqlWhere, orderFields, conditionFields)
        {
            start();
        }

        public CTL_MultiColumnsComboBox(ref TextBox textBox, string[] tableNames, string[] selectFields, string sqlWhere, string[] orderFields, SortDirection sortDirection, string[] conditionFields)
            : base(ref textBox, tableNames, selectFields, sqlWhere, orderFields, sortDirection, conditionFields)
        {
            start();
        }

        public CTL_MultiColumnsComboBox(ref TextBox textBox, string[] tableNames, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere, string[] orderFields, string[] conditionFields)
            : base(ref textBox, tableNames, joinFields, joinTypes, selectFields, sqlWhere, orderFields, conditionFields)
        {
            start();
        }

        public CTL_MultiColumnsComboBox(ref TextBox textBox, string[] tableNames, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere, string[] orderFields, SortDirection sortDirection, string[] conditionFields)
            : base(ref textBox, tableNames, joinFields, joinTypes, selectFields, sqlWhere, orderFields, sortDirection, conditionFields)
        {
            start();
        }

        private void start()
        {
            btList.Text = "▼";
            btList.Font = new Font("Tahoma", 6.75F);
            btList.Padding = new Padding(0);
            btList.TabStop = false;
            btList.Cursor = Cursors.Hand;
            btList.Click += new EventHandler(btList_Click);
            textBox.VisibleChanged += new EventHandler(textBox_VisibleChanged);
            this.EnabledChanged += new EventHandler(CTL_MultiColumnsComboBox_EnabledChanged);
            ResetListButtonLayout();
        }
        #endregion CONSTRUCTOR

        #region PUBLIC MEMBERS
        /// <summary>
        /// Opens the list with every item, whatever the text box holds.
        /// </summary>
        public void ShowControl()
        {
            this.Filter = false;
            this.IsShowList = true;
        }

        /// <summary>
        /// Puts the list button back at the right end of the text box, at the text box's height.
        /// </summary>
        public void ResetListButtonLayout()
        {
            if (textBox.Parent == null) return;
            if (btList.Parent != textBox.Parent) textBox.Parent.Controls.Add(btList);
            btList.Size = new Size(textBox.Height, textBox.Height);
            btList.Location = new Point(textBox.Right - btList.Width, textBox.Top);
            btList.BringToFront();
        }
        #endregion PUBLIC MEMBERS

        #region CONTROL EVENT
        private void btList_Click(object sender, EventArgs e)
        {
            ShowControl();
            if (this.Visible) this.GridView.Focus();
        }

        private void textBox_VisibleChanged(object sender, EventArgs e)
        {
            btList.Visible = textBox.Visible;
        }

        private void CTL_MultiColumnsComboBox_EnabledChanged(object sender, EventArgs e)
        {
            btList.Enabled = this.Enabled;
        }
        #endregion CONTROL EVENT
    }
}
