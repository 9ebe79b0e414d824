/*
 * Test page that pulls the src attribute value out of a hard-coded embed tag with a regular
 * expression and writes it to the response.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PrileTra.BLL;
using Utils;

namespace PrileTra.Web
{
    public class WebTest : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected void Page_Load(object sender, EventArgs e)
        {
            string content = "<p><embed height=\"500\" menu=\"true\" loop=\"true\" play=\"true\" type=\"application/x-shockwave-flash\" src=\"http://player.youku.com/player.php/sid/XNDUxOTE5NDY4/v.swf\" width=\"600\"></embed></p>";

            // The greedy leading .+ makes the capture take the last src attribute when a string
            // holds several.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@".+src=""([^""]+)"".+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            string iframe = reg.Match(content).Groups[1].Value;
            Response.Write(iframe);
        }
    }
}
