/*
 * Ends every running POWERPNT process so none keeps a decoded file open; closeAll only calls
 * closePowerPoints.
 */
using System;
using System.Diagnostics;

namespace MivoTo
{
    class ProgressUtils
    {
        /// <summary>
        /// 结束所有 PowerPoint 进程，错误忽略
        /// </summary>
        public static void closePowerPoints()
        {
            foreach (Process process in Process.GetProcessesByName("POWERPNT"))
            {
                // A failed Kill, for example on a process that already exited, is ignored and the
                // loop goes on.
                try
                {
                    process.Kill();
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// 结束可能占用解码文件的程序
        /// </summary>
        public static void closeAll()
        {
            closePowerPoints();
        }
    }
}
