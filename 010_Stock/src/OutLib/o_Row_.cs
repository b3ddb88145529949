using System;

namespace Stock.OutLib
{
    /// <summary>
    ///  销售类单据 对用的实体对象： 数据层
    /// </summary>
    public class o_数据层
    {
        /// <summary>
        /// 票
        /// </summary>
        public Parameters.o_Piao_Out oPiao;
        /// <summary>
        /// 客户
        /// </summary>
        public Parameters.o_Customer oCustomer;
        /// <summary>
        /// 客户类型
        /// </summary>
        public Parameters.o_CustomerType oCustomerType;

        /// <summary>
        /// Builds empty parts up front so forms can set fields without null checks.
        /// </summary>
        public o_数据层()
        {
            oPiao = new Parameters.o_Piao_Out();
            oCustomer = new Parameters.o_Customer();
            oCustomerType = new Parameters.o_CustomerType();
        }
    }

    /// <summary>
    ///  销售类单据 对用的实体对象： 行数据
    /// </summary>
    public class Row_Data
    {
        /// <summary>
        /// 商品
        /// </summary>
        public Parameters.o_Goods oGoods;
        public o_Now_Lib oNowLib;
        public o_计算结果 o计算结果;
        public o_系统标记 o系统标记;
        public o_用户录入 o用户录入;
        public o_Zhang信息 oZhang信息;

        /// <summary>
        /// 商品类名称，一对多右关时累加在一起，
        /// </summary>
        public string str_商品分类 ;
        /// <summary>
        /// 序列号  多个序列号之间用 | 分割
        /// </summary>
        public string str_序列号 ;
        /// <summary>
        /// Every part and both strings start non-null, so a new row can be read or concatenated
        /// before any data is loaded.
        /// </summary>
        public Row_Data()
        {
            o系统标记 = new o_系统标记();
            oGoods = new Parameters.o_Goods();

            oNowLib = new o_Now_Lib(); //当前库存数据类
            // An empty serial string means no serials; several are joined with '|', so a serial
            // containing '|' would split wrongly.
            str_序列号 = "";
            str_商品分类 = "";
            o计算结果 = new o_计算结果();
            oZhang信息 = new o_Zhang信息();
            o用户录入 = new o_用户录入();
        }
    }

    /// <summary>
    /// 当前库存数据类
    /// </summary>
    public class o_Now_Lib 
    {
        /// <summary>
        /// 【必赋值】当前行商品对应仓库对应库存记录的库存id
        /// </summary>
        public int 库存ID;
        /// <summary>
        /// 【必赋值】
        /// </summary>
        public int 仓库ID;
        /// <summary>
        /// 【必赋值】
        /// </summary>
        public string 仓库;
        /// <summary>
        /// 【指定赋值】由开单员 选择当前行商品对应批号   进销系统中带的数据
        /// </summary>
        public string 批号;
        /// <summary>
        /// 【指定赋值】由开单员 选择当前行商品对应批号  采购进价，或调价后的进价  此项和批号一起传过来
        /// </summary>
        public decimal 进价;
        /// <summary>
        /// 【指定赋值】由开单员 选择当前行商品对应批号的有效期  此项和批号一起传过来
        /// </summary>
        public DateTime 有效期;

        /// <summary>
        /// Only the strings get defaults; the ids and 进价 start at 0 and 有效期 at DateTime.MinValue
        /// until a batch is chosen.
        /// </summary>
        public o_Now_Lib()
        {
            批号 = "";
            仓库 = "";
        }
    }

    /// <summary>
    /// 1  计算的结果
    /// </summary>
    public class o_计算结果
    {
        public decimal 金额;
        /// <summary>
        /// 用数量*成本价
        /// </summary>
        public decimal 成本金额;

        /// <summary>
        /// No calculation is shown here; the fields stay 0 until other code fills them.
        /// </summary>
        public decimal 利润;
        /// <summary>
        /// 当前行数据的所有错误提示
        /// </summary>
        public string 错误提示;
        public o_计算结果()
        {
            // Empty means the row has no errors; messages are kept as one string.
            错误提示 = "";//✔ 当前行数据的所有错误提示
        }
    }

    /// <summary>
    /// 系统标记，在判断当前行是否已经发生过变化，以及其它系统标记
    /// </summary>
    public class o_系统标记
    {
        /// <summary>
        /// 当前行有没有发生数据变化
        /// </summary>
        public string 要保存吗;
        /// <summary>
        /// 标记是否为赠品行 0为普通行，1为正常赠品行， 2为正常促销赠品行 ，-2为临时将促销赠品改变数量生成的次数数量变化的行  在临时计算的逻辑后将被删除
        /// </summary>
        public int 赠品标记;

        /// <summary>
        /// 以票ID值和行ID值生成的二级索引键，
        /// </summary>
        public int 序号;
        public o_系统标记()
        {
            // Empty means no change is recorded for the row.
            要保存吗 = "";
        }
    }

    /// <summary>
    /// 用户录入值（这样才能和数据库的值区分开来）
    /// </summary>
    public class o_用户录入
    {
        /// <summary>
        /// 用户录入：数量，当用户录入卖量时，同时更新数量,当是赠品行时：数量 为改变的量
        /// </summary>
        public decimal 数量;
        /// <summary>
        /// 用户录入单位
        /// </summary>
        public string 单位;
        /// <summary>
        /// 用户录入的行备注
        /// </summary>
        public string 帐备注;
        /// <summary>
        /// 用户录入折扣
        /// </summary>
        public decimal 折扣 ;  //折扣为  数量折扣
        /// <summary>
        /// 用户录入卖价(只为参考，不保存，根据数量折扣和卖价取得售价;批发才能改价格)
        /// </summary>
        public decimal 卖价;

        public o_用户录入()
        {
            // -1 marks that no selling price was entered, so a real 0 price stays distinguishable
            // from an untouched field.
            卖价 = -1;
            单位 = "";
            帐备注 = "";
        }
    }

    /// <summary>
    /// 营帐信息
    /// </summary>
    public class o_Zhang信息
    {
        /// <summary>
        /// 收销售货款关联取下
        /// </summary>
        public int 销售票ID;
        /// <summary>
        /// 调退货款关联取下
        /// </summary>
        public int 销售帐ID;
        /// <summary>
        /// 收供应商货款关联取下
        /// </summary>
        public int 帐供应商ID;

        public o_Zhang信息()
        {
        }
    }

    /// <summary>
    /// 票状态信息
    /// </summary>
    public class State_Piao
    {
        /// <summary>
        /// 票ID
        /// </summary>
        public int PiaoID;
        /// <summary>
        /// 当前票状态
        /// </summary>
        public Enum_State State;
        /// <summary>
        /// 记录单据是否保存过草稿单
        /// </summary>
        public Boolean is_保存过草稿单;
        /// <summary>
        /// 记录单据是否被审核过
        /// </summary>
        public Boolean is_审核过单据;

        public State_Piao()
        {
            // A new document starts unsaved; both flags start false.
            State = Enum_State.未保存;
        }
    }
}
