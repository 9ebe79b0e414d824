/*
 * Business access to the AdBar table, using only the shared base operations.
 */
namespace PrileTra.BLL
{
    public class AdBar : BaseBLL<AdBar, Model.AdBar>
    {
    }
}
