/*
 * Renders text with each QR engine and reads it back with ZXing's BarcodeReader. The tests check
 * the pixel widths each engine gives for a Size, the factory's fallback, how a logo is merged
 * without changing size or readability, and how ImageUtility.GetThumbnail fits an image into
 * transparent margins.
 */
using System.Drawing;
using QRCreater;
using Xunit;
using ZXing;

namespace Tests
{
    public class QRCreaterTests
    {
        private static string Decode(Image image)
        {
            // The cast assumes the engine returns a Bitmap; when nothing decodes, the
            // null-conditional yields null.
            return new BarcodeReader().Decode((Bitmap)image)?.Text;
        }

        private static Bitmap Logo()
        {
            Bitmap logo = new Bitmap(40, 40);
            using (Graphics g = Graphics.FromImage(logo))
            {
                g.Clear(Color.Red);
            }
            return logo;
        }

        [Fact]
        public void DefaultEngineMakesZxingCodeAndTakesCentreSize()
        {
            Image image = QRCenter.Instance.CreateImgFile("hello label");
            Assert.Equal(200, image.Width);
            Assert.Equal(200, image.Height);
            Assert.Equal("hello label", Decode(image));

            // A zero Size keeps the engine's own; a non-zero one reaches the engine before each image.
            QRCenter center = new QRCenter { QRCode = new ZxingQR { Size = 5 } };
            // For this text, Size 5 gives 250 pixels and Size 2 gives 100, which is 50 pixels per
            // unit of Size.
            Assert.Equal(250, center.CreateImgFile("a").Width);
            center.Size = 2;
            Assert.Equal(100, center.CreateImgFile("a").Width);
            // Creating the image copied the centre's Size onto its engine.
            Assert.Equal(2, center.QRCode.Size);
        }

        [Theory]
        [InlineData(QRType.Zxing, 150)]
        [InlineData(QRType.ThoughWorks, 129)]
        [InlineData(QRType.QRCodeNet, 99)]
        public void ChosenEngineMakesCodeThatDecodes(QRType type, int width)
        {
            QRCenter center = new QRCenter { QRCode = QRCoderFactory.CreateQRCode(type), Size = 3 };
            Image image = center.CreateImgFile("标签 label 0001");
            // At the same Size 3 each engine yields a different width, so the expected value is
            // given per engine.
            Assert.Equal(width, image.Width);
            Assert.Equal(width, image.Height);
            Assert.Equal("标签 label 0001", Decode(image));
        }

        [Fact]
        public void EngineRules()
        {
            // A QRType value that names no engine falls back to ZxingQR.
            Assert.IsType<ZxingQR>(QRCoderFactory.CreateQRCode((QRType)99));
            // GetImage is given 120, and the image comes out exactly 120 pixels wide.
            Image pixels = new ZxingQR().GetImage("pixels", 120);
            Assert.Equal(120, pixels.Width);
            Assert.Equal("pixels", Decode(pixels));

            // ThoughWorks keeps version 6 (41 modules) for text that fits it; 100 bytes take version 10.
            IQRCode tw = QRCoderFactory.CreateQRCode(QRType.ThoughWorks);
            tw.Size = 2;
            Image longer = tw.CreateImgFile(new string('x', 50));
            // 86 is (41 + 2) * 2: version 6's 41 modules plus two more, times Size 2.
            Assert.Equal(86, longer.Width);
            Assert.Equal(new string('x', 50), Decode(longer));
            Image longest = tw.CreateImgFile(new string('x', 100));
            Assert.Equal((57 + 2) * 2, longest.Width);
            Assert.Equal(new string('x', 100), Decode(longest));

            // QRCodeNet grows the version with the text: 100 bytes at level H need version 10 (57 modules).
            IQRCode net = QRCoderFactory.CreateQRCode(QRType.QRCodeNet);
            Image big = net.CreateImgFile(new string('x', 100));
            // With Size left unset, 100 bytes give (57 + 4) * 4, which is 244 pixels.
            Assert.Equal((57 + 4) * 4, big.Width);
            Assert.Equal(new string('x', 100), Decode(big));
        }

        [Theory]
        [InlineData(QRType.Zxing)]
        [InlineData(QRType.ThoughWorks)]
        [InlineData(QRType.QRCodeNet)]
        public void LogoSitsInTheMiddleAndCodeStillDecodes(QRType type)
        {
            QRCenter center = new QRCenter { QRCode = QRCoderFactory.CreateQRCode(type) };
            Bitmap logo = Logo();
            Bitmap plain = (Bitmap)center.CreateImgFile("logo text");
            Color middle = plain.GetPixel(plain.Width / 2, plain.Height / 2);
            Bitmap code = (Bitmap)center.CreateImgFileWithLogo("logo text", logo);
            Assert.Equal(plain.Size, code.Size);
            // The logo keeps the code's size and covers the centre pixel with red, yet the code
            // must still decode.
            Assert.Equal(Color.Red.ToArgb(), code.GetPixel(code.Width / 2, code.Height / 2).ToArgb());
            Assert.Equal("logo text", Decode(code));

            Image merged = center.QRCode.CreateQRCodeWithLogo(plain, logo);
            // Merging onto an existing image returns a new image and leaves the source's centre
            // pixel unchanged.
            Assert.NotSame(plain, merged);
            Assert.Equal(middle, plain.GetPixel(plain.Width / 2, plain.Height / 2));
        }

        [Fact]
        public void ThumbnailFitsKeepingAspect()
        {
            Bitmap wide = new Bitmap(400, 200);
            using (Graphics g = Graphics.FromImage(wide))
            {
                g.Clear(Color.Blue);
            }
            Bitmap thumb = ImageUtility.GetThumbnail(wide, 100, 100);
            Assert.Equal(new Size(100, 100), thumb.Size);
            Assert.Equal(Color.Blue.ToArgb(), thumb.GetPixel(50, 50).ToArgb());
            // The 400 by 200 source shrinks to 100 by 50 and is centred, so the band at y 20 stays
            // fully transparent.
            Assert.Equal(0, thumb.GetPixel(50, 20).A);

            // A source that already fits keeps its size, centred.
            Bitmap small = ImageUtility.GetThumbnail(Logo(), 100, 100);
            // The 40 by 40 logo is not enlarged and sits centred at 30 to 70, so x 25 and y 25
            // fall outside it.
            Assert.Equal(Color.Red.ToArgb(), small.GetPixel(50, 50).ToArgb());
            Assert.Equal(0, small.GetPixel(25, 50).A);
            Assert.Equal(0, small.GetPixel(50, 25).A);
        }
    }
}
