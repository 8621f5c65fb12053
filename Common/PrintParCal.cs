/*
 * Converts millimetre lengths to device pixels, using the per-axis resolutions set beforehand in
 * DpiX and DpiY.
 */
namespace Common
{
   public class PrintParCal
    {
       /// <summary>
       /// 横向分辨率
       /// </summary>
        public float DpiX { get; set; }
       /// <summary>
       /// 纵向分辨率
       /// </summary>
        public float DpiY { get; set; }
        /// <summary>
        /// Divides by 25.4 mm per inch, then multiplies by DpiX; for example, 50.8 mm at 300 DPI
        /// gives 600.
        /// </summary>
        public float LPtoDP_X(float v_f_Logicmm_X)
        {
            return (float)(v_f_Logicmm_X / 25.4 * DpiX);
        }
        public float LPtoDP_Y(float v_f_Logicmm_Y)
        {
            return (float)(v_f_Logicmm_Y / 25.4 * DpiY);
        }
    }
}
