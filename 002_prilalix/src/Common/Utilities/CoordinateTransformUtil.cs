/*
 * Converts a WGS-84 latitude/longitude into the coordinate system that Transform's parameter docs
 * call Mars coordinates, by adding a computed offset. Transform first asks OutOfChina whether to
 * leave the point unchanged. It then gets raw latitude and longitude offsets from
 * TransformLatitude and TransformLongitude, evaluated relative to 105°E 35°N, and scales them into
 * degrees using the ellipsoid constants a and ee. All members are static and share only those
 * constants.
 */
using System;

namespace prilalix.Common.Utilities
{
    /// <summary>
    /// 坐标转换工具
    /// </summary>
    class CoordinateTransformUtil
    {
        #region 常量
        //坐标近似值参数
        private const double pi = 3.1415926535897931;

        //长半轴
        private const double a = 6378245;

        //扁率
        private const double ee = 0.006693421622965943;
        #endregion

        /// <summary>
        /// 转换坐标
        /// </summary>
        /// <param name="wgLat">wgs84  纬度</param>
        /// <param name="wgLon">wgs84  经度</param>
        /// <param name="mgLat">火星坐标系  纬度</param>
        /// <param name="mgLon">火星坐标系  经度</param>
        public static void Transform(double wgLat, double wgLon, out double mgLat, out double mgLon)
        {
            if (OutOfChina(wgLat, wgLon))
            {
                mgLat = wgLat;
                mgLon = wgLon;
                return;
            }
            // Offsets use coordinates relative to 105°E, 35°N. At exactly that point x = y = 0 and
            // every sine and root term vanishes, so dLat = -100 and dLon = 300 before scaling.
            double dLat = TransformLatitude(wgLon - 105.0, wgLat - 35.0);
            double dLon = TransformLongitude(wgLon - 105.0, wgLat - 35.0);
            double radLat = wgLat / 180.0 * pi;
            double magic = Math.Sin(radLat);
            magic = 1 - ee * magic * magic;
            double sqrtMagic = Math.Sqrt(magic);
            // Divides by the meridian radius of curvature a(1-ee)/(1-ee·sin²φ)^1.5 and multiplies
            // by 180/π, turning a length offset into degrees of latitude.
            dLat = (dLat * 180.0) / ((a * (1 - ee)) / (magic * sqrtMagic) * pi);
            // Uses the parallel radius a/√(1-ee·sin²φ)·cosφ the same way, so a given offset
            // becomes more degrees of longitude at higher latitudes.
            dLon = (dLon * 180.0) / (a / sqrtMagic * Math.Cos(radLat) * pi);
            mgLat = wgLat + dLat;
            mgLon = wgLon + dLon;
        }

        /// <summary>
        /// 判断是否超出国内
        /// </summary>
        /// <param name="lat"></param>
        /// <param name="lon"></param>
        /// <returns>true=超出</returns>
        private static bool OutOfChina(double lat, double lon)
        {
            // A plain rectangle test in which values exactly on the bounds count as inside.
            // Example: longitude 2.35 is below 72.004, so this returns true and Transform hands
            // back the input unchanged.
            if (lon < 72.004 || lon > 137.8347)
            {
                return true;
            }
            if (lat < 0.8293 || lat > 55.8271)
            {
                return true;
            }
            return false;
        }

        private static double TransformLatitude(double x, double y)
        {
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(y * pi) + 40.0 * Math.Sin(y / 3.0 * pi)) * 2.0 / 3.0;
            ret += (160.0 * Math.Sin(y / 12.0 * pi) + 320 * Math.Sin(y * pi / 30.0)) * 2.0 / 3.0;
            return ret;
        }

        private static double TransformLongitude(double x, double y)
        {
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(x * pi) + 40.0 * Math.Sin(x / 3.0 * pi)) * 2.0 / 3.0;
            ret += (150.0 * Math.Sin(x / 12.0 * pi) + 300.0 * Math.Sin(x / 30.0 * pi)) * 2.0 / 3.0;
            return ret;
        }
    }
}
