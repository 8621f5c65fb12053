/*
 * Maps a QRType to a backend; each call returns a new instance.
 */
namespace QRCreater
{
    public class QRCoderFactory
    {
        public static IQRCode CreateQRCode(QRType qrtype)
        {
             switch (qrtype)
            {
                 case QRType.Zxing: return new ZxingQR();
                 case QRType.ThoughWorks: return new TWQRCode();
                 case QRType.QRCodeNet: return new NetQR();
                 // Values outside the enum fall back to ZXing.
                 default: return new ZxingQR();            
            }
        }
    }
}
