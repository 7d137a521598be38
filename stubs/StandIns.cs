// Stand-ins for the BasicInfo and PCDiag ActiveX controls, which can't be had here: each method
// records its call in order and prints it. On Windows the installed controls serve these CLSIDs.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BASICINFOLib;
using PCDIAGLib;

namespace Stubs
{
    public static class StandIns
    {
        public static readonly List<string> Calls = new List<string>();

        /// <summary>
        /// Registers the stand-ins under the CLSIDs of BasicInfoClass and PCDiagClass.
        /// </summary>
        public static void Register()
        {
            Register(typeof(BasicInfoClass), typeof(BasicInfoStandIn));
            Register(typeof(PCDiagClass), typeof(PCDiagStandIn));
        }

        public static void Register(Type comClass, Type control)
        {
            Guid clsid = comClass.GUID;
            int cookie;
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, new ClassFactory(control), 1, 1, out cookie));
        }

        internal static void Record(string control, [CallerMemberName] string method = null)
        {
            Calls.Add(control + "." + method);
            Console.WriteLine(control + "." + method);
        }

        [DllImport("ole32.dll")]
        static extern int CoRegisterClassObject(ref Guid clsid, [MarshalAs(UnmanagedType.IUnknown)] object factory, int context, int flags, out int cookie);
    }

    /// <summary>
    /// Declares only CreateInstance, unlike the COM IClassFactory, which also has LockServer after
    /// it.
    /// </summary>
    [ComImport, Guid("00000001-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClassFactory
    {
        [PreserveSig]
        int CreateInstance(IntPtr outer, ref Guid iid, out IntPtr instance);
    }

    public class ClassFactory : IClassFactory
    {
        private readonly Type control;

        public ClassFactory(Type control)
        {
            this.control = control;
        }

        /// <summary>
        /// The outer argument is ignored, so aggregation is neither set up nor refused. Each call
        /// makes a new control and returns whatever QueryInterface gives for the requested
        /// interface.
        /// </summary>
        public int CreateInstance(IntPtr outer, ref Guid iid, out IntPtr instance)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(Activator.CreateInstance(control));
            int hr = Marshal.QueryInterface(unknown, ref iid, out instance);
            Marshal.Release(unknown);
            return hr;
        }
    }

    public class BasicInfoStandIn : _DBasicInfo
    {
        public void ShowLog() { StandIns.Record("BasicInfo"); }
        public void SaveFile() { StandIns.Record("BasicInfo"); }
        public void DevMgmtMsc() { StandIns.Record("BasicInfo"); }
        public void HtmlHelp() { StandIns.Record("BasicInfo"); }
        public void AboutBox() { StandIns.Record("BasicInfo"); }
    }

    public class PCDiagStandIn : _DPCDiag
    {
        public void DevMgmtMsc() { StandIns.Record("PCDiag"); }
        public void HtmlHelp() { StandIns.Record("PCDiag"); }
        public void SaveFile() { StandIns.Record("PCDiag"); }
        public void ShowLog() { StandIns.Record("PCDiag"); }
        public void Diagnosis() { StandIns.Record("PCDiag"); }
        public void AllCheckON() { StandIns.Record("PCDiag"); }
        public void AllCheckOFF() { StandIns.Record("PCDiag"); }
        public void AboutBox() { StandIns.Record("PCDiag"); }
    }
}
