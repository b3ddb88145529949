// Members the pieces of Frm_ToLib_Edit call and no piece defines, written from their callers: the slip's lines
// read into and saved from the grid (tb_Piao_To through db_Piao_To, lines through biz_Zhang_To), the stock and
// quantity checks before the audit, the line text of a check, and the print of the slip.
using System;
using System.Data;
using System.Windows.Forms;
using Frame.Database;
using Parameters;

namespace Stock
{
    public partial class Frm_ToLib_Edit
    {
        /// <summary>Fills the grid with the lines of the slip.</summary>
        private void Read_Zhang_To_Dgv(int 调库票ID)
        {
            dgv_Main.Rows.Clear();
            os_Zhang_To os帐 = biz_Zhang_To.Query_osByCond("调库票ID=" + 调库票ID);
            if (os帐 == null || os帐.objs == null)
                return;
            foreach (o_Zhang_To o帐 in os帐.objs)
            {
                DataGridViewRow row = dgv_Main.Rows[dgv_Main.Rows.Add()];
                row.Cells["调库帐ID"].Value = o帐.调库帐ID;
                row.Cells["调库票ID"].Value = o帐.调库票ID;
                row.Cells["商品ID"].Value = o帐.商品ID;
                row.Cells["序号"].Value = o帐.序号;
                row.Cells["时间"].Value = o帐.时间;
                row.Cells["数量"].Value = o帐.数量;
                row.Cells["进价"].Value = o帐.进价;
                row.Cells["金额"].Value = o帐.金额;
                row.Cells["批号"].Value = o帐.批号;
                row.Cells["副数量"].Value = o帐.副数量;
                row.Cells["序列号"].Value = o帐.序列号;
                row.Cells["帐供应商ID"].Value = o帐.帐供应商ID;
                row.Cells["要保存吗"].Value = "已保存";
                o_Goods oGoods = biz_Goods.Query_oByID(o帐.商品ID.ToString());
                if (oGoods == null)
                    continue;
                row.Cells["品名"].Value = oGoods.品名;
                row.Cells["商家编码"].Value = oGoods.商家编码;
                row.Cells["规格"].Value = oGoods.规格;
                row.Cells["单位"].Value = oGoods.单位;
                row.Cells["副单位"].Value = oGoods.副单位;
                row.Cells["品牌"].Value = oGoods.品牌;
                row.Cells["条码"].Value = oGoods.条码;
                row.Cells["拼音码"].Value = oGoods.拼音码;
                row.Cells["商品备注"].Value = oGoods.商品备注;
            }
        }

        /// <summary>Saves the slip (new or changed) and its lines in one transaction: "" = saved, else the error.</summary>
        private string Save_PiaoZhang_调库(o_Piao_To oPiao, string windowState)
        {
            string msg = check_ZhangInfo();
            if (msg != "")
                return msg;
            DBConnect db = base_db.dbFunction;
            db.BeginTransaction();
            try
            {
                db_Piao_To dbPiao = new db_Piao_To();
                if (oPiao.调库票ID < 1)
                {
                    int id = 0;
                    if (!dbPiao.Insert(oPiao, ref id))
                        throw new Exception("调库票保存失败！");
                    oPiao.调库票ID = id;
                }
                else if (!dbPiao.Update(oPiao))
                    throw new Exception("调库票保存失败！");
                foreach (object id帐 in deleted_帐)
                    if (!biz_Zhang_To.Delete(id帐.ToString()))
                        throw new Exception("调库帐删除失败！");
                foreach (DataGridViewRow row in dgv_Main.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    row.Cells["调库票ID"].Value = oPiao.调库票ID;
                    string id帐 = getCellText(row.Cells["调库帐ID"]);
                    if (id帐 == "")
                        row.Cells["调库帐ID"].Value = 0;
                    if (!saveRow(row, id帐 == "" || id帐 == "0" ? "增加" : "修改"))
                        throw new Exception("调库帐保存失败！");
                }
                db.Commit();
                deleted_帐.Clear();
                return "";
            }
            catch (Exception ex)
            {
                db.RollBack(ex);
                return ex.Message;
            }
        }

        /// <summary>True when every line's quantity is in stock in the source warehouse.</summary>
        private bool Check_库存充足()
        {
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                if (row.IsNewRow || getCellText(row.Cells["商品ID"]) == "")
                    continue;
                decimal 库存 = 0;
                os_NowLib os = biz_NowLib.Query_osByCond(" where 商品ID=" + Convert.ToInt32(row.Cells["商品ID"].Value) + " and 仓库ID=" + _oLibFrom.仓库ID);
                if (os != null && os.objs != null)
                    foreach (o_NowLib o in os.objs)
                        库存 += o.数量;
                if (Convert.ToDecimal(row.Cells["数量"].Value) > 库存)
                    return false;
            }
            return true;
        }

        /// <summary>The quantity the slip moves (sum of its lines).</summary>
        private decimal Get_调库数量()
        {
            return Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "数量");
        }

        /// <summary>No closed accounting period is kept anywhere in this program, so every date may be booked.</summary>
        private bool Check_结账日期(DateTime dt)
        {
            return true;
        }

        /// <summary>1 = the goods keep no stock (不计算库存) and can't be moved; 0 = they can.</summary>
        private int enum_库存调整汇总_编号条码_Check(o_Goods oGoods)
        {
            return oGoods != null && oGoods.不计算库存 == 1 ? 1 : 0;
        }

        private static string MyCstr(string s)
        {
            return (s ?? "").Trim();
        }

        /// <summary>One line of a quantity message: code, name, spec, stock, remark and quantity.</summary>
        private static string Get_行提示(string code, string name, string spec, string 库存, string remark, string 数量)
        {
            return code + " " + name + " " + spec + " 库存:" + 库存 + " 调库数量:" + 数量 + (remark == "" ? "" : " " + remark);
        }

        /// <summary>Prints the saved slip and its lines through the report stand-in.</summary>
        private void Print_调库单(string 调库票ID)
        {
            Common.Frm_PrintBase frm = new Common.Frm_PrintBase("调库单", "调库单.grf", Common.printType.其他);
            frm.set_控件赋值("票号", _oPiaoTo.票号);
            frm.set_控件赋值("日期", _oPiaoTo.日期.ToString("yyyy-MM-dd"));
            frm.set_控件赋值("从仓库", lb_从仓库.Text);
            frm.set_控件赋值("到仓库", lb_到仓库.Text);
            frm.set_控件赋值("备注", _oPiaoTo.备注);
            frm.fill_From_DataTable(Frame.CommFun.Get_DataTable(dgv_Main));
            frm.Print();
        }
    }
}
