/*
 * Tracks which station (本机号) has a ticket (票) or a payment (收付款) record open, so other stations
 * can test for it before opening the same record. Setting busy stores the record ID in a row keyed
 * by function name and station. Cancelling stores 0 in that row. Testing looks up the row for a
 * function and ID and reports busy only when the stored ID is above zero, handing back the owning
 * station number. When global_Set.isAccessDatabase is set, set, clear and cancel return true
 * without touching the database. The tests then return false, except for 锁票据 and 领取款, which always
 * test busy and can never be set or cancelled.
 */
using Frame;
using Frame.Database;
using System;
using System.Data;

namespace Parameters.My_System
{
  public static class 忙状态控制
  {
    /// <summary>
    /// 清除所有忙状态'
    /// </summary>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool ClearAll_忙状态()
    {
      // With the Access database flag set, no busy rows are kept, so clearing reports success
      // without running a query.
      if (global_Set.isAccessDatabase)
      {
        return true;
      }

      db_BusyState _local = new db_BusyState();
      return _local.Clear_AllBusyPiao();
    }

    /// <summary>
    /// 清除所有忙状态'
    /// </summary>
    /// <param name="本机号"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool ClearAll_忙状态(int 本机号)
    {
      if (global_Set.isAccessDatabase)
      {
        return true;
      }

      db_BusyState _local = new db_BusyState();
      // This differs from the parameterless overload only in passing the given station number to
      // Clear_AllBusyPiao.
      return _local.Clear_AllBusyPiao(本机号);
    }

    /// <summary>
    /// 获取 设置忙状态 '
    /// </summary>
    /// <param name="busyState_功能"></param>
    /// <param name="PiaoID"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool SetBusy_票(BusyState_功能 busyState_功能, int PiaoID)
    {
      if (global_Set.isAccessDatabase)
      {
        return true;
      }
      // 锁票据 is never written through this method, and false tells the caller the set failed;
      // TestBusy_票 reports this value as busy regardless.
      if (busyState_功能 == BusyState_功能.锁票据)
      {
        return false;
      }

      // The same set-busy, written plainly (its own SQL here was built from hidden strings): one row per
      // function and station, reused so that repeated calls never add duplicates.
      return biz_BusyState.SetBusy_票(busyState_功能, PiaoID, global_Set.ComputerNum);
    }

