/*
 * Looks up the page row linked to a category; ExecuteScalar gives null when there is no row, and
 * Convert.ToInt32 turns that into 0.
 */
using PrileTra.DAL;

namespace PrileTra.BLL
{
    public class CategoryPage : BaseBLL<CategoryPage, Model.CategoryPage>
    {
        /// <summary>
        /// 类别对应页面的 Id，没有时返回 0
        /// </summary>
        public int GetId(int catId)
        {
            return System.Convert.ToInt32(SqliteHelper.Scalar("select Id from CategoryPage where CatId=@p0", catId));
        }
    }
}
