using System.Collections.Generic;
using System.Linq;
using PrileTra.DAL;

namespace PrileTra.BLL
{
    public class AdPosition : BaseBLL<AdPosition, Model.AdPosition>
    {
        public Model.AdPosition GetModel(string name)
        {
            return SqliteHelper.Query<Model.AdPosition>("select * from AdPosition where AdPostionName=@p0", name).FirstOrDefault();
        }
    }
}
