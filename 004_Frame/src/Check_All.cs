/*
 * Makes a header "select all" check box for a DataGridView column that holds 1 or 0 per row.
 * Assigning dgv_Using hooks the grid's mouse, scroll, width and data-source events and this
 * control's own Click. A header click writes 1 or 0 into every row's cell in the dgv_ColumnName
 * column. A cell click in that column flips the cell and recounts the rows holding 1, and the
 * header's Checked state follows that count. Scroll and width events move the box so it stays
 * centred over the column.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Frame
{
    /// <summary>
    /// 创建用途 ：DataGridView全选checkBox组件，
    /// 使用时传入一个DataGridView
    /// </summary>
    public class Check_All  : System.Windows.Forms.CheckBox
    {
        private System.ComponentModel.IContainer components = null;


       

        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// 实现全选checkBox的那个DataGridView
        /// </summary>
        private System.Windows.Forms.DataGridView _dgv_Using;
        /// <summary>
        /// Name of the grid column the box controls; it must name an existing column before the
        /// grid is clicked, because the cells are looked up by this name.
        /// </summary>
        private string _ColumnName;
        /// <summary>
        /// Number of rows whose cell holds 1. Each cell click rebuilds it, and Set_chkState
        /// compares it with RowCount.
        /// </summary>
        private int _checkedCount;

       protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when called from Dispose() rather than from
            // finalization, then lets the base CheckBox clean up.
            if (disposing)
            {
            if (components != null)
            {
              components.Dispose();
            }
            }
            base.Dispose(disposing);
        }

       #region Component Designer generated code
       /// <summary>
       /// 设计器支持所需的方法 - 不要使用代码编辑器修改
       /// 此方法的内容。
       /// </summary>
       private void InitializeComponent()
       {
           this.checkBox1 = new System.Windows.Forms.CheckBox();
           // 
           // checkBox1
           // 
           this.checkBox1.AutoSize = true;
           this.checkBox1.Location = new System.Drawing.Point(0, 0);
           this.checkBox1.Name = "checkBox1";
           this.checkBox1.Size = new System.Drawing.Size(104, 24);
           this.checkBox1.TabIndex = 0;
           this.checkBox1.Text = "checkBox1";
           this.checkBox1.UseVisualStyleBackColor = true;

       }
       #endregion

       //属性



        public System.Windows.Forms.DataGridView dgv_Using
        {
            get
            {
                return _dgv_Using;
            }
            set
            {
                _dgv_Using = value;
                // The handlers are attached each time a non-null grid is assigned. Click is hooked
                // on this control itself, so clicking the header box fills the whole column.
                if (_dgv_Using != null)
                {
                    _dgv_Using.CellMouseDown+=new DataGridViewCellMouseEventHandler(DataGridView_cellClick);
                    this.Click +=new EventHandler(checkBox1_Click);
                    _dgv_Using.Scroll +=new ScrollEventHandler(dgv_Scoll);
                    _dgv_Using.ColumnWidthChanged +=new DataGridViewColumnEventHandler(dgv_columnwidthChang);
                    _dgv_Using.RowHeadersWidthChanged +=new EventHandler(dgv_RowHeadersWidthChanged);
                    _dgv_Using.DataSourceChanged +=new EventHandler(_dgvUing_DataSourceChanged);
                }
            }
        }

        public string dgv_ColumnName
        {
            get
            {
                return _ColumnName;
            }
            set
            {
                _ColumnName = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
       public Check_All()
        {
            InitializeComponent();

            _ColumnName ="";
        }

        public Check_All(System.ComponentModel.IContainer container)
        {
            //
            // Windows.Forms 类撰写设计器支持所必需的
            //
            container.Add(this);
             _ColumnName ="";
            InitializeComponent();
        }


        /// <summary>
        /// 重新设置位置这是写了许多属性都要通过这个方法来设置位置
        /// </summary>
        private void ReSet_position()
        {
            if (_dgv_Using.Columns[_ColumnName] != null)
            {
                // Centres the box over the column and shifts it by the horizontal scroll offset.
                // Example: grid Left 10, row headers 40, column width 60, box width 16 and no
                // scrolling give 10 + 40 + (60 - 16) / 2 - 0 = 72.
                this.Left = _dgv_Using.Left + _dgv_Using.RowHeadersWidth + (_dgv_Using.Columns[_ColumnName].Width - this.Width) / 2 - _dgv_Using.HorizontalScrollingOffset;
            }
        }

        #region 使用这个DataGridView的全选CheckBox的时间事件


        //点击标题中的那个全选CheckBox
        private void checkBox1_Click(object sender, System.EventArgs e)
        {
            // With no rows there is nothing to set, and the count is left as it was.
            if (_dgv_Using.RowCount < 1)
            {
                return;
            }
            // Click is raised after the CheckBox has already toggled, so this reads the new state
            // the user chose.
            if (this.Checked==true)
            {
                _checkedCount = 0;
                for (int i = 0; i < _dgv_Using.RowCount; i++)
                {
                    this._dgv_Using.Rows[i].Cells[_ColumnName].Value = 1;
                    _checkedCount++;
                }
            }
            else
            {
                for (int i = 0; i < _dgv_Using.RowCount; i++)
                {
                    this._dgv_Using.Rows[i].Cells[_ColumnName].Value = 0;

                }
                _checkedCount = 0;
            }
        }

        //点击表格中的checkBox
        private void DataGridView_cellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The count is cleared before the guards, so it is reset even when the click falls
            // outside the column.
            _checkedCount = 0;
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            if (_dgv_Using == null)
            {
                return;
            }
            if (this._dgv_Using.Columns[e.ColumnIndex].Name != this._ColumnName)
            {
                return;
            }

            // Recounts the checked rows before the toggle, so the result includes the clicked
            // cell's old value.
            int i = 0;
            while (i < this._dgv_Using.Rows.Count)
            {
                if (DataType.int_from_obj(this._dgv_Using.Rows[i].Cells[_ColumnName].Value) == 1)
                {
                    _checkedCount++;
                }
                i++;
            }

            int oldValue = 0;
            if (this._dgv_Using.Rows[e.RowIndex].Cells[this._ColumnName].Value != null)
            {
                oldValue = DataType.strToInt(this._dgv_Using.Rows[e.RowIndex].Cells[this._ColumnName].Value.ToString());
            }
            // Flips between 0 and 1, and the count is then adjusted. Example: 3 rows with 2
            // checked; clicking a 0 cell gives a count of 3, so the header becomes checked.
            this._dgv_Using.Rows[e.RowIndex].Cells[this._ColumnName].Value = 1 - oldValue;
            if (1 - oldValue != 0)
            {
                _checkedCount++;
            }
            else
            {
                _checkedCount--;
            }
            Set_chkState();
        }

        //横向滚动条发生滚动时重新设置全选CheckBox的位置
        private void dgv_Scoll(object sender, ScrollEventArgs e)
        {
            ReSet_position();
        }

        //当列宽发生变化时重新设置全选CheckBox的位置
        private void dgv_columnwidthChang(object sender, DataGridViewColumnEventArgs e)
        {
            if (this._ColumnName == e.Column.Name)
            {
                ReSet_position();
                // Hides the box while its left edge would sit over the row headers.
                if (this.Left < this._dgv_Using.Left + this._dgv_Using.RowHeadersWidth)
                {
                    this.Visible = false;
                }
                else
                {
                    this.Visible = true;
                }
            }

        }
        //当第一列的宽度发生变化时重新设置全选Checkbox
        private void dgv_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            ReSet_position();
        }

        //数据源发生改变时
        private void _dgvUing_DataSourceChanged(object sender, EventArgs e)
        {
            // Setting Checked in code does not raise Click, so the cell values are left unchanged.
            this.Checked = false;
            this._checkedCount = 0;
        }


        //全选chocBox状态设置
        private void Set_chkState()
        {
            // A count above RowCount leaves Checked unchanged. Only an exact match checks the
            // header, and any lower count clears it.
            if (_checkedCount >= _dgv_Using.RowCount)
            {
                if (_checkedCount == _dgv_Using.RowCount)
                {
                    this.Checked = true;
                }
            }
            else
            {
                this.Checked = false;
            }
        }
        #endregion


    }
}
