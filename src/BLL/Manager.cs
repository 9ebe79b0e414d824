/*
 * Manager access, adding a lookup of the first row by UserName.
 */
namespace PrileTra.BLL
{
    public class Manager : BaseBLL<Manager, Model.Manager>
    {
        public Model.Manager GetModel(string userName)
        {
            return GetModelBy("UserName", userName);
        }
    }
}
