/*
 * Opens every window of the program and checks that each has a title, along with the MDI children
 * that MeasForm and MemForm create. It then checks two resource formats. The info labels must pad
 * to one Shift-JIS byte width, and DateType must round-trip a date.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PHForm.About;
using PHForm.Common;
using PHForm.Meas;
using PHForm.Mem;
using PHForm.Print;
using PHForm.Properties;
using Xunit;

namespace PHForm.Tests
{
    public class FormsTests
    {
        [Fact]
        public void EachFormOpensWithItsResources()
        {
            var meas = new MeasForm();
            // InfoForm is given the MeasForm as its MDI parent; the other windows open on their
            // own.
            var forms = new List<Form> { meas, new InfoForm { MdiParent = meas }, new MemForm(), new GraphProperty(true),
                new PrintForm(new List<string>(), new List<string>()), new AboutBox() };
            foreach (Form form in forms)
            {
                form.Show();
                Assert.False(string.IsNullOrEmpty(form.Text), form.Name);
            }
            // MeasForm opens its digital display, MemForm its list and info windows.
            Assert.Contains(meas.MdiChildren, f => f is digitalDisplay && f.Text != "");
            // forms[2] is the MemForm; the child names are sorted so that the order of creation
            // does not matter.
            Assert.Equal(new[] { "InfoForm2", "ListForm" }, forms[2].MdiChildren.Select(f => f.Name).OrderBy(n => n));
            forms.ForEach(f => f.Close());
        }

        [Fact]
        public void ParsedResourceStringsHaveTheirFormat()
        {
            // Every info label is padded to the same Shift-JIS width, so the ':' columns line up.
            int width = int.Parse(Resources.InfoDisplayStringNum);
            Encoding sjis = Encoding.GetEncoding("shift-jis");
            var labels = Resources.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true)
                .Cast<System.Collections.DictionaryEntry>()
                .Where(e => ((string)e.Key).StartsWith("InfoDisplay") && (string)e.Key != "InfoDisplayStringNum").ToList();
            Assert.NotEmpty(labels);
            // Measured in Shift-JIS bytes, where a full-width character counts as two, not in
            // string length.
            Assert.All(labels, e => Assert.Equal(width, sjis.GetByteCount(InfoForm.StLength((string)e.Value))));

            var date = new System.DateTime(2024, 1, 2, 3, 4, 5);
            // Formatting and parsing back must return the same value down to the second, so
            // DateType has to include seconds.
            Assert.Equal(date, System.DateTime.ParseExact(date.ToString(Resources.DateType), Resources.DateType, null));
        }
    }
}
