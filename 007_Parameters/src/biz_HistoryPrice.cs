/*
 * Static helpers that each create a new db_HistoryPrice and pass the call straight to it. The
 * query methods hand the DataSet they get back to os_HistoryPrice.Mapping and return null whenever
 * that mapping reports false.
 */
namespace Parameters
{
	public class biz_HistoryPrice
	{
		public biz_HistoryPrice()
		{
		}
		
		public static bool Add(o_HistoryPrice obj1)
		{
			db_HistoryPrice db = new db_HistoryPrice();
			return db.Insert(obj1);
		}
		public static bool Modify(o_HistoryPrice obj1)
		{
			db_HistoryPrice db = new db_HistoryPrice();
			return db.Update(obj1);
		}
		
		public static bool Delete(string str_商品ID,string str_顾客ID)
		{
			db_HistoryPrice db = new db_HistoryPrice();
			return db.Delete(str_商品ID,str_顾客ID);
		}
		
		public static os_HistoryPrice QueryAll()
		{
			os_HistoryPrice objs = new os_HistoryPrice();
			db_HistoryPrice db = new db_HistoryPrice();
			System.Data.DataSet myDs = db.SelectAll();
			// Callers must check for null here, because a false Mapping result comes back as null
			// rather than as an empty collection.
			if(objs.Mapping(myDs)==false) return null;
			return objs;		
		}
		
		public static o_HistoryPrice Query_oByID(string str_商品ID,string str_顾客ID)
		{
			os_HistoryPrice objs = new os_HistoryPrice();
			db_HistoryPrice db = new db_HistoryPrice();
			System.Data.DataSet myDs = db.SelectByID(str_商品ID, str_顾客ID);
			if(objs.Mapping(myDs)==false) return null;
			// Only the first mapped object is returned for the pair str_商品ID and str_顾客ID.
			return objs.objs[0];	
		}
		
		/// <summary>
		/// cond is passed unchanged to SelectByCond, and any rows after the first are dropped at
		/// objs.objs[0].
		/// </summary>
		public static o_HistoryPrice Query_oByCond(string cond)
		{
			os_HistoryPrice objs = new os_HistoryPrice();
			db_HistoryPrice db = new db_HistoryPrice();
			System.Data.DataSet myDs = db.SelectByCond(cond);			
			if(objs.Mapping(myDs)==false) return null;			
			return objs.objs[0];	
		}
		
		public static os_HistoryPrice Query_osByCond(string cond)
		{
			os_HistoryPrice objs = new os_HistoryPrice();
			db_HistoryPrice db = new db_HistoryPrice();
			System.Data.DataSet myDs = db.SelectByCond(cond);
			if(objs.Mapping(myDs)==false) return null;
			return objs;
		}
	}
}
