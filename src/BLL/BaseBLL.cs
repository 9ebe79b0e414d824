/*
 * Generic table access shared by the business classes. Each subclass gets a singleton Instance and
 * runs SQL through SqliteHelper against the table named after its model class. Single-row reads
 * give default(TModel), which is null for the model classes, when nothing matches. List reads give
 * an empty list. Writes go straight to the database with no cache involved. The strWhere arguments
 * are pasted after "where 1=1", so callers pass fragments starting with "and", such as " and
 * CatId=3".
 */
using System.Collections.Generic;
using System.Linq;
using PrileTra.DAL;

namespace PrileTra.BLL
{
    /// <summary>
    /// 业务逻辑基类，表名与模型类名相同。sort：1 降序，0 升序
    /// </summary>
    public abstract class BaseBLL<TBLL, TModel> where TBLL : new() where TModel : new()
    {
        /// <summary>
        /// Created once per closed generic type, so AdBar.Instance and News.Instance are separate
        /// singletons.
        /// </summary>
        public static readonly TBLL Instance = new TBLL();

        protected static readonly string Table = typeof(TModel).Name;

        /// <summary>
        /// 默认排序：有显示顺序的表按显示顺序，其余按 Id 倒序
        /// </summary>
        private static readonly string DefaultOrder = typeof(TModel).GetProperty("ShowOrder") != null ? "ShowOrder, Id desc" : "Id desc";

        public TModel GetModel(int id)
        {
            return GetModelBy("Id", id);
        }

        /// <summary>
        /// 按某列的值取第一条
        /// </summary>
        protected TModel GetModelBy(string column, object value)
        {
            // Only the value is a parameter; column is spliced into the SQL text, so it must be a
            // real column name.
            return SqliteHelper.Query<TModel>("select * from " + Table + " where " + column + "=@p0", value).FirstOrDefault();
        }

        public int Add(TModel model)
        {
            // Returns the new row's Id, read back by SqliteHelper.Insert.
            return SqliteHelper.Insert(model);
        }

        public void Update(TModel model)
        {
            SqliteHelper.Update(model);
        }

        /// <summary>
        /// 更新显示顺序
        /// </summary>
        public void Update(int id, int showOrder)
        {
            SqliteHelper.Execute("update " + Table + " set ShowOrder=@p0 where Id=@p1", showOrder, id);
        }

        public void Delete(int id)
        {
            SqliteHelper.Execute("delete from " + Table + " where Id=@p0", id);
        }

        public List<TModel> GetList()
        {
            return SqliteHelper.Query<TModel>("select * from " + Table + " order by " + DefaultOrder);
        }

        /// <summary>
        /// 取前 top 条
        /// </summary>
        public List<TModel> GetList(string strWhere, int top, string order = "ShowOrder", int sort = 0)
        {
            // Sort 1 gives desc and any other value gives asc, applied to both the order column
            // and the Id tie-breaker; for example, top 5 with sort 1 gives "order by ShowOrder
            // desc, Id desc limit 5".
            return SqliteHelper.Query<TModel>(string.Format("select * from {0} where 1=1 {1} order by {2} {3}, Id {3} limit @p0",
                Table, strWhere, order, sort == 1 ? "desc" : "asc"), top);
        }

        /// <summary>
        /// 分页，count 为总条数
        /// </summary>
        public List<TModel> GetList(string strWhere, int pageSize, int pageIndex, out int count)
        {
            count = System.Convert.ToInt32(SqliteHelper.Scalar("select count(*) from " + Table + " where 1=1 " + strWhere));
            // Page numbers below 1 act as page 1: pageSize 10 with pageIndex 3 gives offset 20,
            // and pageIndex 0 gives offset 0.
            return SqliteHelper.Query<TModel>(string.Format("select * from {0} where 1=1 {1} order by {2} limit @p0 offset @p1",
                Table, strWhere, DefaultOrder), pageSize, (System.Math.Max(pageIndex, 1) - 1) * pageSize);
        }

        /// <summary>
        /// 同类别的下一条
        /// </summary>
        public TModel GetNextModel(int id, int catid)
        {
            // Next means the smallest larger Id in the same CatId; the result is null when the row
            // is the last one.
            return SqliteHelper.Query<TModel>("select * from " + Table + " where CatId=@p0 and Id>@p1 order by Id limit 1", catid, id).FirstOrDefault();
        }

        /// <summary>
        /// 同类别的上一条
        /// </summary>
        public TModel GetPrevModel(int id, int catid)
        {
            return SqliteHelper.Query<TModel>("select * from " + Table + " where CatId=@p0 and Id<@p1 order by Id desc limit 1", catid, id).FirstOrDefault();
        }
    }
}
