using System;
using System.Windows.Forms;
using System.Xml;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// The match statistics of a football title bar: one row per stat, home value on the left and
    /// away value on the right, as the live-score node carries them under stats/localteam and
    /// stats/visitorteam. The node is null until the title bar has matched the fixture; the
    /// market's parsed counters are shown then.
    /// </summary>
    public partial class StatsForm : Form
    {
        private BaseForm baseForm;
        private Market market;
        private XmlNode node;

        public StatsForm(BaseForm baseForm, Market market, XmlNode node)
        {
            InitializeComponent();

            this.baseForm = baseForm;
            this.market = market;
            this.node = node;
        }

        private void StatsForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = this.market.HomeTeam + this.market.Separator + this.market.AwayTeam;
                this.homeColumnHeader.Text = this.market.HomeTeam;
                this.awayColumnHeader.Text = this.market.AwayTeam;
                this.scoreLabel.Text = this.market.ScoreText + "  " + this.market.Time;

                XmlNode homeNode = this.node != null ? this.node.SelectSingleNode("stats/localteam") : null;
                XmlNode awayNode = this.node != null ? this.node.SelectSingleNode("stats/visitorteam") : null;
                if (homeNode != null)
                {
                    // Each attribute of each stat is a row; "total" is the stat itself, any other
                    // attribute (e.g. shots ongoal) is named after it.
                    foreach (XmlNode statNode in homeNode.ChildNodes)
                    {
                        if (!(statNode is XmlElement)) continue;
                        foreach (XmlAttribute att in statNode.Attributes)
                        {
                            XmlElement awayStat = awayNode != null ? awayNode[statNode.Name] : null;
                            this.AddRow(statNode.Name + (att.Name.Equals("total") ? string.Empty : " " + att.Name), att.Value, awayStat != null ? awayStat.GetAttribute(att.Name) : string.Empty);
                        }
                    }
                }
                else
                {
                    SoccerStats home = this.market.HomeSoccerStats;
                    SoccerStats away = this.market.AwaySoccerStats;
                    this.AddRow("shots", home.TotalShots.ToString(), away.TotalShots.ToString());
                    this.AddRow("shots ongoal", home.ShotsOnGoal.ToString(), away.ShotsOnGoal.ToString());
                    this.AddRow("fouls", home.Fouls.ToString(), away.Fouls.ToString());
                    this.AddRow("corners", home.Corners.ToString(), away.Corners.ToString());
                    this.AddRow("offsides", home.Offsides.ToString(), away.Offsides.ToString());
                    this.AddRow("possestiontime", home.PossestionTime + "%", away.PossestionTime + "%");
                    this.AddRow("yellowcards", home.Yellowcards.ToString(), away.Yellowcards.ToString());
                    this.AddRow("redcards", home.Redcards.ToString(), away.Redcards.ToString());
                    this.AddRow("saves", home.Saves.ToString(), away.Saves.ToString());
                }
            }
            catch (Exception ex)
            {
                if (this.baseForm != null) this.baseForm.AddErrorToList(ex.ToString());
            }
        }

        private void AddRow(string name, string home, string away)
        {
            this.statsListView.Items.Add(new ListViewItem(new string[] { home, name, away }));
        }
    }
}
