/*
 * Focus picture table access, using only the shared base operations.
 */
namespace PrileTra.BLL
{
    public class ScrollFocusPicture : BaseBLL<ScrollFocusPicture, Model.ScrollFocusPicture>
    {
    }
}
