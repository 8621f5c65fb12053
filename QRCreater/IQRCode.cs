/*
 * Declares the QR image backend contract and the enum naming its three backends.
 */
using System.Drawing;

namespace QRCreater
{
    public interface IQRCode
    {
        Image CreateImgFile(string content);
        int Size { get; set; }
    }

    public enum QRType
    {
        Zxing,ThoughWorks,QRCodeNet
    }
}
