/*
 * Composes QR images with a centered logo and resizes bitmaps with GDI+. MergeQrImg scales the
 * logo with ZoomPic, fills a gray-edged rounded square with it, lays that on a slightly larger
 * white rounded square, and draws the result over the center of a copy of the code image.
 * CreateRoundedRectanglePath and ZoomPic serve MergeQrImg. GetThumbnail is a separate static
 * method that fits a bitmap into a fixed canvas.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QRCreater
{
    /// <summary>
    /// 图片处理类
    /// </summary>
    public class ImageUtility
    {        
        /// <summary>
        /// 生成带Logo的二维码
        /// </summary>
        /// <param name="qrImg">生成好的二维码图片</param>
        /// <param name="headerImg">Logo图片</param>
        /// <returns>带Logo的二维码</returns>
        public Bitmap MergeQrImg(Image qrImg, Image headerImg, double n = 0.23)
        {
            // Width in pixels of the white frame around the logo; it widens the backing square and
            // also enters the logo width formula.
            int logoBorderWhite = 10;
            //计算LOGO的像素 去掉LOGO两头留白
            
            // A code image that reports no resolution (a bitmap made in memory under libgdiplus) is
            // taken as the usual 96 dpi, since SetResolution refuses 0.
            float dpiX = qrImg.HorizontalResolution > 0 ? qrImg.HorizontalResolution : 96;
            float dpiY = qrImg.VerticalResolution > 0 ? qrImg.VerticalResolution : 96;

            // The int part is computed before the float division, e.g. a 200 px code gives (2000 -
            // 360) / 36 ≈ 45.6, so the logo becomes 45 px wide; codes narrower than 40 px give a
            // width below 1, which new Bitmap rejects.
            float logoWidth = (10 * qrImg.Width - 36 * logoBorderWhite) * 1.0f / 36;
            // The factor makes the logo's new width equal logoWidth while its height keeps the
            // logo's aspect ratio.
            Image newHeadImg = ZoomPic(headerImg, logoWidth / headerImg.Width);
            //计算LOGO头像框的像素
            int fwidth = (newHeadImg.Width + logoBorderWhite);
            // The backing square is the logo width plus the frame, e.g. 45 + 10 = 55 px.
            Bitmap backImg = new Bitmap(fwidth, fwidth);
            backImg.MakeTransparent();
            Graphics gp = Graphics.FromImage(backImg);
            gp.InterpolationMode = InterpolationMode.HighQualityBicubic;
            gp.SmoothingMode = SmoothingMode.HighQuality;
            gp.Clear(Color.Transparent);
            Pen pen = new Pen(Color.White);//边线
            Rectangle re1 = new Rectangle(0, 0, fwidth - 1, fwidth - 1);
            // Radius 1 gives nearly square corners; the white outline and fill hide the code
            // modules behind the logo.
            using (GraphicsPath gp1 = CreateRoundedRectanglePath(re1, 1))//圆角矩形GraphicsPath
            {
                gp.DrawPath(pen, gp1);
                gp.FillPath(Brushes.White, gp1);
            }
            pen.Dispose();

            // Square canvas whose side is the scaled logo width; the logo is painted in as a
            // texture fill of a gray-edged rounded square.
            Bitmap headimg = new Bitmap(newHeadImg.Width, newHeadImg.Width);
            Graphics g2 = Graphics.FromImage(headimg);
            g2.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g2.SmoothingMode = SmoothingMode.HighQuality;
            g2.Clear(Color.Transparent);
            Pen pen2 = new Pen(Color.Gray);//边线
            Rectangle re2 = new Rectangle(0, 0, newHeadImg.Width - 1, newHeadImg.Width - 1);
            using (GraphicsPath gp2 = CreateRoundedRectanglePath(re2, 1))//圆角矩形GraphicsPath
            {
                g2.DrawPath(pen2, gp2);
                TextureBrush tbrush = new TextureBrush(newHeadImg);
                g2.FillPath(tbrush, gp2);
                tbrush.Dispose();
            }
            g2.Dispose();
            pen2.Dispose();
            //LOGO的图片需要绘制到指定GraphicsPath上
            PointF point = new PointF((fwidth - newHeadImg.Width) / 2, (fwidth - newHeadImg.Height) / 2);
            gp.DrawImage(headimg, point.X, point.Y, newHeadImg.Width, newHeadImg.Height);
            headimg.Dispose();
            newHeadImg.Dispose();

            gp.Dispose();
             
            //设置分辨率，如果不设置可能会报错
            Bitmap finalimg = new Bitmap(qrImg.Width, qrImg.Height);
            finalimg.MakeTransparent();
            // Giving both bitmaps the code's resolution makes the DrawImage calls that take only a
            // position draw at pixel size instead of rescaling by dpi.
            finalimg.SetResolution(dpiX, dpiY);
            backImg.SetResolution(dpiX, dpiY);
            using (Graphics gg = Graphics.FromImage(finalimg))
            {
                gg.Clear(Color.Transparent);
                gg.DrawImage(qrImg, 0, 0);
                // Centers the backing square, e.g. (200 - 55) / 2 = 72 for a 200 px code.
                PointF point1 = new PointF((qrImg.Width - backImg.Width) / 2, (qrImg.Height - backImg.Height) / 2);
                gg.DrawImage(backImg, point1);                
                gg.Dispose();
            }
            backImg.Dispose();
            return finalimg;
        }

        /// <summary>
        /// 创建圆角矩形路径
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <param name="cornerRadius">圆角矩形半径</param>
        /// <returns></returns>
        private GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            // Traces clockwise from the top-left corner, with each corner an arc inside a square
            // of side 2 × cornerRadius, joined by straight edges before the figure is closed.
            GraphicsPath roundedRect = new GraphicsPath();            
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);            
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);            
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);            
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);            
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);            
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);            
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);            
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);            
            roundedRect.CloseFigure();
            return roundedRect;
        }

        /// <summary>
        /// 改变图片大小
        /// </summary>
        /// <param name="initImage"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        private Image ZoomPic(Image initImage, double scale)
        {
            // Both sides use the same factor and are truncated to int, so a 100 × 80 logo at scale
            // 0.455 becomes 45 × 36.
            double newwidth = scale * initImage.Width;
            double newheight = scale * initImage.Height;
            Image newImage = new Bitmap((int)newwidth, (int)newheight);
            Graphics g = Graphics.FromImage(newImage);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.Clear(Color.Transparent);
            g.DrawImage(initImage, new Rectangle(0, 0, newImage.Width, newImage.Height), new Rectangle(0, 0, initImage.Width, initImage.Height), GraphicsUnit.Pixel);
            g.Dispose();
            return newImage;
        }


        /// <summary> 
        ///   获取给定图像给定大小的缩略图 
        ///   sourceImage   原图 
        ///   destHeight   高度 
        ///   destWidth   宽度 
        /// </summary> 
        /// <returns>返回传入参数b的缩略图</returns> 
        public static Bitmap GetThumbnail(Bitmap b, int destHeight, int destWidth)
        {
            System.Drawing.Image sourceImage = b;
            int sW = 0, sH = 0;
            // 按比例缩放               
            int sWidth = sourceImage.Width;
            int sHeight = sourceImage.Height;
            // Only images larger than the target on some side are shrunk; smaller ones keep their
            // size and are just centered.
            if (sHeight > destHeight || sWidth > destWidth)
            {
                // Cross-multiplying compares aspect ratios without floats, e.g. 400 × 200 into 100
                // × 100 gives 40000 > 20000, so width 100 and height 100 × 200 / 400 = 50.
                if ((sWidth * destHeight) > (sHeight * destWidth))
                {
                    sW = destWidth;
                    sH = (destWidth * sHeight) / sWidth;
                }
                else
                {
                    sH = destHeight;
                    sW = (sWidth * destHeight) / sHeight;
                }
            }
            else
            {
                sW = sWidth;
                sH = sHeight;
            }
            Bitmap outBmp = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(outBmp);
            g.Clear(Color.Transparent);

            // 设置画布的描绘质量                 
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // Draws centered, so the 100 × 50 example sits at (0, 25) with transparent bands above
            // and below.
            g.DrawImage(sourceImage, new Rectangle((destWidth - sW) / 2, (destHeight - sH) / 2, sW, sH), 0, 0, sourceImage.Width, sourceImage.Height, GraphicsUnit.Pixel);
            g.Dispose();
            // The passed-in bitmap b is disposed here, so callers must not use it afterwards.
            sourceImage.Dispose();
            return outBmp;
        }        
    }
}
