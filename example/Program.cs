/*
 * Command-line front end that parses an engine name and a size into a QRCenter, renders the text
 * to an image (with a logo when a fifth argument is given), saves it as PNG and prints the path
 * and pixel size.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using QRCreater;

namespace Example
{
    /// <summary>
    /// Example: ENGINE SIZE TEXT OUT.png [LOGO.png], ENGINE being a QRType name (Zxing, ThoughWorks, QRCodeNet).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: Example ENGINE SIZE TEXT OUT.png [LOGO.png]");
                // Exit code 2 marks a usage error, and 0 marks success.
                return 2;
            }
            QRCenter center = new QRCenter();
            center.QRCode = QRCoderFactory.CreateQRCode((QRType)Enum.Parse(typeof(QRType), args[0]));
            center.Size = int.Parse(args[1]);
            Image image = args.Length > 4
                ? center.CreateImgFileWithLogo(args[2], Image.FromFile(args[4]))
                : center.CreateImgFile(args[2]);
            image.Save(args[3], ImageFormat.Png);
            Console.WriteLine("{0}: {1} x {2}", args[3], image.Width, image.Height);
            return 0;
        }
    }
}
