using System.Collections.Generic;
using System.Linq;
using PrileTra.DAL;

namespace PrileTra.BLL
{
    public class Manager : BaseBLL<Manager, Model.Manager>
    {
        public Model.Manager GetModel(string userName)
        {
            return SqliteHelper.Query<Model.Manager>("select * from Manager where UserName=@p0", userName).FirstOrDefault();
        }
    }
}
