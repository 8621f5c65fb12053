/*
 * Shared front end that creates a ZxingQR backend on first use and forwards image requests to
 * whichever backend is set. EnsureQRCode runs before each use and copies a nonzero center Size
 * onto the backend, so that value overrides the backend's own.
 */
namespace QRCreater
{
    public class QRCenter
    {
        public QRCenter() { }

        /// <summary>
        /// The shared instance is built eagerly; the public constructor still allows separate
        /// instances.
        /// </summary>
        private static QRCenter instance = new QRCenter();

        public static QRCenter Instance => instance;

        private IQRCode qrcode;
        private int size = 0;

        public IQRCode QRCode
        {
            get
            {
                EnsureQRCode();
                return qrcode;
            }
            set
            {
                // Setting null makes the next use create a new ZxingQR.
                qrcode = value;
            }
        }
        public int Size
        {
            get
            {
                 return size;
            }
            set
            {
                size = value;
            }
        }

        private void EnsureQRCode()
        {
            if (qrcode == null)
            {
                qrcode = QRCoderFactory.CreateQRCode(QRType.Zxing);
                
            }
            // A center Size of 0 leaves the backend's own Size untouched.
            if(size != 0)
            {
                qrcode.Size = size;
            }
        }

        public System.Drawing.Image CreateImgFile(string content)
        {
            EnsureQRCode();
            return QRCode.CreateImgFile(content);
        }

        public System.Drawing.Image CreateImgFileWithLogo(string content ,System.Drawing.Image logo)
        {
            EnsureQRCode();
            return QRCode.CreateQRCodeWithLogo(content, logo);
        }
    }
}
