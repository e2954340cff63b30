// Stand-in for the queuing system SDK's ID card: draws a card's face (name, gender, nation,
// birth date, address, number and photo) on a card template picture.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QueuingSystemSDK
{
    public class IDCard
    {
        public string Name { get; set; }
        public string Gender { get; set; }
        public string Nation { get; set; }
        public string Code { get; set; }
        public string Address { get; set; }
        /// <summary>yyyyMMdd</summary>
        public string BirthDay { get; set; }
        public Image Head { get; set; }

        public Image GetImageFromBase64(string base64)
        {
            return ResourceHelper.Base64ToBitmap(base64);
        }

        /// <summary>A copy of the template (or a blank card) with the card's fields drawn on it.</summary>
        public Image GetCardImage(Image template)
        {
            var card = template != null ? new Bitmap(template) : new Bitmap(540, 340);
            float w = card.Width, h = card.Height;
            using (var g = Graphics.FromImage(card))
            using (var font = new Font(FontFamily.GenericSansSerif, h / 20f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                if (template == null)
                {
                    g.Clear(Color.White);
                }
                string birth = BirthDay != null && BirthDay.Length == 8
                    ? string.Format("{0} 年 {1} 月 {2} 日", BirthDay.Substring(0, 4), int.Parse(BirthDay.Substring(4, 2)), int.Parse(BirthDay.Substring(6, 2)))
                    : "";
                string[] lines = { "姓名  " + Name, "性别  " + Gender + "    民族  " + Nation, "出生  " + birth, "住址  " + Address };
                for (int i = 0; i < lines.Length; i++)
                {
                    g.DrawString(lines[i], font, Brushes.Black, new RectangleF(w * 0.06f, h * (0.1f + 0.14f * i), w * 0.56f, h * 0.3f));
                }
                g.DrawString("公民身份号码  " + Code, font, Brushes.Black, w * 0.06f, h * 0.8f);
                if (Head != null)
                {
                    g.DrawImage(Head, new RectangleF(w * 0.64f, h * 0.1f, w * 0.3f, h * 0.6f));
                }
            }
            return card;
        }
    }
}
