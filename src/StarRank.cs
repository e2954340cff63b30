/*
 * A row of star buttons for scoring. Buttons are made on load, and a click on one fills that star
 * and every star before it. After a short visible pause, the chosen count is sent to the hosting
 * RateForm's ticket and the rating is ended.
 */
using QueuingSystemSDK;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallClient
{
    public partial class StarRank : UserControl
    {
        //默认四星
        public int RateNums = 4;

        /// <summary>
        /// Holds the last score picked, from 1 to RateNums, and is set to index + 1 on each click.
        /// </summary>
        public int Value = 4;
        public StarRank()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        private void StarRank_Load(object sender, EventArgs e)
        {
            // Creates RateNums 100x100 buttons side by side, all named "BtnRate" so the click
            // handler can find them together.
            for (int i = 0; i < RateNums; i++)
            {
                Button button = new Button();

                button.BackColor = Color.Transparent;
                button.FlatStyle = FlatStyle.Flat;
                button.ForeColor = Color.Transparent;
                button.BackColor = Color.Transparent;
                button.FlatAppearance.BorderSize = 0;
                button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                button.Font = new Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                button.ForeColor = Color.Transparent;
                button.Width = 100;
                button.Height = 100;
                button.Top = 0;
                button.Left = button.Width * i;
                button.Margin = new Padding(0);
                button.Name = "BtnRate";
                button.BackgroundImage = ResourceHelper.LoadResources("star_empty.png");
                button.BackgroundImageLayout = ImageLayout.Zoom;
                button.TextAlign = ContentAlignment.BottomCenter;
                button.UseVisualStyleBackColor = true;
                button.Visible = false;

                // Copies the loop variable so each handler gets its own star position rather than
                // the final loop value.
                int index = i;
                button.Click += (object s, EventArgs arg) =>
                {
                    BtnRate_Click(s, index);
                };

                this.Controls.Add(button);
            }
        }

        private void BtnRate_Click(object sender, int index)
        {
            this.Value = index + 1;
            // The search matches every star by their shared name. Its order follows the Controls
            // collection, which here is creation order, so count lines up with each star's
            // position.
            var btns = this.Controls.Find("BtnRate", true);

            int count = 0;
            foreach (Button item in btns)
            {
                // Clicking the third star (index 2) fills counts 0, 1 and 2 and empties the rest.
                if (count <= index)
                {
                    item.BackgroundImage = ResourceHelper.LoadResources("star_full.png");
                }
                else
                {
                    item.BackgroundImage = ResourceHelper.LoadResources("star_empty.png");
                }
                count++;
            }
            // Refresh repaints right away, because Sleep then blocks the UI thread for half a
            // second so the filled stars show before the rating ends.
            this.Refresh();
            System.Threading.Thread.Sleep(500);

            //评星
            var app = (RateForm)this.ParentForm;
            // Needs a RateForm parent. Without a ticket, the stars change but no score is sent.
            if (app.RateTicket != null)
            {
                app.RateTicket.Rank(this.Value, null, null);
                app.EndRate(app.RateTicket);
            }
        }

    }
}
