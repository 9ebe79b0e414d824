/*
 * Header user control that each page sets up with a category id and a background image before it
 * renders.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utils.Extention;

namespace PrileTra.Web.UserControls
{
    public class Top : System.Web.UI.UserControl
    {
        private string _bgImage;
        private int _catId;
        public int CatId
        {
            get
            {
                return _catId;
            }
            set
            {
                _catId = value;
            }
        }

        public string BgImage
        {
            get 
            {
                // Falls back to /images/banner.jpg whenever the stored value counts as empty, so
                // pages can pass whatever their category lookup returned.
                if (StringExtention.IsNullOrEmpty(_bgImage))
                    return "/images/banner.jpg";
                else
                    return _bgImage;
            }
            set 
            {
                _bgImage = value;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
