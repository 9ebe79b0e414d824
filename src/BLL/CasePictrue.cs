/*
 * Case picture access, using only the shared base operations with no extra queries.
 */
namespace PrileTra.BLL
{
    public class CasePictrue : BaseBLL<CasePictrue, Model.CasePictrue>
    {
    }
}
