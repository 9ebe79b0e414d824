using System.Collections.Generic;
using System.Linq;
using PrileTra.DAL;

namespace PrileTra.BLL
{
    public class CaseShow : BaseBLL<CaseShow, Model.CaseShow>
    {
        public Model.CaseShow GetModel(string name)
        {
            return SqliteHelper.Query<Model.CaseShow>("select * from CaseShow where Name=@p0", name).FirstOrDefault();
        }

        /// <summary>
        /// 某类别的全部案例
        /// </summary>
        public List<Model.CaseShow> GetList(int catId)
        {
            return GetList(" and CatId=" + catId, int.MaxValue);
        }
    }
}
