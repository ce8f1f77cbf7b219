/*
 * Declares managed bindings for two COM classes and the role interfaces they expose, so .NET code
 * can create those objects and call them through the COM runtime. Both classes implement the
 * setup, data, info and IVisaConfigure roles. One also lists the digital-input roles, and the
 * other lists the counter, scalar-info, channel-sync, external-reference and trigger roles. The
 * classes are ComImport shells whose InternalCall externs have no managed body, so the runtime
 * carries each call through the COM interface that member implements, and a cast to a role
 * interface performs a QueryInterface. Data crosses as doubles, ints, enums, BSTR strings and
 * VARIANTs marshaled to object. No member preserves signatures, so a failing HRESULT reaches the
 * caller as a COMException.
 */
namespace TorreDor
{
    /// <summary>
    /// Runtime-callable class for the COM object with this class GUID. Writing new
    /// VsaTimeInputDigitalClass() or new VsaTimeInputDigital() asks COM to create it, and if the
    /// class is not registered that call throws a COMException. ClassInterfaceType.None means no
    /// class interface exists, so members are reached only through the listed interfaces.
    /// IRoleTimeInputMeas declares no members, so the only way to test support for it is a cast.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("037CAAFC-37AC-4B70-AF5F-C81B7FDF636D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class VsaTimeInputDigitalClass : IRoleTimeInputSetup, VsaTimeInputDigital, IRoleTimeInputData, IRoleTimeInputMeas, IRoleTimeInputInfo, IRoleDigitalInputInfo, IRoleDigitalInputSetup, IVisaConfigure
    {
        /// <summary>
        /// Preset, Autozero and SetConnectorImpedance implement IRoleTimeInputSetup. They have no
        /// managed body, and the runtime forwards each call to that interface's vtable slot on the
        /// COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Preset();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Autozero();

        /// <summary>
        /// conn selects a connector by VsaHwConnType (Input = 0, ExtTrigger = 1). dImp is passed
        /// through as a double with no range check on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConnectorImpedance(
                        [System.Runtime.InteropServices.In()] VsaHwConnType conn,
                        [System.Runtime.InteropServices.In()] double dImp);

        /// <summary>
        /// MeasStart and MeasStop serve IRoleTimeInputData. No other interface listed by this class
        /// declares a MeasStart, so the name is unambiguous here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MeasStart();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MeasStop();

