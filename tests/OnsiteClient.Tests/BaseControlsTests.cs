using System.Collections.Generic;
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
    }
}
