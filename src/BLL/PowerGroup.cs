/*
 * Power group table access, using only the shared base operations.
 */
namespace PrileTra.BLL
{
    public class PowerGroup : BaseBLL<PowerGroup, Model.PowerGroup>
    {
    }
}
