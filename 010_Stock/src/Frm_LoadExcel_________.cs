using System;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;
using Finance;
using Frame;
using Parameters;

namespace Stock
{
    public partial class Frm_LoadExcel_销售订单商品导入 : FrmBaseFrame
    {
        private void btn_查看模板_Click(object sender, EventArgs e)
        {
            try
            {
                string str_文件名 = Frame.System.GetStartupPath() + @"\ExcelTemplates\商品.xls";
                if (global::System.IO.File.Exists(str_文件名))
                {
                    System.Diagnostics.Process.Start(str_文件名);
                }
                else
                {
                    Method.ShowMessageBoxError("模板文件不存在!");
                }
            }
            catch (Exception)
            {
                Method.ShowMessageBoxError("打开失败,可能系统未安装上Microsoft Office软件");
            }
        }

        private void btn_修改_Click(object sender, EventArgs e)
        {
            FrmD_选择商品匹配方式 f = new FrmD_选择商品匹配方式();
            f.is使用批号 = false;
            if(f.ShowDialog() != DialogResult.Cancel)
            {
                txt_匹配方式.Text = Method.GetColumnValue("select 匹配规则 from OSUSER_WFKGSPRT where id=1", "匹配规则", "匹配规则", "");
            }
        }

        private void btn_开始匹配_Click(object sender, EventArgs e)
        {
            dgv_Main.Rows.Clear();
            _匹配方式 = txt_匹配方式.Text.Trim();
            if (_匹配方式 == "")
            {
                Method.ShowMessageBoxError("请先指定商品的匹配方式!");
                return;
            }
            _int_多匹配数 = _int_匹配数 = _int_无匹配数 = 0;

            //检查excel中是否含有必填字段
            string str1 = Check_Excel文件中的字段();
            if (str1 != "")
            {
                Method.ShowMessageBoxError(str1 + " 缺少用于匹配的列!");
                return;
            }

            //对导入的数据进行遍历,以便找到最大匹配数
            AddData();
            this.lb_提示1.Text = "最大匹配数: " + _int_匹配数 +" 个";
            this.lb_提示2.Text = "多匹配数: " + _int_多匹配数 + "   无匹配数: " + _int_无匹配数 + " 个";
        }

        private void AddData()
        {
            if (_匹配方式 == "")
            {
                return;
            }
            Frm_进度条 frm = new Frm_进度条();
            frm.OpenFrm();
            frm.Refresh();
            try
            {
                //添加数据
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    if (_dt.Rows[i][col_导入批号_命名.Name] != null && _dt.Rows[i][col_导入批号_命名.Name].ToString() != "" &&
                        _dt.Rows[i][col_数量.Name] != null &&
                        _dt.Rows[i][col_数量.Name].ToString() != "")    //商品名称 数量不能为空
                    {
                        string sql = "";
                        for (int j = 0; j < _dt.Columns.Count; j++)
                        {
                            string _dtColumnsname = _dt.Columns[j].ToString();
                            if (_dtColumnsname != col_生产企业.Name && is_字段符合匹配条件(_匹配方式, _dtColumnsname))
                            {
                                sql = sql + _dtColumnsname + " like '%" + _dt.Rows[i][j].ToString().Replace("'", "''") + "%' and ";
                            }
                        }

                        sql = sql.Trim().TrimEnd('d').TrimEnd('n').TrimEnd('a');
                        Parameters.os_Goods obj_os_goods = (Parameters.os_Goods)DataBase.DeserializeData(sql);

                        dgv_Main.Rows.Add();
                        DataGridViewRow row = dgv_Main.Rows[dgv_Main.Rows.Count - 1];

                        if (obj_os_goods == null || obj_os_goods.objs == null || obj_os_goods.objs.Length < 1)
                        {
                            row.Cells[col_匹配结果.Name].Value = "无匹配";
                            _int_无匹配数++;
                        }
                        else if (obj_os_goods.objs.Length == 1)
                        {
                            row.Cells[col_匹配结果.Name].Value = "一对一";
                            row.Cells[col_商品编号.Name].Value = obj_os_goods.objs[0].GetJson();
                            _int_匹配数++;
                        }
                        else if (obj_os_goods.objs.Length > 1)
                        {
                            row.Cells[col_匹配结果.Name].Value = "多匹配";
                            _int_多匹配数++;
                        }


                        if (_dt.Columns.Contains(col_商品条形码.Name))
                        {
                            row.Cells[col_商品条形码.Name].Value = _dt.Rows[i][col_商品条形码.Name];
                        }

                        if (_dt.Columns.Contains(col_商品名称.Name))
                        {
                            row.Cells[col_商品名称.Name].Value = _dt.Rows[i][col_商品名称.Name];
                        }
                        if (_dt.Columns.Contains(col_生产企业.Name))
                        {
                            row.Cells[col_生产企业.Name].Value = _dt.Rows[i][col_生产企业.Name];
                        }

                        if (_dt.Columns.Contains(col_商品批准文号.Name))
                        {
                            row.Cells[col_商品批准文号.Name].Value = _dt.Rows[i][col_商品批准文号.Name];
                        }

                        if (_dt.Columns.Contains(col_剂型.Name))
                        {
                            row.Cells[col_剂型.Name].Value = _dt.Rows[i][col_剂型.Name];
                        }

                        if (_dt.Columns.Contains(col_规格.Name))
                        {
                            row.Cells[col_规格.Name].Value = _dt.Rows[i][col_规格.Name];
                        }

                        if (_dt.Columns.Contains(col_件装数.Name))
                        {
                            row.Cells[col_件装数.Name].Value = _dt.Rows[i][col_件装数.Name];
                        }

                        if (_dt.Columns.Contains(col_销售批号.Name))
                        {
                            row.Cells[col_销售批号.Name].Value = _dt.Rows[i][col_销售批号.Name];
                        }

                        row.Cells[col_数量.Name].Value = _dt.Rows[i][col_数量.Name];

                        row.Cells[col_导入批号_命名.Name].Value = _dt.Rows[i][col_导入批号_命名.Name];

                        row.Cells[col_gid.Name].Value = os_Goods.GetOneObject(_dt.Rows[i][col_导入批号_命名.Name].ToString(), _dt.Rows[i][col_数量.Name].ToString());


                        if (frm != null)
                        {
                            frm.SetProgressBarValue(_dt.Rows.Count, i);
                        }
                    }
                }
            }
            catch (Exception)
            {
                dgv_Main.Rows.Clear();
                if (frm != null)
                {
                    frm.Close();
                }
            }
            finally
            {
                if (frm != null)
                {
                    frm.Close();
                    frm = null;
                }
            }
        }

        //判断字段是否符合匹配条件
        private bool is_字段符合匹配条件(string str_匹配条件s, string str_字段名称)
        {
            string[] ary_匹配条件s = str_匹配条件s.Split(',');
            if (str_匹配条件s == "")
            {
                return false;
            }
            bool is_匹配结果 = false;
         
            foreach (string str1 in ary_匹配条件s)
            {
                if (str1 == str_字段名称)
                {
                    is_匹配结果 = true;
                
                }
            }
            return is_匹配结果;
        }

        private void btn_导入说明_Click(object sender, EventArgs e)
        {
            FrmD_导入说明 f = new FrmD_导入说明();
            f.ShowDialog();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
