/*
 * Loads the ECG file named by the first argument into the magnifier window, optionally positioned
 * at a lead and millisecond offset, then runs the message loop.
 */
using System;
using System.Windows.Forms;
using MAC1200_5K;
using PUBLIC;

namespace example
{
    /// <summary>
    /// 示例：用放大镜窗口显示心电图文件
    /// 用法：example.exe 文件名 [导联名 [毫秒]]
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            clsParse ecg = new clsParse();
            ecg.load(args[0]);
            frmMagnifier frm = new frmMagnifier();
            frm.setEcg(ecg);
            if (args.Length > 1)
                frm.locationWave(args[1], args.Length > 2 ? int.Parse(args[2]) : 0);
            Application.Run(frm);
        }
    }
}
