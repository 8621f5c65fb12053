/*
 * Checks three model helpers: how LabelInfor builds its label and file-name strings from a padded
 * number, that UIItem settings survive an XmlSerializer round trip, and how PrintParCal turns
 * millimetres into device pixels at a given DPI.
 */
using System.IO;
using System.Xml.Serialization;
using Common;
using Models;
using Xunit;

namespace Tests
{
    public class ModelsCommonTests
    {
        [Fact]
        public void LabelNumberIsPaddedAndWrapped()
        {
            LabelInfor label = new LabelInfor { fileBefore = "A", CurrentId = 7, NumBit = 3, HideBefor = "H-", after = "-Z" };
            // NumBit 3 pads 7 to 007 after fileBefore, and numStr wraps that in HideBefor and
            // after.
            Assert.Equal("A007", label.fileNameStr);
            Assert.Equal("H-A007-Z", label.numStr);

            // Padding never truncates, and a missing text leaves the number alone.
            label.CurrentId = 123456;
            label.fileBefore = null;
            Assert.Equal("123456", label.fileNameStr);
            Assert.Equal("H-123456-Z", label.numStr);
        }

        [Fact]
        public void SettingsRoundTripThroughXml()
        {
            UIItem item = new UIItem { NumCount = 3, StartId = "0001", OutPath = "/tmp/out", PrtCkb = true, barX = 12, numFontName = "宋体", ckbBoldSecond = true };
            XmlSerializer serializer = new XmlSerializer(typeof(UIItem));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, item);
            UIItem back = (UIItem)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(3, back.NumCount);
            Assert.Equal("0001", back.StartId);
            Assert.Equal("/tmp/out", back.OutPath);
            Assert.True(back.PrtCkb);
            // SaveCkb was never set, so its default of false must come back as well.
            Assert.False(back.SaveCkb);
            Assert.Equal(12, back.barX);
            Assert.Equal("宋体", back.numFontName);
            Assert.True(back.ckbBoldSecond);
        }

        [Fact]
        public void MillimetresBecomePrinterPixels()
        {
            PrintParCal cal = new PrintParCal { DpiX = 600, DpiY = 300 };
            // 50.8 mm is 2 inches, which is 1200 pixels at 600 dpi; 25.4 mm is one inch, which is
            // 300 pixels at DpiY 300, checked to three decimal places.
            Assert.Equal(1200f, cal.LPtoDP_X(50.8f), 3);
            Assert.Equal(300f, cal.LPtoDP_Y(25.4f), 3);
        }
    }
}
