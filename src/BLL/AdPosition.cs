/*
 * Ad position access, adding a lookup of the first row by its AdPostionName column.
 */
namespace PrileTra.BLL
{
    public class AdPosition : BaseBLL<AdPosition, Model.AdPosition>
    {
        public Model.AdPosition GetModel(string name)
        {
            return GetModelBy("AdPostionName", name);
        }
    }
}
