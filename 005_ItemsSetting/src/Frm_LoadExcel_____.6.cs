/*
 * Builds the goods-data Excel import form's type-selection dialog, template viewer, XML
 * column-mapping reader and grid highlighting. The type dialog is kept in a field, so it is
 * created once and reused until disposed. Its Boiled event pushes the chosen type back into the
 * form. The form's close handler shuts the dialog. The XML reader turns a master/detail template
 * into a table whose first group of field names becomes the columns.
 */
using Common;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_商品资料 : FrmBaseFrame
    {
        private void btn_选择分类_Click(object sender, EventArgs e)
        {
            // A disposed or never-created dialog is rebuilt, so the Boiled handler is subscribed
            // only once per dialog instance.
            if (_FrmD_SelectType == null || _FrmD_SelectType.IsDisposed)
            {
                _FrmD_SelectType = new FrmD_SelectGoodsType();
                _FrmD_SelectType._CheckBoxes = false;
                _FrmD_SelectType._CanEditTree = true;
                _FrmD_SelectType.TopMost = true;
                _FrmD_SelectType._is注册事件 = true;
                _FrmD_SelectType.Boiled += new FrmD_SelectGoodsType.BoiledEventHandler(_FrmD_SelectType_Boiled);
                AttachOwnedForm(this, _FrmD_SelectType);
            }
            _FrmD_SelectType.Show();
        }

        void _FrmD_SelectType_Boiled(object sender)
        {
            if (_FrmD_SelectType != null)
            {
                // Applies the dialog's selected type, then refreshes the hint label so it reflects
                // that type.
                Set_设置分类(_FrmD_SelectType._oGoodsType);
                lb_商品分类提示.Text = Get_未设置分类提示信息();
            }
        }

        private void Frm_LoadExcel_商品资料_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing only a visible dialog; a hidden or already-closed one is left alone.
            if (_FrmD_SelectType != null && _FrmD_SelectType.Visible)
            {
                _FrmD_SelectType.Close();
            }
        }

        #region  读取xml文件 返回出错消息
        private DataTable ReadXml_商品资料(string str_XmlFilePath)
        {
            XmlDocument doc = new XmlDocument(); //创建类对象
            // With a null resolver, no external DTDs or entities are fetched while loading.
            doc.XmlResolver = null;
            doc.Load(str_XmlFilePath);
            MemoryStream SaveAndGetMemery = new MemoryStream();
            // Re-serialising into a memory stream lets DataSet.ReadXml infer the 主表 and 明细表 tables
            // from the document.
            doc.Save(SaveAndGetMemery);
            SaveAndGetMemery.Position = 0;
            DataSet ds = new DataSet();
            ds.ReadXml(SaveAndGetMemery);
            ds.Relations.Clear();
            // Any inferred relations are dropped first so the 属性名 link can be added under a known
            // name.
            ds.Relations.Add("主从关系", ds.Tables["主表"].Columns["属性名"], ds.Tables["明细表"].Columns["属性名"]);

            DataTable dt = new DataTable("表名");
            dt.Columns.Add("属性名");
            dt.Columns.Add("状态");
            dt.Columns.Add("名称");
            dt.Columns.Add("字段");
            foreach (DataRow dr in ds.Relations["主从关系"].ParentTable.Rows)
            {
                string 属性名 = dr[0].ToString();
                string 状态 = dr[1].ToString();
                string 名称 = "";
                string 字段 = "";
                DataRow[] drs = dr.GetChildRows("主从关系");
                // With several child rows, only the last one's 名称 and 字段 are kept.
                foreach (DataRow drChild in drs)
                {
                    名称 = drChild[0].ToString();
                    字段 = drChild[1].ToString();
                }
                dt.Rows.Add(new object[] { 属性名, 状态, 名称, 字段 });
            }

            #region 放到数组中 方便传递接收
            ArrayList arr = new ArrayList();
            DataTable dtMerge = new DataTable();
            int 序号 = 0;
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                string 状态 = dt.Rows[j][1].ToString();
                string 字段 = dt.Rows[j][3].ToString();
                // A group of 字段 values is flushed whenever 状态 leaves the current 序号, or on the
                // last row, before that row's 字段 is added. For example, with states 0,0,1,2 and
                // fields a,b,c,d, the result has columns a,b and one row c. A non-numeric 状态 makes
                // Convert.ToInt32 throw.
                if (序号 != Convert.ToInt32(状态) || j == dt.Rows.Count - 1)
                {
                    // Group 0 supplies the column names; each later group becomes one data row.
                    if (序号 == 0)
                    {
                        for (int i = 0; i < arr.Count; i++)
                        {
                            dtMerge.Columns.Add(arr[i].ToString());
                        }
                    }
                    else
                    {
                        dtMerge.Rows.Add(arr.ToArray());
                    }
                    arr.Clear();
                    序号++;
                }
                arr.Add(字段);
            }

            return dtMerge;

            #endregion
        }
        #endregion

        private void btn_查看模板_Click(object sender, EventArgs e)
        {
            try
            {
                // The template sits in a Templet folder beside the startup directory's parent.
                string filePath = GetStartupPath() + "\\..\\Templet\\商品资料.xml";
                if (!File.Exists(filePath))
                {
                    MessageBoxEx.Show("未找到Excel的导出模板");
                    return;
                }
                // Opens the file with whatever program the system associates with .xml.
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("打开Excel的导出模板失败,检查相关的程序");
                return;
            }
            
        }

        private void dgv_Main_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //画到最后一行时检查必填分类,未选择分类的单元格标红
            if (e.RowIndex != dgv_Main.Rows.Count - 1)
            {
                return;
            }
            // The check runs once per paint pass, when the last row is drawn, and then covers
            // every row.
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                if (!is必填分类(i))
                {
                    continue;
                }
                // An empty cell converts to 0, so a required row with no type is painted red.
                int 分类 = Convert.ToInt32(dgv_Main.Rows[i].Cells["type"].Value);
                if (分类 > 0)
                {
                    continue; //检查下一行
                }
                dgv_Main.Rows[i].Cells["一级分类"].Style.BackColor = Color.Red;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