        /// <summary>
        /// vData is a VARIANT that travels both ways. The caller's value is sent in, and the
        /// VARIANT the callee writes back replaces the caller's object, so read the samples from
        /// the same variable after the call. bOverload is set only by the callee.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DataReadRaw(
                        [System.Runtime.InteropServices.In()] int count,
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vData,
                        out bool bOverload);

        /// <summary>
        /// Uses the same in/out VARIANT pattern as DataReadRaw, with an extra scale argument
        /// between the point count and the buffer. The read-only ScaleFactor property is a separate
        /// value and is not fed into this call by anything declared here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DataRead(
                        [System.Runtime.InteropServices.In()] int nPnts,
                        [System.Runtime.InteropServices.In()] double scale,
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vData,
                        out bool bOverload);

        /// <summary>
        /// This is an explicit interface implementation. ScaleFactor, DataType and Points are not
        /// public on the class, so callers need an IRoleTimeInputData reference, for example
        /// ((IRoleTimeInputData)obj).Points. Each of them is get-only.
        /// </summary>
        extern double IRoleTimeInputData.ScaleFactor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DataType is typed as a raw 16-bit short rather than an enum, so its values carry no
        /// names in managed code.
        /// </summary>
        extern short IRoleTimeInputData.DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern int IRoleTimeInputData.Points
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// SyncWait, MeasInit and TriggerCorrection complete IRoleTimeInputData. TriggerCorrection
        /// returns its two doubles, dDelay and dLoPhase, through out parameters rather than a
        /// VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SyncWait();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MeasInit();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TriggerCorrection(
                        out double dDelay,
                        out double dLoPhase);

        /// <summary>
        /// CenterFreqLimits is the first IRoleTimeInputInfo member. Its three results come back
        /// positionally as cf_min, cf_max, res, so the order of the out arguments matters at the
        /// call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CenterFreqLimits(
                        out double cf_min,
                        out double cf_max,
                        out double res);

        /// <summary>
        /// The maximum sample rate comes back as a double and the maximum decimation as a short.
        /// Assigning the short to an int widens it without loss.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SamplingParameters(
                        out double pMaxSampleR,
                        out short pMaxDecimation);

        /// <summary>
        /// filterLevel is the only input. The analog and digital settle values come back as two
        /// separate out doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SettleTimes(
                        [System.Runtime.InteropServices.In()] int filterLevel,
                        out double analogSettle,
                        out double digitalSettle);

        /// <summary>
        /// bZoom and dBw are the inputs, and pMin and pMax come back as a pair of ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CaptureSize(
                        [System.Runtime.InteropServices.In()] bool bZoom,
                        [System.Runtime.InteropServices.In()] double dBw,
                        out int pMin,
                        out int pMax);

        /// <summary>
        /// SpecialName marks this as an indexed property getter, but it exists in metadata only as
        /// a method. C# callers therefore write get_TrigInfo(VsaTrigType.External) and receive an
        /// int, and the enum travels as its number (FreeRun 0, Channel 1, External 2).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_TrigInfo(
                        [System.Runtime.InteropServices.In()] VsaTrigType eTrigType);

        /// <summary>
        /// ValidFreqLimits returns the minimum first and then the maximum. IExtRef.ExtFreqLimits
        /// returns its limits in the opposite order, so check which one is being called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ValidFreqLimits(
                        out double dMin,
                        out double dMax);

        /// <summary>
        /// Both outputs are VARIANTs handed back as object. Their element types are set by the COM
        /// side, so callers must inspect or cast them at run time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConnectionTable(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pImp,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pConn);

        /// <summary>
        /// GetModNames and GetModBusNames begin IRoleDigitalInputInfo. Each returns a VARIANT typed
        /// object, and the second is keyed by the module string passed in as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetModNames();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetModBusNames(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sModule);

        /// <summary>
        /// Sends eight values in one call: three doubles, the trigger-type and input-type enums,
        /// then module, I-bus and Q-bus names as BSTRs. GetDefaults returns a module name, two bus
        /// names and a VsaDigitalInputType, which are the same types as the last four arguments
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetTimeInputInfoDependencies(
                        [System.Runtime.InteropServices.In()] double dInfoCenterFreq,
                        [System.Runtime.InteropServices.In()] double dInfoSampleRate,
                        [System.Runtime.InteropServices.In()] double dInfoTrigDelay,
                        [System.Runtime.InteropServices.In()] VsaTrigType eInfoTrigType,
                        [System.Runtime.InteropServices.In()] VsaDigitalInputType eInfoInputType,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sInfoModule,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sInfoIBus,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sInfoQBus);

        /// <summary>
        /// All four results are out parameters. The marshaler converts each returned BSTR to a
        /// managed string and frees the native copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDefaults(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string sModName,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string sBusName1,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string sBusName2,
                        out VsaDigitalInputType eInfoInputType);

        /// <summary>
        /// GetModuleNames through set_BusName implement IRoleDigitalInputSetup, and the name lists
        /// come back as VARIANTs typed object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetModuleNames();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetToolNames(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sModule);

        /// <summary>
        /// Takes a tool name and returns a single module name as a string, whereas GetToolNames
        /// goes from a module to a VARIANT of names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetToolModule(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sTool);

        /// <summary>
        /// get_BusName and set_BusName are the two accessors of an indexed COM property keyed by an
        /// int. C# sees them as ordinary methods, so callers write obj.set_BusName(0, name) and
        /// obj.get_BusName(0).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_BusName(
                        [System.Runtime.InteropServices.In()] int index);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_BusName(
                        [System.Runtime.InteropServices.In()] int index,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// SendMessage, ReadResponse, ConfigHw and ReleaseHw implement IVisaConfigure. sMsg goes
        /// out as a BSTR, and a null string marshals as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SendMessage(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sMsg);

        /// <summary>
        /// The text comes back only through the out parameter, not as a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReadResponse(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string sResponse);

        /// <summary>
        /// ConfigHw and ReleaseHw take and return nothing, so a failure reaches the caller only as
        /// a COMException built from the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConfigHw();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseHw();
    }


    /// <summary>
    /// Second runtime-callable class, created by new VsaTimeInputE1438Class() or, through the
    /// CoClass link, by new VsaTimeInputE1438(). It shares the setup, data, info and IVisaConfigure
    /// roles with the digital class and adds counter, scalar-info, channel-sync, external-reference
    /// and trigger roles. IRoleTimeInputTriggerArmInfo and IRoleTriggerHoldoff declare no members,
    /// so they are reachable only as cast targets.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("8AE87537-DAF4-11D2-895B-080009EC5684")]
    public class VsaTimeInputE1438Class : IRoleTimeInputSetup, VsaTimeInputE1438, IRoleTimeInputData, IRoleCounter, IRoleTimeInputInfo, IRoleTimeInputTriggerArmInfo, IRoleTimeInputScalarInfo, IRoleChannelSync, IVisaConfigure, IExtRef, IRoleTriggerHoldoff
    {
        /// <summary>
        /// These setup members have the same signatures as in VsaTimeInputDigitalClass and
        /// implement the same interface, so code holding an IRoleTimeInputSetup works with either
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Preset();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Autozero();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConnectorImpedance(
                        [System.Runtime.InteropServices.In()] VsaHwConnType conn,
                        [System.Runtime.InteropServices.In()] double dImp);

        /// <summary>
        /// This public MeasStart implements IRoleTimeInputData.MeasStart, and the counter's
        /// MeasStart is the separate explicit member below. Calling obj.MeasStart() on the class
        /// therefore reaches the data role, while ((IRoleCounter)obj).MeasStart() reaches the
        /// counter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MeasStart();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MeasStop();

        /// <summary>
        /// As in the digital class, the VARIANT is sent in and replaced on return, and bOverload is
        /// written by the callee.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DataReadRaw(
                        [System.Runtime.InteropServices.In()] int count,
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vData,
                        out bool bOverload);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DataRead(
                        [System.Runtime.InteropServices.In()] int nPnts,
                        [System.Runtime.InteropServices.In()] double scale,
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vData,
                        out bool bOverload);

        /// <summary>
        /// These properties are readable only through an IRoleTimeInputData reference, as in the
        /// digital class.
        /// </summary>
        extern double IRoleTimeInputData.ScaleFactor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern short IRoleTimeInputData.DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern int IRoleTimeInputData.Points
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// This public SyncWait serves IRoleTimeInputData. IRoleChannelSync's SyncWait is
        /// implemented explicitly further down, so each interface keeps its own slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SyncWait();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MeasInit();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TriggerCorrection(
                        out double dDelay,
                        out double dLoPhase);

        /// <summary>
        /// First IRoleCounter member. pDataVect is marshaled as a bare IUnknown pointer, so the
        /// argument must be a COM object or a managed object the runtime can expose as one. The
        /// measured span and block size come back as out values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MakeZoomedMeas(
                        [System.Runtime.InteropServices.In()] double dCenterF,
                        [System.Runtime.InteropServices.In()] double dSpan,
                        [System.Runtime.InteropServices.In()] double dDuration,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pDataVect,
                        out double pdMeasSpan,
                        out int pnBlocksize);

        /// <summary>
        /// Starts the counter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IRoleCounter.MeasStart();

        /// <summary>
        /// The IRoleTimeInputInfo members follow, with the same signatures and outputs as in the
        /// digital class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CenterFreqLimits(
                        out double cf_min,
                        out double cf_max,
                        out double res);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SamplingParameters(
                        out double pMaxSampleR,
                        out short pMaxDecimation);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SettleTimes(
                        [System.Runtime.InteropServices.In()] int filterLevel,
                        out double analogSettle,
                        out double digitalSettle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CaptureSize(
                        [System.Runtime.InteropServices.In()] bool bZoom,
                        [System.Runtime.InteropServices.In()] double dBw,
                        out int pMin,
                        out int pMax);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_TrigInfo(
                        [System.Runtime.InteropServices.In()] VsaTrigType eTrigType);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ValidFreqLimits(
                        out double dMin,
                        out double dMax);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConnectionTable(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pImp,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pConn);

        /// <summary>
        /// MeasFreqLimits is the only member of IRoleTimeInputScalarInfo and returns the minimum,
        /// then the maximum, measurement frequency.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MeasFreqLimits(
                        out double dMinMeasFreq,
                        out double dMaxMeasFreq);

        /// <summary>
        /// Explicit implementation, so SyncMode is read and written only through IRoleChannelSync.
        /// Its values are VsaSyncModeType (Independent 0, Master 1, Slave 2).
        /// </summary>
        extern VsaSyncModeType IRoleChannelSync.SyncMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// CenterFreq is write-only, with no getter here or on the interface, so code that needs
        /// the value later must keep its own copy.
        /// </summary>
        extern double IRoleChannelSync.CenterFreq
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// cSlaves is a count, and ppRoleChSync is passed by reference as an interface pointer.
        /// [In] tells the marshaler not to copy a changed pointer back, so the caller's variable is
        /// left as it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MasterSync(
                        [System.Runtime.InteropServices.In()] int cSlaves,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IRoleChannelSync ppRoleChSync);

        /// <summary>
        /// Same as MasterSync but with a leading dCenterF double; the arguments go center
        /// frequency, count, then the interface reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MasterCenterFreqSync(
                        [System.Runtime.InteropServices.In()] double dCenterF,
                        [System.Runtime.InteropServices.In()] int cSlaves,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IRoleChannelSync ppRoleChSync);

        /// <summary>
        /// This explicit IRoleChannelSync.SyncWait stays separate from the public data-role
        /// SyncWait above. Reach it through an IRoleChannelSync reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IRoleChannelSync.SyncWait();

        /// <summary>
        /// ForceToIdle, ReleaseIdle and PrepareFilterSync take no arguments, and nothing declared
        /// here enforces an order among them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ForceToIdle();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseIdle();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PrepareFilterSync();

        /// <summary>
        /// This method passes command strings to the hardware without any
        /// checking on the commands.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SendMessage(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sMsg);

        /// <summary>
        /// This method receives a response string from a command sent previously.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReadResponse(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string sResponse);

        /// <summary>
        /// IVisaConfigure members, with the same shape as in the digital class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConfigHw();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseHw();

        /// <summary>
        /// ExtFreqLimits begins IExtRef. Its out order is maximum first, then minimum, then a
        /// frequency table returned as an object-typed VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ExtFreqLimits(
                        out double pMaxFreq,
                        out double pMinFreq,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pFreqTable);

        /// <summary>
        /// CheckStatus returns two independent flags, pbLocked and pbExtSig, as separate out bools.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CheckStatus(
                        out bool pbLocked,
                        out bool pbExtSig);

        /// <summary>
        /// bMaster is the only input. The status text comes back as a BSTR with a separate pbOk
        /// flag, so a caller reads both outputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StatusString(
                        [System.Runtime.InteropServices.In()] bool bMaster,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string psString,
                        out bool pbOk);
    }

    /// <summary>
    /// This is an IUnknown-based interface, so the runtime calls its members by vtable position
    /// after QueryInterface, AddRef and Release at slots 0 to 2. Preset sits at slot 3, Autozero at
    /// 4 and SetConnectorImpedance at 5. Reordering, inserting or removing a member shifts every
    /// later slot and sends calls to the wrong native method, and the same holds for each
    /// InterfaceIsIUnknown interface below.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("BAEC464D-9E5B-43BB-9B40-36887F13D267")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleTimeInputSetup
    {
        void Preset();

        void Autozero();

        void SetConnectorImpedance(
                        [System.Runtime.InteropServices.In()] VsaHwConnType conn,
                        [System.Runtime.InteropServices.In()] double dImp);
    }

    /// <summary>
    /// Coclass interface: it shares the GUID of IRoleTimeInputSetup and lets callers write
    /// new VsaTimeInputDigital().
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("BAEC464D-9E5B-43BB-9B40-36887F13D267")]
    [System.Runtime.InteropServices.CoClass(typeof(VsaTimeInputDigitalClass))]
    public interface VsaTimeInputDigital : IRoleTimeInputSetup
    {
    }

    /// <summary>
    /// Coclass interface for VsaTimeInputE1438Class, built like VsaTimeInputDigital: it shares
    /// IRoleTimeInputSetup's GUID and declares nothing itself. new VsaTimeInputE1438() returns an
    /// object whose static type is this interface, so the other roles need a cast.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("BAEC464D-9E5B-43BB-9B40-36887F13D267")]
    [System.Runtime.InteropServices.CoClass(typeof(VsaTimeInputE1438Class))]
    public interface VsaTimeInputE1438 : IRoleTimeInputSetup
    {
    }

    /// <summary>
    /// In the data-role slot layout, each property getter takes a slot in sequence with the
    /// methods: MeasStart 3, MeasStop 4, DataReadRaw 5, DataRead 6, ScaleFactor 7, DataType 8,
    /// Points 9, SyncWait 10, MeasInit 11, TriggerCorrection 12.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("42E7D606-0294-462B-BD5E-45B1954DD86F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleTimeInputData
    {
        void MeasStart();

        void MeasStop();

        void DataReadRaw(
                        [System.Runtime.InteropServices.In()] int count,
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vData,
                        out bool bOverload);

        void DataRead(
                        [System.Runtime.InteropServices.In()] int nPnts,
                        [System.Runtime.InteropServices.In()] double scale,
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vData,
                        out bool bOverload);

        double ScaleFactor { get; }

        short DataType { get; }

        int Points { get; }

        void SyncWait();

        void MeasInit();

        void TriggerCorrection(
                        out double dDelay,
                        out double dLoPhase);
    }

    /// <summary>
    /// Declares no members and adds no slots. Casting an object to it triggers a QueryInterface for
    /// its GUID and throws InvalidCastException if the object does not support it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("1B9F1F94-40E3-4975-A617-6644014CCA23")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleTimeInputMeas
    {
    }

    /// <summary>
    /// Info-role layout, with seven methods in slots 3 to 9: CenterFreqLimits 3, SamplingParameters
    /// 4, SettleTimes 5, CaptureSize 6, get_TrigInfo 7, ValidFreqLimits 8, ConnectionTable 9.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E9DF5FF4-9ABE-4578-B4C1-163D984F13C9")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleTimeInputInfo
    {
        void CenterFreqLimits(
                        out double cf_min,
                        out double cf_max,
                        out double res);

        void SamplingParameters(
                        out double pMaxSampleR,
                        out short pMaxDecimation);

        void SettleTimes(
                        [System.Runtime.InteropServices.In()] int filterLevel,
                        out double analogSettle,
                        out double digitalSettle);

        void CaptureSize(
                        [System.Runtime.InteropServices.In()] bool bZoom,
                        [System.Runtime.InteropServices.In()] double dBw,
                        out int pMin,
                        out int pMax);

        [System.Runtime.CompilerServices.SpecialName]
        int get_TrigInfo(
                        [System.Runtime.InteropServices.In()] VsaTrigType eTrigType);

        void ValidFreqLimits(
                        out double dMin,
                        out double dMax);

        void ConnectionTable(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pImp,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pConn);
    }

    /// <summary>
    /// Digital-input info layout: GetModNames 3, GetModBusNames 4, SetTimeInputInfoDependencies 5,
    /// GetDefaults 6. Of the two classes, only VsaTimeInputDigitalClass lists it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("D769249D-6BF8-48D7-9CCC-3A62EE3559A7")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleDigitalInputInfo
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetModNames();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetModBusNames(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sModule);

        void SetTimeInputInfoDependencies(
                        [System.Runtime.InteropServices.In()] double dInfoCenterFreq,
                        [System.Runtime.InteropServices.In()] double dInfoSampleRate,
                        [System.Runtime.InteropServices.In()] double dInfoTrigDelay,
                        [System.Runtime.InteropServices.In()] VsaTrigType eInfoTrigType,
                        [System.Runtime.InteropServices.In()] VsaDigitalInputType eInfoInputType,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sInfoModule,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sInfoIBus,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sInfoQBus);

        void GetDefaults(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string sModName,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string sBusName1,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string sBusName2,
                        out VsaDigitalInputType eInfoInputType);
    }

    /// <summary>
    /// Digital-input setup layout: GetModuleNames 3, GetToolNames 4, GetToolModule 5, get_BusName
    /// 6, set_BusName 7. The getter is declared before the setter, and swapping them would swap
    /// their slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("AA03E374-5727-426C-A973-15160E93B494")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleDigitalInputSetup
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetModuleNames();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetToolNames(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sModule);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetToolModule(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sTool);

        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_BusName(
                        [System.Runtime.InteropServices.In()] int index);

        [System.Runtime.CompilerServices.SpecialName]
        void set_BusName(
                        [System.Runtime.InteropServices.In()] int index,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
    }

    /// <summary>
    /// IVisaConfigure layout: SendMessage 3, ReadResponse 4, ConfigHw 5, ReleaseHw 6. Both classes
    /// list it, so code using only this interface works with either.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("552E2382-505C-4A34-B939-7A33BC289065")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVisaConfigure
    {
        void SendMessage(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sMsg);

        void ReadResponse(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string sResponse);

        void ConfigHw();

        void ReleaseHw();
    }

    /// <summary>
    /// IRoleCounter has two slots, MakeZoomedMeas 3 and MeasStart 4. Its MeasStart is distinct from
    /// IRoleTimeInputData.MeasStart despite the shared name, and the interface reference used
    /// decides which one runs.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("1B7D64D6-0F2C-487F-B2B0-CFB39D661F99")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleCounter
    {
        void MakeZoomedMeas(
                        [System.Runtime.InteropServices.In()] double dCenterF,
                        [System.Runtime.InteropServices.In()] double dSpan,
                        [System.Runtime.InteropServices.In()] double dDuration,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pDataVect,
                        out double pdMeasSpan,
                        out int pnBlocksize);

        void MeasStart();
    }

    /// <summary>
    /// A member-less interface like IRoleTimeInputMeas; a cast to it only tests whether the object
    /// supports it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("ADBC4D17-177C-4EBF-A128-87C9C06E105A")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleTimeInputTriggerArmInfo
    {
    }

    /// <summary>
    /// Its single member occupies slot 3.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("3820DDFA-7F1C-41CE-A7D9-EBADE6942D2C")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleTimeInputScalarInfo
    {
        void MeasFreqLimits(
                        out double dMinMeasFreq,
                        out double dMaxMeasFreq);
    }

    /// <summary>
    /// Channel-sync layout: the SyncMode getter and setter take slots 3 and 4 and the CenterFreq
    /// setter takes slot 5. MasterSync follows at 6, MasterCenterFreqSync 7, SyncWait 8,
    /// ForceToIdle 9, ReleaseIdle 10 and PrepareFilterSync 11.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("792F4EA2-CD32-4BF5-B1B1-2430C2E7B5D9")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleChannelSync
    {
        VsaSyncModeType SyncMode
        {
            get;
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        double CenterFreq
        {
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// ppRoleChSync has this interface's own type, so one channel-sync object is handed to
        /// another through the same role.
        /// </summary>
        void MasterSync(
                        [System.Runtime.InteropServices.In()] int cSlaves,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IRoleChannelSync ppRoleChSync);

        void MasterCenterFreqSync(
                        [System.Runtime.InteropServices.In()] double dCenterF,
                        [System.Runtime.InteropServices.In()] int cSlaves,
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IRoleChannelSync ppRoleChSync);

        void SyncWait();

        void ForceToIdle();

        void ReleaseIdle();

        void PrepareFilterSync();
    }

    /// <summary>
    /// External-reference layout: ExtFreqLimits 3, CheckStatus 4, StatusString 5.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("806ED458-C62D-4154-91B8-2FE1EB468CE7")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IExtRef
    {
        void ExtFreqLimits(
                        out double pMaxFreq,
                        out double pMinFreq,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pFreqTable);

        void CheckStatus(
                        out bool pbLocked,
                        out bool pbExtSig);

        void StatusString(
                        [System.Runtime.InteropServices.In()] bool bMaster,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string psString,
                        out bool pbOk);
    }

    /// <summary>
    /// A member-less interface that VsaTimeInputE1438Class lists; the only use it allows is a cast.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2BCBA0CB-29D4-4944-8CE2-B58755DFAECA")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRoleTriggerHoldoff
    {
    }

    /// <summary>
    /// The enums below cross to COM as their underlying int values, so the native side sees the
    /// numbers, not the names, and renumbering a member changes every call that uses it. Here Input
    /// is 0 and ExtTrigger is 1, as taken by SetConnectorImpedance.
    /// </summary>
    public enum VsaHwConnType
    {
        Input = 0,
        ExtTrigger = 1,
    }

    /// <summary>
    /// Taken by get_TrigInfo and SetTimeInputInfoDependencies. A value cast from any other int,
    /// such as (VsaTrigType)3, still passes through unchecked on the managed side.
    /// </summary>
    public enum VsaTrigType
    {
        FreeRun = 0,
        Channel = 1,
        External = 2,
    }

    /// <summary>
    /// Returned by GetDefaults and passed to SetTimeInputInfoDependencies as eInfoInputType.
    /// </summary>
    public enum VsaDigitalInputType
    {
        Real = 0,
        Complex = 1,
    }

    /// <summary>
    /// Value type of IRoleChannelSync.SyncMode, read and written through that property's two slots.
    /// </summary>
    public enum VsaSyncModeType
    {
        Independent = 0,
        Master = 1,
        Slave = 2,
    }
}
