/*
 * Tracks the save and audit lifecycle of one bill: its internal ID, a busy flag for exclusive
 * operations, and a state that moves from 未保存 to 已保存 to 已审核. Saving and auditing are two-step
 * handshakes: a prepare call sets the busy flag, and a finish call (or set_撤销第一次保存 for saving)
 * clears it. Every state-changing call checks the current state and busy flag first and returns
 * false without changing anything when they don't fit.
 */
using System;
using System.Reflection;

namespace Stock
{

    public class State_PiaoOut
    {
        int _PiaoID;//对应的票据的内码。
        Enum_Busy _isBusy;//是否处于外部排他操作之中，忙还是不忙。
        Enum_State _State;// 未保存,已保存，已审核；  在“保存”操作时从无票据变为有票据；在“删除票据”操作时从有票据变为无票据。  立刻刷新主界面的按钮状态。


        public int PiaoID
        {
            get { return _PiaoID; }
        }

        public Enum_Busy isBusy
        {
            get { return _isBusy; }
        }

        public Enum_State State
        {
            get { return _State; }
        }


        /// <summary>
        /// The three Set_初始化 methods refuse while busy, so a reset cannot interrupt a pending save
        /// or audit.
        /// </summary>
        public bool Set_初始化为_未保存()
        {
            if (_isBusy == Enum_Busy.忙)
                return false;
            _PiaoID = 0;
            _State = Enum_State.未保存;
            _isBusy = Enum_Busy.不忙;
            return true;
        }

        public bool Set_初始化为_已保存(int PiaoID)
        {
            if (_isBusy == Enum_Busy.忙)
                return false;
            _PiaoID = PiaoID;
            _State = Enum_State.已保存;
            _isBusy = Enum_Busy.不忙;
            return true;
        }

        public bool Set_初始化为_已审核(int PiaoID)
        {
            if (_isBusy == Enum_Busy.忙)
                return false;
            _PiaoID = PiaoID;
            _State = Enum_State.已审核;
            _isBusy = Enum_Busy.不忙;
            return true;
        }


        /// <summary>
        /// If the busy flag set here is never cleared by set_撤销第一次保存 or set_结束第一次保存, every later
        /// Set_ and prepare call returns false.
        /// </summary>
        public bool set_准备第一次保存()
        {
            if (_isBusy == Enum_Busy.不忙 && _State == Enum_State.未保存)
            {
                _isBusy = Enum_Busy.忙;
                return true;
            }
            return false;
        }

        public void set_撤销第一次保存()
        {
            _isBusy = Enum_Busy.不忙;
        }

        public bool set_结束第一次保存(int PiaoID)
        {
            // For example, PiaoID 0 is rejected here and the busy flag stays set, so the caller
            // still has to call set_撤销第一次保存.
            if (_State != Enum_State.未保存 || _isBusy != Enum_Busy.忙 || PiaoID < 1)
            {
                return false;
            }
            _PiaoID = PiaoID;
            _State = Enum_State.已保存;
            _isBusy = Enum_Busy.不忙;
            return true;
        }


        public bool set_准备审核()
        {
            // Reads the PiaoID property, which returns _PiaoID, so an unsaved bill with ID 0
            // cannot be audited.
            if (_State != Enum_State.已保存 || _isBusy == Enum_Busy.忙 || PiaoID < 1)
            {
                return false;
            }
            _isBusy = Enum_Busy.忙;
            return true;
        }

        public bool set_结束审核(bool is_成功)
        {
            if (_State != Enum_State.已保存 || _isBusy != Enum_Busy.忙 || PiaoID < 1)
            {
                return false;
            }
            // A failed audit only clears the busy flag; the state stays 已保存, so set_准备审核 can be
            // called again.
            if (is_成功)
                _State = Enum_State.已审核;
            _isBusy = Enum_Busy.不忙;
            return true;

        }


        //反射设置属性值，这样你的代码无论公开或不公开“编辑”功能，都能运行，并有显示。
        public State_PiaoOut()
        {
            // Defaults are set before the reflection lookup, so the early return when
            // Stock.UserAccess is absent still leaves the object not busy and 未保存.
            _isBusy = Enum_Busy.不忙;
            _State = Enum_State.未保存;
            Assembly aa = Assembly.GetExecutingAssembly(); //获取本程序集
            Type bb = aa.GetType("Stock.UserAccess"); //获取类型
            if (bb == null)
                return;
            PropertyInfo cc =
             bb.GetProperty("单据修改"); //反射获取属性引用
            if (cc != null)
                cc.SetValue(this, true, null); //设置属性值
            cc = bb.GetProperty("单据审核"); //反射获取属性引用
            if (cc != null)
                cc.SetValue(this, true, null); //设置属性值
        }

    }






}