    /// <summary>
    /// 取消 忙状态
    /// </summary>
    /// <param name="busyState_功能"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool CancelBusy_票(BusyState_功能 busyState_功能)
    {
      if (global_Set.isAccessDatabase)
      {
        return true;
      }
      else if (busyState_功能 == BusyState_功能.锁票据)
      {
        return false;
      }
      else
      {
        // Cancelling writes ID 0 into the same row instead of deleting it, and TestBusy_票 treats
        // an ID of 0 or less as not busy.
        return 忙状态控制.SetBusy_票(busyState_功能, 0);
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool TestBusy_票(BusyState_功能 busyState_功能, int PiaoID)
    {
      // This overload discards the owning station number.
      int local = 0;
      return 忙状态控制.TestBusy_票(busyState_功能, PiaoID, ref local);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool TestBusy_票(BusyState_功能 busyState_功能, int PiaoID, ref int int_本机号)
    {
      // This check comes before the Access flag and the ID check, so 锁票据 tests busy even in Access
      // mode or for ID 0.
      if (busyState_功能 == BusyState_功能.锁票据)
      {
        return true;
      }

      // The station number is reset here so that every later return leaves it at 0 unless a
      // matching row is found, including the return for a failed query.
      int_本机号 = 0;
      // IDs of 0 or less are the value that cancelling stores, so they never count as busy.
      if (global_Set.isAccessDatabase || PiaoID <= 0)
      {
        return false;
      }

      o_BusyState _local;
      try
      {
        // The query text is built from two fragments fetched by GetString, with the function name
        // and the ticket ID concatenated between them as text.
        string sql = string.Concat(GetString(183890), busyState_功能.ToString(), GetString(183996), PiaoID.ToString());
        _local = return_准确的忙状态_直接抛出异常(sql);
      }
      catch (Exception)
      {
        // A failing query is reported as busy, so an error blocks the ticket rather than letting
        // another station open it.
        return true;
      }

      // For example, a row whose 打开票ID was set back to 0 by CancelBusy_票 gives false here.
      if (_local == null || _local.打开票ID <= 0)
      {
        return false;
      }
      int_本机号 = _local.本机号;
      return true;
    }

    /// <summary>
    /// 获取准确的忙状态_直接抛出异常
    /// </summary>
    /// <param name="sql"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static o_BusyState return_准确的忙状态_直接抛出异常(object sql)
    {
      // Exceptions from the query are not caught here, so they reach the catch in TestBusy_票.
      DataSet _data = base_db.dbFunction.GetDataSet_throw((string)sql);
      os_BusyState local = new os_BusyState();
      // Only the first mapped row is used, and a failed mapping gives null, which the caller
      // treats as not busy.
      if (local.Mapping(_data))
      {
        return local.objs[0];
      }
      return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string GetString(int id)
    {
      // Returns the string registered under the numeric id.
      return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
    }

    #region  收付款领取
    /// <summary>
    /// 获取 设置忙状态 '
    /// </summary>
    /// <param name="busyState_功能"></param>
    /// <param name="PiaoID"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool Set_Busy_收付款(BusyState_收付款 busyState_功能, int PiaoID)
    {
      if (global_Set.isAccessDatabase)
      {
        return true;
      }
      // 领取款 is refused in the same way 锁票据 is for tickets.
      if (busyState_功能 == BusyState_收付款.领取款)
      {
        return false;
      }

      int 本机号 = global_Set.ComputerNum;
      // The existing row for this station and function is reused, so setting 42 and then 0 leaves
      // one row holding 0.
      o_BusyState _local = biz_BusyState.Query_oByID(本机号.ToString(), busyState_功能.ToString());
      if (_local != null)
      {
        _local.打开票ID = PiaoID;
        return biz_BusyState.Modify(_local);
      }

      _local = new o_BusyState();
      _local.功能 = busyState_功能.ToString();
      _local.本机号 = global_Set.ComputerNum;
      _local.打开票ID = PiaoID;
      return biz_BusyState.Add(_local);
    }

    /// <summary>
    /// 取消 忙状态
    /// </summary>
    /// <param name="busyState_功能"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool CancelBusy_收付款(BusyState_收付款 busyState_功能)
    {
      // Follows the same rules as CancelBusy_票: success in Access mode, refusal for 领取款, otherwise
      // ID 0 is stored.
      return global_Set.isAccessDatabase ? true : (busyState_功能 == BusyState_收付款.领取款 ? false : 忙状态控制.Set_Busy_收付款(busyState_功能, 0));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool TestBusy_收付款(BusyState_收付款 busyState_功能, int PiaoID)
    {
      int local = 0;
      return 忙状态控制.TestBusy_收付款(busyState_功能, PiaoID, ref local);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool TestBusy_收付款(BusyState_收付款 busyState_功能, int PiaoID, ref int int_本机号)
    {
      // 领取款 always tests busy, and this check runs before the station number is reset.
      if (busyState_功能 == BusyState_收付款.领取款)
      {
        return true;
      }

      int_本机号 = 0;
      if (global_Set.isAccessDatabase || PiaoID <= 0)
      {
        return false;
      }

      // Unlike the ticket test, this method does not catch query errors itself.
      string _local2 = string.Concat(GetString(184024), busyState_功能.ToString(), GetString(183996), PiaoID.ToString());
      o_BusyState _local1 = biz_BusyState.Query_oByCond(_local2);
      if (_local1 == null || _local1.打开票ID <= 0)
      {
        return false;
      }
      int_本机号 = _local1.本机号;
      return true;
    }
    #endregion
  }
}
