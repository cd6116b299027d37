using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public static partial class Common
    {
        public static Exception CreateException(string p0, string p1) => throw new NotImplementedException();
        public static DateTime DateTimeParse(string p0) => throw new NotImplementedException();
        public static bool DateTimeTryParse(string p0, out DateTime p1) => throw new NotImplementedException();
        public static void ExceptionCommonProc(Exception p0) => throw new NotImplementedException();
        public static void ShowErr(string p0) => throw new NotImplementedException();
        public static void ShowNot(string p0) => throw new NotImplementedException();
        public static void ShowWar(string p0) => throw new NotImplementedException();
        public static void ThrowErr(string p0, string p1) => throw new NotImplementedException();
        public static void ThrowInfo(string p0, string p1) => throw new NotImplementedException();
    }
}
