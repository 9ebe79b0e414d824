/*
 * Category access adding a lookup by name within one parent, and a paging overload that takes
 * count by ref and forwards to the base out overload.
 */
using System.Collections.Generic;
using System.Linq;
using PrileTra.DAL;

namespace PrileTra.BLL
{
    public class Category : BaseBLL<Category, Model.Category>
    {
        /// <summary>
        /// 同一父类下的同名类别
        /// </summary>
        public Model.Category GetModel(string catName, int parentId)
        {
            return SqliteHelper.Query<Model.Category>("select * from Category where CatName=@p0 and ParentId=@p1", catName, parentId).FirstOrDefault();
        }

        public List<Model.Category> GetList(string strWhere, int pageSize, int pageIndex, ref int count)
        {
            // The incoming count is ignored and overwritten with the total row count.
            return GetList(strWhere, pageSize, pageIndex, out count);
        }
    }
}
