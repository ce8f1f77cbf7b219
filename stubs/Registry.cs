// Stand-in for the instrument's COM server registration: with the real instrument, COM's registry
// finds the server behind each CLSID; here Register() hands a class factory for each of the two
// CLSIDs to the ole32 stand-in (ole32.c), which then answers `new` on the wrapper classes with a
// stand-in instrument (Instruments.cs).
using System;
using System.Runtime.InteropServices;

namespace TorreDor.Stubs
{
    public static class Registry
    {
        /// <summary>
        /// Call before the first new of a wrapper class; a second call replaces the factories.
        /// </summary>
        public static void Register()
        {
            Register(typeof(VsaTimeInputDigitalClass).GUID, () => new DigitalInput());
            Register(typeof(VsaTimeInputE1438Class).GUID, () => new Digitizer());
        }

        static void Register(Guid clsid, Func<object> create)
        {
            uint cookie;
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, new ClassFactory(create), RegistrationClassContext.InProcessServer, RegistrationConnectionType.MultipleUse, out cookie));
        }

        [System.Runtime.InteropServices.DllImport("ole32.dll")]
        static extern int CoRegisterClassObject(
                        ref Guid clsid,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object factory,
                        RegistrationClassContext context,
                        RegistrationConnectionType flags,
                        out uint cookie);
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00000001-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IClassFactory
    {
        [System.Runtime.InteropServices.PreserveSig()]
        int CreateInstance(IntPtr outer, ref Guid iid, out IntPtr ppv);

        [System.Runtime.InteropServices.PreserveSig()]
        int LockServer(bool fLock);
    }

    /// <summary>
    /// Makes a new stand-in instrument for each CreateInstance, so each new is an instrument of its own.
    /// </summary>
    internal class ClassFactory : IClassFactory
    {
        readonly Func<object> create;

        public ClassFactory(Func<object> create)
        {
            this.create = create;
        }

        public int CreateInstance(IntPtr outer, ref Guid iid, out IntPtr ppv)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(create());
            int hr = Marshal.QueryInterface(unknown, ref iid, out ppv);
            Marshal.Release(unknown);
            return hr;
        }

        public int LockServer(bool fLock)
        {
            return 0;
        }
    }
}
