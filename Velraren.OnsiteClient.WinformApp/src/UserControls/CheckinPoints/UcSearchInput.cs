/*
 * Wraps a borderless tip text box with a search icon and a clear button, and turns three user
 * actions into one Search event that carries the current text: clicking the icon, pressing Enter
 * in the box, or clicking the clear button, which empties the box first. The clear button shows
 * only while the text has visible characters. Text, tip and width properties pass straight through
 * to the inner box.
 */
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using System;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    public partial class UcSearchInput : UserControl
    {
        public UcSearchInput()
        {
            InitializeComponent();

            // Re-raises the inner box's LostFocus as this control's own, so callers watching the
            // control see focus leave the text.
            this.ttbSearch.LostFocus += this.TtbSearch_LostFocus;
        }

        private void TtbSearch_LostFocus(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }

        /// <summary>
        /// Sends focus to the inner box so typing lands there, and returns whether the box took it.
        /// </summary>
        public bool Focus()
        {
            return this.ttbSearch.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws a one-pixel solid light-gray border after the base paint so it sits on top.
            this.DrawBorder(Color.FromArgb(227, 227, 227), 1, ButtonBorderStyle.Solid);
        }

        public override string Text
        {
            get
            {
                return this.ttbSearch.Text;
            }
            set
            {
                this.ttbSearch.Text = value;
            }
        }

        public string TipText
        {
            get
            {
                return this.ttbSearch.TipText;
            }
            set
            {
                this.ttbSearch.TipText = value;
            }
        }

        public Color TipColor
        {
            get
            {
                return this.ttbSearch.TipColor;
            }
            set
            {
                this.ttbSearch.TipColor = value;
            }
        }

        public Font TipFont
        {
            get
            {
                return this.ttbSearch.TipFont;
            }
            set
            {
                this.ttbSearch.TipFont = value;
            }
        }

        public int TipWidth
        {
            get
            {
                return this.ttbSearch.Width;
            }
            set
            {
                this.ttbSearch.Width = value;
            }
        }

        public event EventHandler<SearchEventArgs> Search;

        private void PicIcon_Click(object sender, EventArgs e)
        {
            this.Search?.Invoke(this, new SearchEventArgs(this.ttbSearch.Text));
        }

        private void TtbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key arrives as '\r', so pressing Enter searches just as clicking the icon
            // does.
            if (e.KeyChar == '\r')
            {
                this.Search?.Invoke(this, new SearchEventArgs(this.ttbSearch.Text));
            }
        }

        private void ttbSearch_TextChanged(object sender, EventArgs e)
        {
            // Text that is only whitespace, such as three spaces, hides the clear button.
            this.picClose.Visible = !string.IsNullOrWhiteSpace(this.Text);
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // Emptying the box fires TextChanged, which hides the clear button; the Search that
            // follows then carries an empty string.
            this.ttbSearch.Text = "";
            this.Search?.Invoke(this, new SearchEventArgs(this.Text));
        }

        private void UcSearchInput_Load(object sender, EventArgs e)
        {
            // Keeps the clear button 20 pixels from the right edge, so at the designed width of
            // 140 it lands at x 120.
            this.picClose.Location = new System.Drawing.Point(this.Width - 20, 10);
        }
    }

    public class SearchEventArgs : EventArgs
    {
        public SearchEventArgs(string searchText)
        {
            this.SearchText = searchText;
        }

        public string SearchText { get; private set; }
    }
}
