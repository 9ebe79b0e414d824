/*
 * Serves a four-character captcha image. Page_Load generates the code, stores it in session under
 * CheckCode, and then draws it. The image is a GIF with silver noise lines, gradient text and a
 * border. It replaces any buffered content in the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Security.Cryptography;

namespace PrileTra.Web.WebAdmin
{
    public class CheckCode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateCheckCodeImage(GenerateCheckCode());
        }
        private string GenerateCheckCode()
        {
            int number;
            char code;
            string checkCode = String.Empty;

            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    random.GetBytes(buffer);
                    // Masking with int.MaxValue clears the sign bit, so number is never negative
                    // and the modulo results below stay in range.
                    number = BitConverter.ToInt32(buffer, 0) & int.MaxValue;

                    // Parity picks the kind of character: even gives a digit, odd gives a letter.
                    // An even number modulo 10 is even, so digits are 0, 2, 4, 6 or 8. For
                    // example, 1234 gives '4'. 1235 is odd, and 1235 % 26 = 13 gives 'N'.
                    if (number % 2 == 0)
                        code = (char)('0' + number % 10);
                    else
                        code = (char)('A' + number % 26);

                    checkCode += code.ToString();
                }
            }
            // The code is stored before drawing, so the session holds exactly the string rendered.
            // Each request overwrites the previous code.
            Session["CheckCode"] = checkCode;
            return checkCode;
        }

        private void CreateCheckCodeImage(string checkCode)
        {
            if (checkCode == null || checkCode.Trim() == String.Empty)
                return;

            // Width is 12.5 pixels per character, rounded up, so four characters give a 50 by 22
            // image. An empty code returns above without writing anything.
            Bitmap image = new Bitmap(Convert.ToInt32(Math.Ceiling((checkCode.Length * 12.5))), 22);
            Graphics g = Graphics.FromImage(image);

            try
            {
                //生成随机生成器
                Random random = new Random();

                //清空图片背景色
                g.Clear(Color.White);

                //画图片的背景噪音线
                for (int i = 0; i < 25; i++)
                {
                    // Each of the 25 noise lines joins two random points inside the bitmap.
                    // Next(n) returns values from 0 to n-1.
                    int x1 = random.Next(image.Width);
                    int x2 = random.Next(image.Width);
                    int y1 = random.Next(image.Height);
                    int y2 = random.Next(image.Height);

                    using (Pen pen = new Pen(Color.Silver))
                    {
                        g.DrawLine(pen, x1, y1, x2, y2);
                    }
                }

                using (Font font = new Font("Arial", 12, (FontStyle.Bold | FontStyle.Italic)))
                using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height),
                 Color.Blue, Color.DarkRed, 1.2f, true))
                {
                    // The text starts 2 pixels from the top-left corner. It uses a
                    // blue-to-dark-red gradient spanning the whole image at a 1.2 degree angle.
                    g.DrawString(checkCode, font, brush, 2, 2);
                }

                //画图片的边框线
                using (Pen pen = new Pen(Color.Silver))
                {
                    // Width-1 and Height-1 put the border on the last pixel column and row, inside
                    // the bitmap.
                    g.DrawRectangle(pen, 0, 0, image.Width - 1, image.Height - 1);
                }

                //保存图片数据
                using (MemoryStream stream = new MemoryStream())
                {
                    // The image is encoded to memory first. Then ClearContent drops any buffered
                    // page output, so the body holds only the GIF bytes.
                    image.Save(stream, ImageFormat.Gif);

                    //输出图片流
                    Response.ClearContent();
                    Response.ContentType = "image/Gif";
                    Response.BinaryWrite(stream.ToArray());
                }
            }
            finally
            {
                // Releasing these in finally frees the GDI+ objects even if drawing or writing
                // throws.
                g.Dispose();
                image.Dispose();
            }
        }
    }
}
