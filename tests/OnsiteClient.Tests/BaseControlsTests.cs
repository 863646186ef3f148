using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;
using Xunit;

namespace OnsiteClient.Tests
{
    public class BaseControlsTests
    {
        /// <summary>
        /// The badge designer reads the box on every TextChanged; a number above MaxValue must be
        /// replaced before any handler sees it, and Value gives the clamped number.
        /// </summary>
        [Fact]
        public void NumberTextBox_replaces_a_number_above_MaxValue_before_handlers_see_it()
        {
            using (var box = new NumberTextBox { MinValue = 1, MaxValue = 500 })
            {
                var seen = new List<string>();
                box.TextChanged += (s, e) => seen.Add(box.Text);

                box.Text = "600";

                Assert.Equal(new[] { "500" }, seen);
                Assert.Equal(500d, box.Value);
            }
        }

        /// <summary>
        /// Views wrap awaited work in a waiting layer, so showing it must return at once with the
        /// form covered; a second ShowWaiting keeps the one layer, and HideWaiting takes it away.
        /// </summary>
        [Fact]
        public void ShowWaiting_returns_with_one_layer_over_the_form_until_HideWaiting()
        {
            using (var form = new FrmBase { EnableShadowStyle = false })
            {
                form.Show();
                var before = form.Controls.Count;

                form.ShowWaiting();
                form.ShowWaiting();
                Application.DoEvents();

                var layers = form.Controls.OfType<UcTransparentControl>().ToList();
                Assert.Single(layers);
                Assert.Equal(form.ClientSize, layers[0].Size);
                Assert.True(form.HasWaitLayer());

                form.HideWaiting();
                Application.DoEvents();

                Assert.Equal(before, form.Controls.Count);
                Assert.False(form.HasWaitLayer());
            }
        }
    }
}
