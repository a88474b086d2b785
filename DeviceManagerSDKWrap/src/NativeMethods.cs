/*
 * Binds a native device-control library and kernel32 through Platform Invoke, and adds unsafe
 * helpers that work directly on the memory of native structs. Singleton managers come from
 * exported accessor entries and are then passed back as the @this pointer to the ThisCall imports
 * that find, create, group and query devices and projectors. Gamut and point helpers read and
 * write fields of Gamut and Point3DNative in place. The lock and event helpers wrap a kernel32
 * critical section or event handle stored at the start of their wrapper struct. A critical section
 * or event must be initialised or created before any other helper touches it, and deleted or
 * closed once after its last use; no helper here tracks that state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 0414
#pragma warning disable 1591

internal static partial class NativeMethods
{
    #region Native Exports
    [DllImportAttribute(@"DeviceControl.dll", EntryPoint=@"?getInstance@DeviceLocatorManager@@SAPAV1@XZ")]
    unsafe public static extern DeviceLocatorManager* getInstance();

    [DllImportAttribute(@"DeviceControl.dll", EntryPoint=@"?getInstance@DeviceManager@@SAPAV1@XZ")]
    unsafe public static extern DeviceManager* GetDeviceManager();

    [DllImportAttribute(@"DeviceControl.dll", EntryPoint=@"?getInstance@DeviceTypeManager@@SAAAV1@XZ")]
    unsafe public static extern DeviceTypeManager* GetDeviceTypeManager();

    /// <summary>
    /// Each module initialiser takes and returns nothing and is bound from its own library. If that
    /// library or entry cannot be resolved, the first call throws DllNotFoundException or
    /// EntryPointNotFoundException instead of failing natively.
    /// </summary>
    [DllImportAttribute(@"Hitachi.dll", EntryPoint = @"?initializeHitachi@@YAXXZ")]
    public static extern void initializeHitachi();

    [DllImportAttribute(@"Komodo.dll", EntryPoint = @"?initializeKomodo@@YAXXZ")]
    public static extern void initializeKomodo();

    [DllImportAttribute(@"Mobius.dll", EntryPoint = @"?initializeMobius@@YAXXZ")]
    public static extern void initializeMobius();

    [DllImportAttribute(@"Talvato.dll", EntryPoint = @"?initializeTalvato@@YAXXZ")]
    public static extern void initializeTalvato();
    #endregion

    #region Local Exports

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static ChannelBean* CopyChannelBean(ChannelBean* @this, ChannelBean* p0);

                /// <summary>
                /// String results come back through BufferHandle pointers. ToNativeWString further
                /// down is the local way to fill a BufferHandle from a managed string before
                /// passing it, as SetChannelName and SetDeviceName take one.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetChannelName(ChannelBean* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void SetChannelFlag(ChannelBean* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void SetChannelName(ChannelBean* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void DestroyChannelBean(ChannelBean* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static ChannelBean* InitChannelBean(ChannelBean* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void DestroyDeviceException(DeviceException* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.Cdecl, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static Gamut* CombineGamut(Gamut* @this, Gamut* p0, Gamut* p1);

                /// <summary>
                /// The one-byte return is read as a C++ bool, so any nonzero byte gives true.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool CheckCommunicator(Communicator* @this);

                /// <summary>
                /// The critical-section functions come from kernel32 with StdCall and each takes a
                /// CRITICAL_SECTION address. The CriticalSectionLock helpers below cast their
                /// wrapper pointer straight to that type.
                /// </summary>
                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

                /// <summary>
                /// This overload and the one with extra p4 and p5 both take and return
                /// std.DeviceTemplateCollection pointers on a DeviceLocatorManager. The C# overload
                /// chosen depends only on the argument count, but the two still need distinct
                /// native entries.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static std.DeviceTemplateCollection* FindDevices(DeviceLocatorManager* @this, std.DeviceTemplateCollection* p0, BufferHandle* p1, uint p2, int p3);

                /// <summary>
                /// SetEvent, ResetEvent and CloseHandle follow Win32 BOOL: nonzero on success, zero
                /// on failure, with the reason available through GetLastError since SetLastError is
                /// true.
                /// </summary>
                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int SetEvent(void* p0);

                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ResetEvent(void* p0);

                /// <summary>
                /// Returns a uint wait status. WaitForEvent passes uint.MaxValue, which Win32
                /// treats as an infinite timeout.
                /// </summary>
                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint WaitForSingleObject(void* p0, uint p1);

                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int CloseHandle(void* p0);

                /// <summary>
                /// p1 selects manual reset, p2 the initial signalled state and p3 an optional name.
                /// The result is null on failure.
                /// </summary>
                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, EntryPoint=@"FindDevicesOfType", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static std.DeviceTemplateCollection* FindDevices(DeviceLocatorManager* @this, std.DeviceTemplateCollection* p0, BufferHandle* p1, uint p2, int p3, int p4, BufferHandle* p5);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void DestroyPasswordException(DevicePasswordIncorrectException* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void RemoveDevice(DeviceManager* @this, Device* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ClearDevices(DeviceManager* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static Device* FindDevice(DeviceManager* @this, std.NarrowString* p0);

                /// <summary>
                /// The bool p1 is marshalled as one byte to match a C++ bool parameter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static Device* CreateDevice(DeviceManager* @this, DeviceTemplate* p0, [MarshalAsAttribute(UnmanagedType.U1)] bool p1);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void SetGroupValue(GroupDevice* @this, int p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ApplyGroupToDevice(GroupDevice* @this, Device* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void AddDeviceToGroup(GroupDevice* @this, Device* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static GroupDevice* InitGroupDevice(GroupDevice* @this, Device* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetDeviceTypeName(DeviceType* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetDeviceTypeLabel(DeviceType* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetDeviceName(Device* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void SetDeviceName(Device* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static Communicator* GetCommunicator(Device* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetLampHistoryText1(LampHistoryBean* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetLampHistoryText2(LampHistoryBean* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint GetLampHistoryNumber1(LampHistoryBean* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetLampHistoryText3(LampHistoryBean* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint GetLampHistoryNumber2(LampHistoryBean* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint GetLampHistoryNumber3(LampHistoryBean* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint GetLampHistoryNumber4(LampHistoryBean* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static Device* GetProjectorDevice(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static ChannelInterface* GetChannelInterface(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static PreferencesInterface* GetPreferencesInterface(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static PictureInPictureInterface* GetPictureInPictureInterface(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static LampInterface* GetLampInterface(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static ColorInterface* GetColorInterface(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static ImageInterface* GetImageInterface(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static LensInterface* GetLensInterface(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static TestPatternInterface* GetTestPatternInterface(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static StatusInterface* GetStatusInterface(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static ControlInterface* GetControlInterface(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int GetProjectorNumber(Projector* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetProjectorName(Projector* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static Projector* InitProjector(Projector* @this, Device* p0);

                /// <summary>
                /// GetTickCount returns milliseconds since system start as a uint, so it wraps to
                /// zero after about 49.7 days. Elapsed-time checks should therefore subtract in
                /// unsigned arithmetic rather than compare raw values.
                /// </summary>
                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                internal extern static uint GetTickCount();

                /// <summary>
                /// p0 is in milliseconds and the calling thread blocks for at least that long.
                /// </summary>
                [DllImportAttribute(@"kernel32.dll", CallingConvention=CallingConvention.StdCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                internal extern static void Sleep(uint p0);
    #endregion

    /// <summary>
    /// This returns the address of a field inside the exception object, not a copy, so the pointer
    /// is only usable while that exception object stays alive.
    /// </summary>
    unsafe internal static BufferHandle* GetMessageSource(ZenrolioExceptionBase* exception)
    {
        return &exception->_messageSource;
    }

    /// <summary>
    /// As with GetMessageSource, the std.NarrowString pointer aliases the exception's own storage.
    /// </summary>
    unsafe internal static std.NarrowString* GetMessage(ZenrolioExceptionBase* exception)
    {
        return &exception->_message;
    }

    unsafe internal static int GetLineNumber(ZenrolioExceptionBase* exception)
    {
        return exception->_lineNumber;
    }

    /// <summary>
    /// Reads from as two consecutive ints and takes the matching value for each index through
    /// Component2D. The differences are squared, summed and the square root is truncated toward
    /// zero. Example: from (0,0) and values (3,4) give 9+16=25 and a result of 5, while (1,1) gives
    /// the square root of 2 truncated to 1. Each square is formed in int before it joins the double
    /// sum, so each difference is assumed to stay within about ±46340.
    /// </summary>
    unsafe internal static int ComputeDistance2D(IntVector2D* from, IntVector2D* to)
    {
        double sum = 0D;
        for(int i = 0; i < 2; ++i)
        {
            int diff = Component2D(to, i) - ((int*)from)[i];
            sum = (Component2D(to, i) - ((int*)from)[i]) * diff + sum;
        }
        return (int)Math.Sqrt(sum);
    }

    /// <summary>
    /// This works the same way over three ints with Component3D. Example: from (0,0,0) and values
    /// (1,2,2) give 1+4+4=9 and a result of 3. The int-squared range rule of the 2D version applies
    /// to each difference.
    /// </summary>
    unsafe internal static int ComputeDistance3D(IntVector3D* from, IntVector3D* to)
    {
        double sum = 0D;
        for(int i = 0; i < 3; ++i)
        {
            int diff = Component3D(to, i) - ((int*)from)[i];
            sum = (Component3D(to, i) - ((int*)from)[i]) * diff + sum;
        }
        return (int)Math.Sqrt(sum);
    }

    /// <summary>
    /// The first term x * x + 0D moves the sum into double, but each square is still computed in
    /// int. Example: (3,4) gives 25 and a result of 5, and (2,2) gives 8, whose square root of
    /// about 2.83 truncates to 2.
    /// </summary>
    unsafe internal static int Length2D(IntVector2D* point)
    {
        int x = ((int*)point)[0];
        int y = ((int*)point)[1];
        double sum = x * x + 0D + y * y;
        return (int)Math.Sqrt(sum);
    }

    /// <summary>
    /// Same scheme with a third int. Example: (2,3,6) gives 4+9+36=49 and a result of 7.
    /// </summary>
    unsafe internal static int Length3D(IntVector3D* point)
    {
        int x = ((int*)point)[0];
        int y = ((int*)point)[1];
        int z = ((int*)point)[2];
        double sum = x * x + 0D + y * y + z * z;
        return (int)Math.Sqrt(sum);
    }

    /// <summary>
    /// Overwrites both ints in place with their square roots truncated to int. Example: (10,16)
    /// becomes (3,4), so the original values cannot be recovered afterwards.
    /// </summary>
    unsafe internal static void SqrtComponents2D(IntVector2D* point)
    {
        int* components = (int*)point;
        for(int i = 0; i < 2; ++i)
        {
            components[i] = (int)Math.Sqrt(components[i]);
        }
    }

    /// <summary>
    /// This is the three-component form of SqrtComponents2D. Example: (1,8,9) becomes (1,2,3).
    /// </summary>
    unsafe internal static void SqrtComponents3D(IntVector3D* point)
    {
        int* components = (int*)point;
        for(int i = 0; i < 3; ++i)
        {
            components[i] = (int)Math.Sqrt(components[i]);
        }
    }

    /// <summary>
    /// The caller's values buffer must hold nine doubles when saturation is true and eight when it
    /// is false. With saturation, it gets the X, Y and Z of red, green and blue, with blue's three
    /// values read through Component3D, and white is not written. Without saturation, it gets two
    /// values per point for red, green, blue and white, in that order, all read through
    /// Component3D.
    /// </summary>
    unsafe internal static void ExtractGamut(Gamut* gamut, double* values, [MarshalAs(UnmanagedType.U1)] bool saturation)
    {
        if(saturation)
        {
            values[0] = gamut->_Red._X;
            values[1] = gamut->_Red._Y;
            values[2] = gamut->_Red._Z;
            values[3] = gamut->_Green._X;
            values[4] = gamut->_Green._Y;
            values[5] = gamut->_Green._Z;
            Vector3D* blue = (Vector3D*)&gamut->_Blue;
            values[6] = Component3D(blue, 0);
            values[7] = Component3D(blue, 1);
            values[8] = Component3D(blue, 2);
        }
        else
        {
            Vector3D* red = (Vector3D*)&gamut->_Red;
            values[0] = Component3D(red, 0);
            values[1] = Component3D(red, 1);
            Vector3D* green = (Vector3D*)&gamut->_Green;
            values[2] = Component3D(green, 0);
            values[3] = Component3D(green, 1);
            Vector3D* blue = (Vector3D*)&gamut->_Blue;
            values[4] = Component3D(blue, 0);
            values[5] = Component3D(blue, 1);
            Vector3D* white = (Vector3D*)&gamut->_White;
            values[6] = Component3D(white, 0);
            values[7] = Component3D(white, 1);
        }
    }

    /// <summary>
    /// The layout of values mirrors ExtractGamut: nine doubles with saturation and eight without.
    /// In saturation mode, white is set from the diagonal entries values[0], values[4] and
    /// values[8]; for example, values 0.6,0.3,0.1, 0.2,0.7,0.1, 0.1,0.1,0.8 give a white of
    /// (0.6,0.7,0.8).
    /// </summary>
    unsafe internal static void FillGamut(Gamut* gamut, double* values, [MarshalAs(UnmanagedType.U1)] bool saturation)
    {
        if(saturation)
        {
            gamut->_Red._X = values[0];
            gamut->_Red._Y = values[1];
            gamut->_Red._Z = values[2];
            gamut->_Green._X = values[3];
            gamut->_Green._Y = values[4];
            gamut->_Green._Z = values[5];
            gamut->_Blue._X = values[6];
            gamut->_Blue._Y = values[7];
            gamut->_Blue._Z = values[8];
            gamut->_White._X = values[0];
            gamut->_White._Y = values[4];
            gamut->_White._Z = values[8];
            return;
        }
        // Without saturation, only X and Y come from values, and every Z is forced to zero. A
        // later saturation ExtractGamut therefore returns zeros for the Z slots.
        gamut->_Red._X = values[0];
        gamut->_Red._Y = values[1];
        gamut->_Red._Z = 0D;
        gamut->_Green._X = values[2];
        gamut->_Green._Y = values[3];
        gamut->_Green._Z = 0D;
        gamut->_Blue._X = values[4];
        gamut->_Blue._Y = values[5];
        gamut->_Blue._Z = 0D;
        gamut->_White._X = values[6];
        gamut->_White._Y = values[7];
        gamut->_White._Z = 0D;
    }

    /// <summary>
    /// The getters return addresses inside the gamut, so writing through the result changes the
    /// gamut in place. The Const variants return exactly the same pointers.
    /// </summary>
    unsafe internal static Point3DNative* GetRed(Gamut* gamut)
    {
        return &gamut->_Red;
    }

    unsafe internal static Point3DNative* GetGreen(Gamut* gamut)
    {
        return &gamut->_Green;
    }

    unsafe internal static Point3DNative* GetBlue(Gamut* gamut)
    {
        return &gamut->_Blue;
    }

    unsafe internal static Point3DNative* GetWhite(Gamut* gamut)
    {
        return &gamut->_White;
    }

    unsafe internal static Point3DNative* GetRedConst(Gamut* gamut)
    {
        return &gamut->_Red;
    }

    unsafe internal static Point3DNative* GetGreenConst(Gamut* gamut)
    {
        return &gamut->_Green;
    }

    unsafe internal static Point3DNative* GetBlueConst(Gamut* gamut)
    {
        return &gamut->_Blue;
    }

    unsafe internal static Point3DNative* GetWhiteConst(Gamut* gamut)
    {
        return &gamut->_White;
    }

    /// <summary>
    /// Copies field by field rather than storing the pointer, so the gamut keeps no link to red
    /// afterwards. Passing the gamut's own red point is harmless.
    /// </summary>
    unsafe internal static void SetRed(Gamut* gamut, Point3DNative* red)
    {
        gamut->_Red._X = red->_X;
        gamut->_Red._Y = red->_Y;
        gamut->_Red._Z = red->_Z;
    }

    unsafe internal static void SetGreen(Gamut* gamut, Point3DNative* green)
    {
        gamut->_Green._X = green->_X;
        gamut->_Green._Y = green->_Y;
        gamut->_Green._Z = green->_Z;
    }

    unsafe internal static void SetBlue(Gamut* gamut, Point3DNative* blue)
    {
        gamut->_Blue._X = blue->_X;
        gamut->_Blue._Y = blue->_Y;
        gamut->_Blue._Z = blue->_Z;
    }

    unsafe internal static void SetWhite(Gamut* gamut, Point3DNative* white)
    {
        gamut->_White._X = white->_X;
        gamut->_White._Y = white->_Y;
        gamut->_White._Z = white->_Z;
    }

    /// <summary>
    /// Walks four consecutive Point3DNative values starting at _Red, so it relies on red, green,
    /// blue and white lying next to each other in that order. Only X and Y are compared, each
    /// within ±9E-4, and Z is ignored. Example: X values of 0.3127 and 0.3130 differ by 0.0003 and
    /// match, while 0.3127 and 0.3140 differ by 0.0013 and return false at the first such field.
    /// </summary>
    [return:MarshalAsAttribute(UnmanagedType.U1)]
    unsafe internal static bool GamutEquals(Gamut* gamut, Gamut* other)
    {
        Point3DNative* mine = &gamut->_Red;
        Point3DNative* theirs = &other->_Red;
        for(int i = 0; i < 4; ++i)
        {
            double diff = mine->_X - theirs->_X;
            if(diff > 9E-4D || diff < -9E-4D)
                return false;
            diff = mine->_Y - theirs->_Y;
            if(diff > 9E-4D || diff < -9E-4D)
                return false;
            ++mine;
            ++theirs;
        }
        return true;
    }

    /// <summary>
    /// Zeroes all three coordinates and returns the same pointer, so it can serve as the
    /// initialiser for storage the caller supplies.
    /// </summary>
    unsafe internal static Point3DNative* InitPoint3D(Point3DNative* point)
    {
        point->_X = 0D;
        point->_Y = 0D;
        point->_Z = 0D;
        return point;
    }

    /// <summary>
    /// The final values are exactly _x, _y and _z.
    /// </summary>
    unsafe internal static Point3DNative* InitPoint3D(Point3DNative* point, double _x, double _y, double _z)
    {
        point->_X = 0D;
        point->_Y = 0D;
        point->_Z = 0D;
        point->_X = _x;
        point->_Y = _y;
        point->_Z = _z;
        return point;
    }

    unsafe internal static double GetX(Point3DNative* point)
    {
        return point->_X;
    }

    unsafe internal static double GetY(Point3DNative* point)
    {
        return point->_Y;
    }

    unsafe internal static double GetZ(Point3DNative* point)
    {
        return point->_Z;
    }

    /// <summary>
    /// The new value is read once through v, so later changes to *v do not affect the point.
    /// </summary>
    unsafe internal static void SetX(Point3DNative* point, double* v)
    {
        point->_X = *v;
    }

    unsafe internal static void SetY(Point3DNative* point, double* v)
    {
        point->_Y = *v;
    }

    unsafe internal static void SetZ(Point3DNative* point, double* v)
    {
        point->_Z = *v;
    }

    /// <summary>
    /// Sets the three fields of the vector to zero and returns the pointer it was given.
    /// </summary>
    unsafe internal static Vector3D* InitVector3D(Vector3D* vector)
    {
        vector->_x = 0D;
        vector->_y = 0D;
        vector->_z = 0D;
        return vector;
    }

    /// <summary>
    /// The CriticalSectionLock is used as the critical section itself, so its memory must stay
    /// fixed and alive from this call until DestroyCriticalSectionLock. Every acquire or enter
    /// helper below requires this initialisation first.
    /// </summary>
    unsafe internal static CriticalSectionLock* InitCriticalSectionLock(CriticalSectionLock* sectionLock)
    {
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)sectionLock);
        return sectionLock;
    }

    /// <summary>
    /// This must run only after the last release, with no thread still inside or waiting on the
    /// section.
    /// </summary>
    unsafe internal static void DestroyCriticalSectionLock(CriticalSectionLock* sectionLock)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)sectionLock);
    }

    /// <summary>
    /// This is the same pointer cast the other lock helpers use, exposed for callers that need the
    /// raw critical section.
    /// </summary>
    unsafe internal static _RTL_CRITICAL_SECTION* GetCriticalSection(CriticalSectionLock* sectionLock)
    {
        return (_RTL_CRITICAL_SECTION*)sectionLock;
    }

    /// <summary>
    /// Acquire/Release, Lock/Unlock and Enter/Leave are three identical pairs over the same
    /// kernel32 calls. Entering is re-entrant per thread, so each enter must be matched by one
    /// leave on the same thread.
    /// </summary>
    unsafe internal static void AcquireLock(CriticalSectionLock* sectionLock)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)sectionLock);
    }

    unsafe internal static void ReleaseLock(CriticalSectionLock* sectionLock)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)sectionLock);
    }

    unsafe internal static void LockSection(CriticalSectionLock* sectionLock)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)sectionLock);
    }

    unsafe internal static void UnlockSection(CriticalSectionLock* sectionLock)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)sectionLock);
    }

    unsafe internal static void EnterSection(CriticalSectionLock* sectionLock)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)sectionLock);
    }

    unsafe internal static void LeaveSection(CriticalSectionLock* sectionLock)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)sectionLock);
    }

    /// <summary>
    /// Returns true when the byte four bytes past the start of the holder is nonzero. Only that
    /// single byte is consulted.
    /// </summary>
    [return:MarshalAsAttribute(UnmanagedType.U1)]
    unsafe internal static bool IsLockHeld(CriticalSectionLockLock* lockHolder)
    {
        return *((byte*)lockHolder + 4) != 0;
    }

    /// <summary>
    /// Copies the managed string into a temporary unmanaged UTF-16 buffer and counts the characters
    /// up to the terminator. It then passes the buffer start and that count to CopyToNativeWString,
    /// and frees the buffer right after that returns, so the pointer is valid only during that
    /// call.
    /// </summary>
    unsafe internal static void ToNativeWString(string @string, BufferHandle* wstring)
    {
        IntPtr ptr;
        char * lptrTempPtr;
        char * lptrPtr;
        uint lWSLen;
        ptr = Marshal.StringToHGlobalUni(@string);
        lptrTempPtr = (char *)(ptr).ToPointer();
        lptrPtr = lptrTempPtr;
        // The first character is checked before the scan starts one past it, so an empty string
        // gives a length of 0 instead of running past the terminator. For example, "abc" stops at
        // index 3 and gives a length of 3.
        if(*lptrTempPtr != '\0')
            for(++lptrPtr; *lptrPtr != '\0'; ++lptrPtr)
                ;
        lWSLen = (uint)(lptrPtr - lptrTempPtr);
        CopyToNativeWString(wstring, lptrTempPtr, lWSLen);
        IntPtr h; h = new IntPtr(lptrTempPtr); Marshal.FreeHGlobal(h);
    }

    /// <summary>
    /// Creates an unnamed, manual-reset event with default security that starts signalled, and
    /// stores its handle in the first pointer-sized slot of evt. A failed create leaves null there.
    /// </summary>
    unsafe internal static Event* CreateEventObject(Event* evt)
    {
        *(void**)evt = CreateEventW(null, 1, 1, null);
        return evt;
    }

    /// <summary>
    /// Closes the stored handle but leaves the slot unchanged, so the Event must not be used again
    /// afterwards.
    /// </summary>
    unsafe internal static void DestroyEvent(Event* evt)
    {
        CloseHandle(*(void**)evt);
    }

    /// <summary>
    /// Blocks with no timeout. Because the event is manual-reset and created signalled, the first
    /// wait returns at once unless ClearEvent ran before it, and every waiter passes until the next
    /// ClearEvent.
    /// </summary>
    unsafe internal static void WaitForEvent(Event* evt)
    {
        WaitForSingleObject(*(void**)evt, uint.MaxValue);
    }

    /// <summary>
    /// Puts the event into the non-signalled state, so WaitForEvent blocks until SignalEvent is
    /// called.
    /// </summary>
    unsafe internal static void ClearEvent(Event* evt)
    {
        ResetEvent(*(void**)evt);
    }

    /// <summary>
    /// Signals the event, which releases all current and later waiters until ClearEvent resets it.
    /// </summary>
    unsafe internal static void SignalEvent(Event* evt)
    {
        SetEvent(*(void**)evt);
    }
}
