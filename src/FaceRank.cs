/*
 * A satisfaction panel built from face buttons, where the tag of the button pressed becomes the
 * score sent to the hosting RateForm's ticket. Three faces rank at once through Rank_Click. The
 * two low faces go to NotSatisfied_Click instead: they store their tag as a prefix and swap in
 * three reason buttons plus a return button. A reason click joins that prefix to its own tag to
 * form the score. Any visibility change, and the return button, clear the prefix and show the
 * faces again.
 */
using QueuingSystemSDK;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallClient
{
    public partial class FaceRank : UserControl
    {       
        public FaceRank()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Lays out both views inside the current size: each row of fixed 140-wide buttons is
        /// centred vertically, with equal gaps around each button.
        /// </summary>
        private void FaceRank_Resize(object sender, EventArgs e)
        {
            Rank_verysatisfied.Width = 140;
            Rank_satisfied.Width = 140;
            Rank_lowsatisfied.Width = 140;
            Rank_bad.Width = 140;
            Rank_verybad.Width = 140;

            int top = 180;
            Rank_verysatisfied.Height = top;
            Rank_satisfied.Height = top;
            Rank_lowsatisfied.Height = top;
            Rank_bad.Height = top;
            Rank_verybad.Height = top;

            Rank_verysatisfied.Top = (this.Height - top) / 2;
            Rank_satisfied.Top = (this.Height - top) / 2;
            Rank_lowsatisfied.Top = (this.Height - top) / 2;
            Rank_bad.Top = (this.Height - top) / 2;
            Rank_verybad.Top = (this.Height - top) / 2;

            // Five buttons take 700 pixels, and the leftover is split into ten half-gaps, one on
            // each side of each button. At Width 750 the margin is 5, so the lefts are 5, 155,
            // 305, 455 and 605.
            var margin = (this.Width - 700) / 10;
            Rank_verysatisfied.Left = margin;
            Rank_satisfied.Left = margin * 3 + 140;
            Rank_lowsatisfied.Left = margin * 5 + 280; 
            Rank_bad.Left = margin * 7 + 420; 
            Rank_verybad.Left = margin * 9 + 560;


            Rank3.Width = 140;
            Rank2.Width = 140;
            Rank1.Width = 140;
            // Reason buttons are 140 + 40 = 180 tall, the same as the faces.
            top = this.Rank3.Width + 40;
            Rank3.Height = top;
            Rank2.Height = top;
            Rank1.Height = top;

            Rank3.Top = (this.Height - top) / 2;
            Rank2.Top = (this.Height - top) / 2;
            Rank1.Top = (this.Height - top) / 2;

            // Three buttons leave six half-gaps. At Width 750 the margin is 55, so Rank3, Rank2
            // and Rank1 sit at 55, 305 and 555.
            margin = (this.Width - 420) / 6;
            Rank3.Left = margin;
            Rank2.Left = margin * 3 + 140;
            Rank1.Left = margin * 5 + 280;

            RankReturn.Left =  (this.Width - RankReturn.Width)/2;
            // The return button is placed halfway down the space above the reason row.
            RankReturn.Top =  (Rank1.Top - RankReturn.Height) / 2;
        }

        private void FaceRank_Load(object sender, EventArgs e)
        {
            this.Rank1.Image = ResourceHelper.LoadResources("tdbh_icon01.png", 120, 120);
            this.Rank2.Image = ResourceHelper.LoadResources("xlbg_icon02.png", 120, 120);
            this.Rank3.Image = ResourceHelper.LoadResources("ywbs_icon03.png", 120, 120);
            this.Rank_lowsatisfied.Image = ResourceHelper.LoadResources("icon_good2.png", 120, 120);
            this.Rank_verysatisfied.Image = ResourceHelper.LoadResources("fcmy_icon06.png", 120, 120);
            this.Rank_bad.Image = ResourceHelper.LoadResources("bmy_icon04.png", 120, 120);
            this.Rank_verybad.Image = ResourceHelper.LoadResources("icon_verybad.png", 120, 120);
            this.Rank_satisfied.Image = ResourceHelper.LoadResources("jbmy_icon05.png", 120, 120);

            // The reason buttons start hidden, so only the faces are offered until a low face is
            // picked.
            Rank3.Visible = false;
            Rank2.Visible = false;
            Rank1.Visible = false;

            NotSatisfiedValue = string.Empty;
        }

        /// <summary>
        /// Needs a parent form that is a RateForm. When it has no RateTicket, nothing is sent and
        /// the stored prefix stays.
        /// </summary>
        void Rank(int val)
        {
            var app = (RateForm)this.ParentForm;
            if (app.RateTicket != null)
            {
                app.RateTicket.Rank(val, null, null);//评星
                app.EndRate(app.RateTicket);

                NotSatisfiedValue = "";
            }
        }

        string NotSatisfiedValue { get; set; }

        private void NotSatisfied_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Rank_bad stores "2" and Rank_verybad stores "3".
            NotSatisfiedValue = Convert.ToString(btn.Tag);
            SwitchShowDefault(false);
        }

        private void Rank_Click(object sender, EventArgs e)
        {            
            Button btn = (Button)sender;
            int val = 0;
            // Joins the stored prefix with this button's tag. Rank_bad ("2") then Rank2 ("2")
            // gives 22, and Rank_verybad ("3") then Rank1 ("3") gives 33. A direct face click has
            // an empty prefix, so Rank_satisfied gives 12.
            val = Convert.ToInt32(NotSatisfiedValue + Convert.ToString(btn.Tag));
            Rank(val);
        }

        /// <summary>
        /// The two views are exclusive: true shows the five faces, false shows the three reasons
        /// and the return button.
        /// </summary>
        private void SwitchShowDefault(bool showMain)
        {
            Rank3.Visible = !showMain;
            Rank2.Visible = !showMain;
            Rank1.Visible = !showMain;

            RankReturn.Visible = !showMain;

            Rank_verysatisfied.Visible = showMain;
            Rank_satisfied.Visible = showMain;
            Rank_lowsatisfied.Visible = showMain;
            Rank_bad.Visible = showMain;
            Rank_verybad.Visible = showMain;
        }

        private void FaceRank_VisibleChanged(object sender, EventArgs e)
        {
            // Any show or hide returns to the faces view and forgets a low face picked before.
            NotSatisfiedValue = string.Empty;
            SwitchShowDefault(true);
        }

        private void RankReturn_Click(object sender, EventArgs e)
        {
            NotSatisfiedValue = string.Empty;
            SwitchShowDefault(true);
        }
    }
}
