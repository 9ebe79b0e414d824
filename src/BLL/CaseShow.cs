/*
 * Case access adding a lookup by Name and a per-category list sorted by ShowOrder then Id
 * ascending, unlike the base default, which puts Id descending.
 */
using System.Collections.Generic;
using PrileTra.DAL;

namespace PrileTra.BLL
{
    public class CaseShow : BaseBLL<CaseShow, Model.CaseShow>
    {
        public Model.CaseShow GetModel(string name)
        {
            return GetModelBy("Name", name);
        }

        /// <summary>
        /// 某类别的全部案例
        /// </summary>
        public List<Model.CaseShow> GetList(int catId)
        {
            return SqliteHelper.Query<Model.CaseShow>("select * from CaseShow where CatId=@p0 order by ShowOrder, Id", catId);
        }
    }
}
