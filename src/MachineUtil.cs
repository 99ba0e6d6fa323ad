using System;
using System.Drawing;

namespace MivoTo
{
    class MachineUtil
    {
        /// <summary>
        /// 当前登录用户，未登录时为 null
        /// </summary>
        public static UserInfo userInfo = null;

        /// <summary>
        /// 144 divided by the screen's DPI, 1.5 at 96 DPI. Halved, it turns panel pixels into
        /// PowerPoint points.
        /// </summary>
        public static float displayRate
        {
            get
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return 144 / g.DpiX;
                }
            }
        }
    }
}
