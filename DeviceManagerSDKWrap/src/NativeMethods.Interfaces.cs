/*
 * The interfaces' part of NativeMethods: the native functions NativeMethods.cs lacks and the
 * helpers and small types its own lines use (CopyToNativeWString, Component2D, Component3D,
 * IntVector2D, IntVector3D, Vector3D). Natives keep NativeMethods.cs's declaration style;
 * device-level ones are named like its own (GetDeviceName), and each interface's are named
 * <Interface><Member> (ControlInterfaceWrapImpl.setPower calls ControlSetPower) and kept in that
 * interface's region. How strings, lists and errors cross is told at the top of the SDK stand-in's
 * header, stubs/DeviceControl/DeviceControl.h.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 0649

internal static partial class NativeMethods
{
    #region Projectors and Devices
    /// <summary>
    /// operator new and delete of the SDK: the storage a Projector or GroupDevice is built in.
    /// </summary>
    [DllImportAttribute(@"DeviceControl.dll", EntryPoint = @"??2@YAPAXI@Z")]
    unsafe public static extern void* @new(uint p0);

    [DllImportAttribute(@"DeviceControl.dll", EntryPoint = @"??3@YAXPAX@Z")]
    unsafe public static extern void delete(void* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.Cdecl, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void CloseLog();

                /// <summary>
                /// The password error the last call on this thread met, or null. The caller destroys it
                /// with DestroyPasswordException.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static DevicePasswordIncorrectException* TakePasswordException(DeviceManager* @this);

                /// <summary>
                /// Reads a device element as DeviceConfig saves it into a template; null when it names
                /// no known device type.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static DeviceTemplate* LoadDeviceTemplate(DeviceManager* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void RemoveDeviceFromGroup(GroupDevice* @this, Device* p0);

                /// <summary>
                /// The group power setter takes a signed int, while ControlSetPower takes uint.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void SetGroupPower(GroupDevice* @this, int p0);

                /// <summary>
                /// The shutter value is unsigned, matching ControlSetShutter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void SetGroupShutter(GroupDevice* @this, uint p0);

                /// <summary>
                /// Takes a signed int, while TestPatternSetInternalTestPattern takes uint, so
                /// values moved between the two need a cast.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void SetGroupInternalTestPattern(GroupDevice* @this, int p0);

                /// <summary>
                /// An ordinal input index as a signed int, sent to the whole group at once.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void SetGroupInputOrdinal(GroupDevice* @this, int p0);

                /// <summary>
                /// No argument and no result. The single-projector ControlRequestAutoSetup returns
                /// a bool instead.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void RequestGroupAutoSetup(GroupDevice* @this);

                /// <summary>
                /// The caller supplies p0 as the output buffer. The wrappers read the returned
                /// BufferHandle pointer, as ImageInterfaceWrapImpl.getSignalStatus does, through
                /// FromNativeWString.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetDeviceId(Device* @this, BufferHandle* p0);

                /// <summary>
                /// Same buffer pattern as GetDeviceId: p0 is supplied by the caller and the
                /// returned pointer is read.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetDeviceUID(Device* @this, BufferHandle* p0);

                /// <summary>
                /// A separate export from GetDeviceUID; GetTemplateDeviceUID and
                /// SetTemplateDeviceUID are its template counterparts.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetDeviceDeviceUID(Device* @this, BufferHandle* p0);

                /// <summary>
                /// Same caller-supplied buffer pattern; the text is copied out with
                /// FromNativeWString while the buffer is still in scope.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetDeviceModel(Device* @this, BufferHandle* p0);

                /// <summary>
                /// The returned BufferHandle must be read before the stack buffer behind p0 goes
                /// out of scope.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetDeviceVersion(Device* @this, BufferHandle* p0);

                /// <summary>
                /// The device's XML comes back as text in p0. Its length is capped by the buffer,
                /// since a BufferHandle holds at most Capacity characters when filled through
                /// CopyToNativeWString.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetDeviceXml(Device* @this, BufferHandle* p0);

                /// <summary>
                /// Returns a native DeviceType pointer rather than text; no buffer is involved.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static DeviceType* GetDeviceType(Device* @this);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetTemplateName(DeviceTemplate* @this, BufferHandle* p0);

                /// <summary>
                /// Template counterpart of GetDeviceId, using the same buffer pattern.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetTemplateId(DeviceTemplate* @this, BufferHandle* p0);

                /// <summary>
                /// Template counterpart of GetDeviceUID.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetTemplateUID(DeviceTemplate* @this, BufferHandle* p0);

                /// <summary>
                /// Template counterpart of GetDeviceDeviceUID; SetTemplateDeviceUID writes the same
                /// value.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetTemplateDeviceUID(DeviceTemplate* @this, BufferHandle* p0);

                /// <summary>
                /// Here p0 is input. The caller fills it first, for example with
                /// CopyToNativeWString, and it must stay alive until the call returns.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void SetTemplateDeviceUID(DeviceTemplate* @this, BufferHandle* p0);

                /// <summary>
                /// Returns a native DeviceType pointer, as GetDeviceType does for a device.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static DeviceType* GetTemplateType(DeviceTemplate* @this);

                /// <summary>
                /// p0 names the type; a name the SDK does not know leaves the template's type as it was.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void SetTemplateType(DeviceTemplate* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static Communicator* GetTemplateCommunicator(DeviceTemplate* @this);

                /// <summary>
                /// Needs a Communicator from GetTemplateCommunicator; the text comes back through
                /// p0.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetCommunicatorType(Communicator* @this, BufferHandle* p0);

                /// <summary>
                /// Same buffer pattern, on the same Communicator pointer.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* GetCommunicatorLocation(Communicator* @this, BufferHandle* p0);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static GammaInterface* GetGammaInterface(Projector* @this);
    #endregion

    #region Control

                /// <summary>
                /// Per the naming rule, ControlInterfaceWrapImpl.setPower calls this. The power
                /// value is unsigned, while SetGroupPower takes int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ControlSetPower(ControlInterface* @this, uint p0);

                /// <summary>
                /// An unsigned shutter value on one ControlInterface. Compare SetGroupShutter for a
                /// group.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ControlSetShutter(ControlInterface* @this, uint p0);

                /// <summary>
                /// Takes uint, while ControlGetInputSignal returns int, so a read value needs a
                /// cast before it is written back.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ControlSetInputSignal(ControlInterface* @this, uint p0);

                /// <summary>
                /// The U1 return attribute reads only the native bool's single byte; without it,
                /// four bytes would be read as a Win32 BOOL.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ControlRequestAutoSetup(ControlInterface* @this);

                /// <summary>
                /// p0 crosses as a one-byte bool because of its U1 attribute. The signal comes back
                /// as a signed int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ControlGetInputSignal(ControlInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// The list comes back as text in p0, which FromNativeWStringList can split on
                /// newlines into entries.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* ControlGetInputSignalList(ControlInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Text through the caller's buffer p0, read from the returned pointer before the
                /// buffer leaves scope.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* ControlGetSignalStatus(ControlInterface* @this, BufferHandle* p0);

                /// <summary>
                /// p1 picks which input the description is for. The text comes back through p0.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* ControlGetOptionalInputSignalDescription(ControlInterface* @this, BufferHandle* p0, uint p1);

                /// <summary>
                /// The bool flag crosses as one byte, as for the other Control getters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ControlGetShutter(ControlInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Same one-byte flag and int return as ControlGetShutter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ControlGetPower(ControlInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Unlike ControlGetPower, it has no flag argument.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ControlGetPowerStatus(ControlInterface* @this);

                /// <summary>
                /// Returns int rather than a marshalled bool, so callers compare it with zero
                /// themselves.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ControlIsAutoSetupEnabled(ControlInterface* @this);

                /// <summary>
                /// An unsigned argument and no result; the native alone decides what p0 selects.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ControlSetFactoryDefault(ControlInterface* @this, uint p0);
    #endregion

    #region Status

                /// <summary>
                /// A plain int read from the StatusInterface, with no flag and no buffer.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetLampCounter(StatusInterface* @this);

                /// <summary>
                /// Takes one out pointer p0 and one int p1, and returns an int. p0 must point at
                /// writable storage for the call.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetLampHours(StatusInterface* @this, int* p0, int p1);

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetProjectorHours(StatusInterface* @this);

                /// <summary>
                /// Each temperature getter from here returns a bare int with no flag or buffer.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetImageProcessorTemperature(StatusInterface* @this);

                /// <summary>
                /// Another bare int temperature.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetPanelDriverTemperature(StatusInterface* @this);

                /// <summary>
                /// Another bare int temperature.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetBackplaneTemperature(StatusInterface* @this);

                /// <summary>
                /// Another bare int temperature.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetPostProcessingTemperature(StatusInterface* @this);

                /// <summary>
                /// Another bare int temperature.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetTwistFPGATemperature(StatusInterface* @this);

                /// <summary>
                /// The bool result is read as one byte through U1. p0 is a text buffer, p1 an out
                /// int and p2 an int argument, all supplied by the caller.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool StatusGetAllTemperatures(StatusInterface* @this, BufferHandle* p0, int* p1, int p2);

                /// <summary>
                /// Text through the caller's buffer p0; the returned pointer is the one to read.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* StatusGetSoftware(StatusInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Same buffer pattern as StatusGetSoftware.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* StatusGetModel(StatusInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Two out ints and no result; both pointers must be writable for the call.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void StatusGetNativeResolution(StatusInterface* @this, int* p0, int* p1);

                /// <summary>
                /// Text through p0, read from the returned BufferHandle.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* StatusGetSampleRate(StatusInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Text through p0, like StatusGetSampleRate.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* StatusGetSyncType(StatusInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Bare int temperature with no flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetLampIntakeTemperature(StatusInterface* @this);

                /// <summary>
                /// Bare int temperature with no flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetLampExhaustTemperature(StatusInterface* @this);

                /// <summary>
                /// Bare int temperature with no flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetDMDHeatsinkTemperature(StatusInterface* @this);

                /// <summary>
                /// Text through the caller's buffer p0.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* StatusGetLampDriver(StatusInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Text through the caller's buffer p0.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* StatusGetSync(StatusInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Returns a plain int rather than a bool, so callers test the value themselves.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int StatusGetLampOvertempIndicator(StatusInterface* @this);

                /// <summary>
                /// Text comes back through p0 and an extra int through p1. Both must be writable
                /// storage supplied by the caller.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* StatusGetErrorStatus(StatusInterface* @this, BufferHandle* p0, int* p1);
    #endregion

    #region TestPattern

                /// <summary>
                /// The pattern is sent unsigned, while TestPatternGetInternalTestPattern returns
                /// int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void TestPatternSetInternalTestPattern(TestPatternInterface* @this, uint p0);

                /// <summary>
                /// p0 is the usual one-byte flag. The pattern is read as a signed int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int TestPatternGetInternalTestPattern(TestPatternInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// The pattern names come back as newline-joined text in p0, ready for
                /// FromNativeWStringList.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* TestPatternGetInternalTestPatternList(TestPatternInterface* @this, BufferHandle* p0);

                /// <summary>
                /// No arguments and no result; it acts on the TestPatternInterface alone.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void TestPatternClearPointTestPattern(TestPatternInterface* @this);

                /// <summary>
                /// p0 crosses as one byte through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void TestPatternEnablePointTestPattern(TestPatternInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// No arguments and no result; it acts on the TestPatternInterface alone.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void TestPatternFlushUserTestPattern(TestPatternInterface* @this);

                /// <summary>
                /// No arguments and no result; it acts on the TestPatternInterface alone.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void TestPatternClearUserTestPattern(TestPatternInterface* @this);

                /// <summary>
                /// Five signed ints passed in order as p0 to p4; their meaning is fixed by the
                /// native.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void TestPatternShowUserTestPatternGrid(TestPatternInterface* @this, int p0, int p1, int p2, int p3, int p4);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool TestPatternIsInternalTestPatternShowing(TestPatternInterface* @this);

                /// <summary>
                /// Seven signed ints passed in order as p0 to p6; no result comes back.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void TestPatternDrawLines(TestPatternInterface* @this, int p0, int p1, int p2, int p3, int p4, int p5, int p6);
    #endregion

    #region Lens

                /// <summary>
                /// LensInterfaceWrapImpl.setFocus passes its int straight through.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LensSetFocus(LensInterface* @this, int p0);

                /// <summary>
                /// Read with no flag, unlike most Image and Lamp getters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LensGetFocus(LensInterface* @this);

                /// <summary>
                /// LensInterfaceWrapImpl passes pinned ref ints as p0 for the minimum and p1 for
                /// the maximum.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LensGetFocusRange(LensInterface* @this, int* p0, int* p1);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LensIsFocusEnabled(LensInterface* @this);

                /// <summary>
                /// Signed, like the focus setter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LensSetZoom(LensInterface* @this, int p0);

                /// <summary>
                /// Read with no flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LensGetZoom(LensInterface* @this);

                /// <summary>
                /// p0 receives the minimum and p1 the maximum, through the wrapper's pinned refs.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LensGetZoomRange(LensInterface* @this, int* p0, int* p1);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LensIsZoomEnabled(LensInterface* @this);

                /// <summary>
                /// Returns int, while LensSetHorizontalOffset takes uint.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LensGetHorizontalOffset(LensInterface* @this);

                /// <summary>
                /// Unsigned argument; a negative int from the getter must be cast, and it wraps.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LensSetHorizontalOffset(LensInterface* @this, uint p0);

                /// <summary>
                /// Min and max through two pinned ints from LensInterfaceWrapImpl.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LensGetHorizontalOffsetRange(LensInterface* @this, int* p0, int* p1);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LensIsHorizontalOffsetEnabled(LensInterface* @this);

                /// <summary>
                /// Returns int, while the matching setter takes uint.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LensGetVerticalOffset(LensInterface* @this);

                /// <summary>
                /// Unsigned argument; see the horizontal setter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LensSetVerticalOffset(LensInterface* @this, uint p0);

                /// <summary>
                /// Min and max through two pinned ints.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LensGetVerticalOffsetRange(LensInterface* @this, int* p0, int* p1);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LensIsVerticalOffsetEnabled(LensInterface* @this);
    #endregion

    #region Image

                /// <summary>
                /// GroupableCommandsToggle.enable calls this only with a non-null interface and
                /// only while the toggle is not yet enabled.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void GroupableCommandsToggleEnable(ImageInterface* @this);

                /// <summary>
                /// GroupableCommandsToggle.dispose calls this only after its own enable succeeded,
                /// so each enable is matched by at most one dispose.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void GroupableCommandsToggleDispose(ImageInterface* @this);

                /// <summary>
                /// ImageInterfaceWrapImpl.getSignalStatus passes a stack buffer as p0 and reads the
                /// returned pointer with FromNativeWString.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* ImageGetSignalStatus(ImageInterface* @this, BufferHandle* p0);

                /// <summary>
                /// p0 is getBrightness's toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ImageGetBrightness(ImageInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is getContrast's toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ImageGetContrast(ImageInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is getGamma's toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ImageGetGamma(ImageInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Both the toSave argument and the bool result cross as one byte through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ImageGetAutoLevels(ImageInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Unsigned brightness, while ImageGetBrightness returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageSetBrightness(ImageInterface* @this, uint p0);

                /// <summary>
                /// Unsigned contrast, while ImageGetContrast returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageSetContrast(ImageInterface* @this, uint p0);

                /// <summary>
                /// Signed gamma, unlike the brightness and contrast setters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageSetGamma(ImageInterface* @this, int p0);

                /// <summary>
                /// Unsigned argument, while ImageGetAutoLevels returns bool.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageSetAutoLevels(ImageInterface* @this, uint p0);

                /// <summary>
                /// p0 receives the minimum and p1 the maximum, through the wrapper's pinned refs.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageGetBrightnessRange(ImageInterface* @this, int* p0, int* p1);

                /// <summary>
                /// p0 receives the minimum and p1 the maximum, through the wrapper's pinned refs.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageGetContrastRange(ImageInterface* @this, int* p0, int* p1);

                /// <summary>
                /// p0 receives the minimum and p1 the maximum, through the wrapper's pinned refs.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageGetGammaRange(ImageInterface* @this, int* p0, int* p1);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ImageIsBrightnessEnabled(ImageInterface* @this);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ImageIsContrastEnabled(ImageInterface* @this);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ImageIsGammaEnabled(ImageInterface* @this);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ImageIsAutoLevelsEnabled(ImageInterface* @this);

                /// <summary>
                /// Only the red black level has its own enabled check here; the wrapper has no
                /// green or blue counterpart.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ImageIsRedBlackLevelEnabled(ImageInterface* @this);

                /// <summary>
                /// The parameterless getRedBlackLevel reaches this with p0 false.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ImageGetRedBlackLevel(ImageInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ImageGetGreenBlackLevel(ImageInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ImageGetBlueBlackLevel(ImageInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ImageGetRedInputDrive(ImageInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ImageGetGreenInputDrive(ImageInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ImageGetBlueInputDrive(ImageInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// The black-level and drive setters take signed ints.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageSetRedBlackLevel(ImageInterface* @this, int p0);

                /// <summary>
                /// Signed black level for green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageSetGreenBlackLevel(ImageInterface* @this, int p0);

                /// <summary>
                /// Signed black level for blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageSetBlueBlackLevel(ImageInterface* @this, int p0);

                /// <summary>
                /// Signed input drive for red.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageSetRedInputDrive(ImageInterface* @this, int p0);

                /// <summary>
                /// Signed input drive for green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageSetGreenInputDrive(ImageInterface* @this, int p0);

                /// <summary>
                /// Signed input drive for blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageSetBlueInputDrive(ImageInterface* @this, int p0);

                /// <summary>
                /// A single range shared by the three colour black levels.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageGetBlackLevelRange(ImageInterface* @this, int* p0, int* p1);

                /// <summary>
                /// A single range shared by the three input drives.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ImageGetInputDrivesRange(ImageInterface* @this, int* p0, int* p1);

                /// <summary>
                /// The five bool pointers are written as one byte each, matching C#'s one-byte bool
                /// in memory; the result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ImageGetEnabledSettings(ImageInterface* @this, bool* p0, bool* p1, bool* p2, bool* p3, bool* p4);

                /// <summary>
                /// Ten int pointers, in the order listed at
                /// ImageInterfaceWrapImpl.getBlackAndDriveLevels.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ImageGetBlackAndDriveLevels(ImageInterface* @this, int* p0, int* p1, int* p2, int* p3, int* p4, int* p5, int* p6, int* p7, int* p8, int* p9);

                /// <summary>
                /// Nine int pointers, as min, max and current for brightness, then contrast, then
                /// gamma.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ImageGetBrightnessContrastGammaSettings(ImageInterface* @this, int* p0, int* p1, int* p2, int* p3, int* p4, int* p5, int* p6, int* p7, int* p8);
    #endregion

    #region Color

                /// <summary>
                /// p0 is a one-byte flag; the adjustment comes back as a signed int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetSelectedColorAdjustment(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Signed in both directions, unlike most Color setters after the matrix.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetSelectedColorAdjustment(ColorInterface* @this, int p0);

                /// <summary>
                /// The nine matrix entries each have a getter with a one-byte flag, a Min, a Max
                /// and a setter, all signed ints.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetRedOfRed(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Lower bound for the red-of-red entry; it takes no flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetRedOfRedMin(ColorInterface* @this);

                /// <summary>
                /// Upper bound for the red-of-red entry.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetRedOfRedMax(ColorInterface* @this);

                /// <summary>
                /// Signed value; nothing here clamps it to the Min and Max bounds.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetRedOfRed(ColorInterface* @this, int p0);

                /// <summary>
                /// Same shape as ColorGetRedOfRed.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetGreenOfRed(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Lower bound for green-of-red.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetGreenOfRedMin(ColorInterface* @this);

                /// <summary>
                /// Upper bound for green-of-red.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetGreenOfRedMax(ColorInterface* @this);

                /// <summary>
                /// Signed value for green-of-red.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetGreenOfRed(ColorInterface* @this, int p0);

                /// <summary>
                /// Same shape as the other matrix getters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetBlueOfRed(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Lower bound for blue-of-red.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetBlueOfRedMin(ColorInterface* @this);

                /// <summary>
                /// Upper bound for blue-of-red.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetBlueOfRedMax(ColorInterface* @this);

                /// <summary>
                /// Signed value for blue-of-red.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetBlueOfRed(ColorInterface* @this, int p0);

                /// <summary>
                /// Same shape as the other matrix getters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetRedOfGreen(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Lower bound for red-of-green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetRedOfGreenMin(ColorInterface* @this);

                /// <summary>
                /// Upper bound for red-of-green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetRedOfGreenMax(ColorInterface* @this);

                /// <summary>
                /// Signed value for red-of-green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetRedOfGreen(ColorInterface* @this, int p0);

                /// <summary>
                /// Same shape as the other matrix getters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetGreenOfGreen(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Lower bound for green-of-green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetGreenOfGreenMin(ColorInterface* @this);

                /// <summary>
                /// Upper bound for green-of-green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetGreenOfGreenMax(ColorInterface* @this);

                /// <summary>
                /// Signed value for green-of-green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetGreenOfGreen(ColorInterface* @this, int p0);

                /// <summary>
                /// Same shape as the other matrix getters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetBlueOfGreen(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Lower bound for blue-of-green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetBlueOfGreenMin(ColorInterface* @this);

                /// <summary>
                /// Upper bound for blue-of-green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetBlueOfGreenMax(ColorInterface* @this);

                /// <summary>
                /// Signed value for blue-of-green.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetBlueOfGreen(ColorInterface* @this, int p0);

                /// <summary>
                /// Same shape as the other matrix getters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetRedOfBlue(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Lower bound for red-of-blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetRedOfBlueMin(ColorInterface* @this);

                /// <summary>
                /// Upper bound for red-of-blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetRedOfBlueMax(ColorInterface* @this);

                /// <summary>
                /// Signed value for red-of-blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetRedOfBlue(ColorInterface* @this, int p0);

                /// <summary>
                /// Same shape as the other matrix getters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetGreenOfBlue(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Lower bound for green-of-blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetGreenOfBlueMin(ColorInterface* @this);

                /// <summary>
                /// Upper bound for green-of-blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetGreenOfBlueMax(ColorInterface* @this);

                /// <summary>
                /// Signed value for green-of-blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetGreenOfBlue(ColorInterface* @this, int p0);

                /// <summary>
                /// The last matrix getter; it takes a one-byte flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetBlueOfBlue(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Lower bound for blue-of-blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetBlueOfBlueMin(ColorInterface* @this);

                /// <summary>
                /// Upper bound for blue-of-blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int ColorGetBlueOfBlueMax(ColorInterface* @this);

                /// <summary>
                /// Signed value for blue-of-blue.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetBlueOfBlue(ColorInterface* @this, int p0);

                /// <summary>
                /// p0 points at p1 entries, one per XY value in setColorXY's order; those that are 1 are set to p2.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetColorXY(ColorInterface* @this, int* p0, int p1, int p2);

                /// <summary>
                /// The eight XY getters return uint, while ColorSetColorXY takes an int value, so
                /// values moved between them need a cast.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetRedX(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Unsigned result with a one-byte flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetRedY(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Unsigned result with a one-byte flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetGreenX(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Unsigned result with a one-byte flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetGreenY(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Unsigned result with a one-byte flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetBlueX(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Unsigned result with a one-byte flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetBlueY(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Unsigned result with a one-byte flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetWhiteX(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// The last of the eight XY getters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetWhiteY(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// One lower bound shared by all eight XY values, with no per-value variant.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetColorXYMin(ColorInterface* @this);

                /// <summary>
                /// The upper bound shared by all eight XY values.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetColorXYMax(ColorInterface* @this);

                /// <summary>
                /// Unsigned temperature with a one-byte flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetColorTemperature(ColorInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Unsigned, matching the getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetColorTemperature(ColorInterface* @this, uint p0);

                /// <summary>
                /// Unlike the int ranges elsewhere, both out pointers here are uint.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorGetColorTemperatureRange(ColorInterface* @this, uint* p0, uint* p1);

                /// <summary>
                /// Unsigned result and no flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static uint ColorGetColorEnable(ColorInterface* @this);

                /// <summary>
                /// Unsigned argument, matching ColorGetColorEnable.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetColorEnable(ColorInterface* @this, uint p0);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ColorRecalcColorXY(ColorInterface* @this);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ColorRecalcColorSat(ColorInterface* @this);

                /// <summary>
                /// p0 names the colour space; the SDK fills the Gamut p1 points at and returns it, or null when
                /// the projector has no such gamut.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static Gamut* ColorGetGamut(ColorInterface* @this, BufferHandle* p0, Gamut* p1);

                /// <summary>
                /// p0 names the colour space as ColorGetGamut does; p1 may be GamutWrapImpl.Unman
                /// or a stack Gamut filled with GamutWrapImpl.copy.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void ColorSetGamut(ColorInterface* @this, BufferHandle* p0, Gamut* p1);
    #endregion

    #region Lamp

                /// <summary>
                /// LampInterfaceWrapImpl passes its uninitialised stack collection as p0 and then
                /// walks _first to _last.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static std.LampHistoryCollection* LampGetLampHistory(LampInterface* @this, std.LampHistoryCollection* p0);

                /// <summary>
                /// p0 is getLampMode's toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetLampMode(LampInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is getLampPower's toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetLampPower(LampInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is getIntensity's toSave.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetIntensity(LampInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is getAperture's toSave.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetAperture(LampInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is getConditioning's toSave.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetConditioning(LampInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is getMessageEnable's toSave.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetMessageEnable(LampInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// p0 is getSize's toSave.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetSize(LampInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Takes no flag; the wrapper returns the result unchanged.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetApertureControlType(LampInterface* @this);

                /// <summary>
                /// Takes no flag, unlike getLampMode.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetDynamicIrisMode(LampInterface* @this);

                /// <summary>
                /// Unsigned, while the getter returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetLampMode(LampInterface* @this, uint p0);

                /// <summary>
                /// Unsigned power, while the getter returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetLampPower(LampInterface* @this, uint p0);

                /// <summary>
                /// Unsigned intensity, while the getter returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetIntensity(LampInterface* @this, uint p0);

                /// <summary>
                /// Unsigned aperture, while the getter returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetAperture(LampInterface* @this, uint p0);

                /// <summary>
                /// Unsigned, while LampGetConditioning returns int; LampGetSettings reports it
                /// through a uint pointer.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetConditioning(LampInterface* @this, uint p0);

                /// <summary>
                /// Unsigned, while the getter returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetMessageEnable(LampInterface* @this, uint p0);

                /// <summary>
                /// Unsigned size, while the getter returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetSize(LampInterface* @this, uint p0);

                /// <summary>
                /// One of the few signed lamp setters.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetApertureControlType(LampInterface* @this, int p0);

                /// <summary>
                /// Unsigned, while LampGetDynamicIrisMode returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetDynamicIrisMode(LampInterface* @this, uint p0);

                /// <summary>
                /// Min as p0 and max as p1, through pinned refs. The text variant shares this
                /// managed name through its EntryPoint.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampGetLampPowerRange(LampInterface* @this, int* p0, int* p1);

                /// <summary>
                /// Min and max through two pinned ints.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampGetIntensityRange(LampInterface* @this, int* p0, int* p1);

                /// <summary>
                /// Min and max through two pinned ints.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampGetApertureRange(LampInterface* @this, int* p0, int* p1);

                /// <summary>
                /// EntryPoint binds this overload to its own export, so it can share the managed
                /// name LampGetLampPowerRange with the two-int version while returning text in p0.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, EntryPoint=@"LampGetLampPowerRangeText", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* LampGetLampPowerRange(LampInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Gives the minimum alone, without the pair that LampGetLampPowerRange fills.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetLampPowerMin(LampInterface* @this);

                /// <summary>
                /// Gives the maximum alone.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetLampPowerMax(LampInterface* @this);

                /// <summary>
                /// Gives the minimum intensity alone.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetIntensityMin(LampInterface* @this);

                /// <summary>
                /// Gives the maximum intensity alone.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetIntensityMax(LampInterface* @this);

                /// <summary>
                /// Gives the minimum aperture alone.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetApertureMin(LampInterface* @this);

                /// <summary>
                /// Gives the maximum aperture alone.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetApertureMax(LampInterface* @this);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LampIsLampPowerEnabled(LampInterface* @this);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LampIsIntensityEnabled(LampInterface* @this);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LampIsApertureEnabled(LampInterface* @this);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LampIsDynamicIrisModeEnabled(LampInterface* @this);

                /// <summary>
                /// The one-byte bool result is read through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LampIsDynamicIrisAvailable(LampInterface* @this);

                /// <summary>
                /// Unsigned argument passed straight from adjustAperture.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampAdjustAperture(LampInterface* @this, uint p0);

                /// <summary>
                /// The text comes back in p0, and p1 is toSave, sent as one byte after the buffer.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* LampGetLOCModule(LampInterface* @this, BufferHandle* p0, [MarshalAsAttribute(UnmanagedType.U1)] bool p1);

                /// <summary>
                /// p0 is input that the wrapper has filled from a managed string before the call.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetLOCModule(LampInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Same shape as LampGetLOCModule: buffer first, one-byte toSave second.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* LampGetLampChanged(LampInterface* @this, BufferHandle* p0, [MarshalAsAttribute(UnmanagedType.U1)] bool p1);

                /// <summary>
                /// p0 is a filled input buffer, as for LampSetLOCModule.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void LampSetLampChanged(LampInterface* @this, BufferHandle* p0);

                /// <summary>
                /// The flag-only overload. The lamp-number overload below binds to a different
                /// export.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetHoursOfUse(LampInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// EntryPoint lets this overload share the managed name LampGetHoursOfUse while
                /// binding to LampGetHoursOfUseOfLamp. Without it, both overloads would bind to the
                /// same export.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, EntryPoint=@"LampGetHoursOfUseOfLamp", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetHoursOfUse(LampInterface* @this, int p0, [MarshalAsAttribute(UnmanagedType.U1)] bool p1);

                /// <summary>
                /// Takes no flag; the result is a plain int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetLampLimit(LampInterface* @this);

                /// <summary>
                /// p0 is getStatus's toSave, sent as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int LampGetStatus(LampInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Five bool pointers, each written as one byte, in the order listed at
                /// LampInterfaceWrapImpl.getEnabledSettings.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LampGetEnabledSettings(LampInterface* @this, bool* p0, bool* p1, bool* p2, bool* p3, bool* p4);

                /// <summary>
                /// Eighteen pointers in the order given by LampInterfaceWrapImpl.getSettings; p13
                /// is the only uint.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool LampGetSettings(LampInterface* @this, int* p0, int* p1, int* p2, int* p3, int* p4, int* p5, int* p6, int* p7, int* p8, int* p9, int* p10, int* p11, int* p12, uint* p13, int* p14, int* p15, int* p16, int* p17);
    #endregion

    #region PictureInPicture

                /// <summary>
                /// The PictureInPicture getters take a one-byte flag and return a signed int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetAspectRatioPreset(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetBorderColor(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetBorderWidth(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetHorizontalPosition(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetHorizontalSize(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetPictureInPicture(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetPositionPreset(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetVerticalPosition(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetInputSignal(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetBrightness(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetContrast(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// Flag-and-int getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetGamma(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// The last flag-and-int getter of this region.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int PictureInPictureGetGammaCorrection(PictureInPictureInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);

                /// <summary>
                /// The PictureInPicture setters all take uint, while their getters return int, so
                /// read values need a cast before they are written back.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetAspectRatioPreset(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned, as for every setter in this region.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetBorderColor(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned; compare PictureInPictureGetBorderWidthRange for the bounds.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetBorderWidth(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned; the bounds come from PictureInPictureGetHorizontalPositionRange.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetHorizontalPosition(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned; the bounds come from PictureInPictureGetHorizontalSizeRange.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetHorizontalSize(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned argument, while the getter returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetPictureInPicture(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned argument, while the getter returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetPositionPreset(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned; the bounds come from PictureInPictureGetVerticalPositionRange.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetVerticalPosition(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned argument, while the getter returns int.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetInputSignal(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned; the bounds come from PictureInPictureGetBrightnessRange.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetBrightness(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned; the bounds come from PictureInPictureGetContrastRange.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetContrast(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned; the bounds come from PictureInPictureGetGammaRange.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetGamma(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Unsigned; the bounds come from PictureInPictureGetGammaCorrectionRange.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSetGammaCorrection(PictureInPictureInterface* @this, uint p0);

                /// <summary>
                /// Two out ints, which the caller supplies as writable storage.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureGetBorderWidthRange(PictureInPictureInterface* @this, int* p0, int* p1);

                /// <summary>
                /// Two out ints, as for the border width range.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureGetHorizontalPositionRange(PictureInPictureInterface* @this, int* p0, int* p1);

                /// <summary>
                /// Two out ints.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureGetVerticalPositionRange(PictureInPictureInterface* @this, int* p0, int* p1);

                /// <summary>
                /// Two out ints.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureGetHorizontalSizeRange(PictureInPictureInterface* @this, int* p0, int* p1);

                /// <summary>
                /// Two out ints.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureGetBrightnessRange(PictureInPictureInterface* @this, int* p0, int* p1);

                /// <summary>
                /// Two out ints.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureGetContrastRange(PictureInPictureInterface* @this, int* p0, int* p1);

                /// <summary>
                /// Two out ints.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureGetGammaRange(PictureInPictureInterface* @this, int* p0, int* p1);

                /// <summary>
                /// The last of the range pairs in this region.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureGetGammaCorrectionRange(PictureInPictureInterface* @this, int* p0, int* p1);

                /// <summary>
                /// No arguments and no result; it acts on the interface alone.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void PictureInPictureSwap(PictureInPictureInterface* @this);

                /// <summary>
                /// Text through the caller's buffer p0, read from the returned pointer.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* PictureInPictureGetSignalStatus(PictureInPictureInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Ten int pointers, all written by the native. The bool result is read as one
                /// byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool PictureInPictureGetSettings(PictureInPictureInterface* @this, int* p0, int* p1, int* p2, int* p3, int* p4, int* p5, int* p6, int* p7, int* p8, int* p9);

                /// <summary>
                /// Fourteen int pointers, all writable storage supplied by the caller. The bool
                /// result is read as one byte.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool PictureInPictureGetSettingsRange(PictureInPictureInterface* @this, int* p0, int* p1, int* p2, int* p3, int* p4, int* p5, int* p6, int* p7, int* p8, int* p9, int* p10, int* p11, int* p12, int* p13);
    #endregion

    #region Preferences

                /// <summary>
                /// p0 is a text buffer the caller supplies; the one-byte bool result is read
                /// through U1.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool PreferencesBackupPreferences(PreferencesInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Same shape as PreferencesBackupPreferences: a text buffer in and a one-byte bool
                /// out.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool PreferencesRestorePreferences(PreferencesInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Text through the caller's buffer p0.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* PreferencesGetBackupUrl(PreferencesInterface* @this, BufferHandle* p0);
    #endregion

    #region Channel

                /// <summary>
                /// Same shape as the Preferences backup: a buffer in and a one-byte bool out.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ChannelBackupChannel(ChannelInterface* @this, BufferHandle* p0);

                /// <summary>
                /// Unlike the Preferences restore, it takes an extra one-byte bool p1 after the
                /// buffer.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [return:MarshalAsAttribute(UnmanagedType.U1)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static bool ChannelRestoreChannel(ChannelInterface* @this, BufferHandle* p0, [MarshalAsAttribute(UnmanagedType.U1)] bool p1);

                /// <summary>
                /// Text through the caller's buffer p0.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static BufferHandle* ChannelGetBackupUrl(ChannelInterface* @this, BufferHandle* p0);
    #endregion

    #region Gamma

                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int GammaGetType(GammaInterface* @this);

                /// <summary>
                /// Signed in both directions.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void GammaSetType(GammaInterface* @this, int p0);

                /// <summary>
                /// Read with no flag, unlike ImageGetGamma.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int GammaGetGamma(GammaInterface* @this);

                /// <summary>
                /// Signed in both directions.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void GammaSetGamma(GammaInterface* @this, int p0);

                /// <summary>
                /// Signed and read with no flag.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static int GammaGetGammaCorrection(GammaInterface* @this);

                /// <summary>
                /// Signed, matching the getter.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void GammaSetGammaCorrection(GammaInterface* @this, int p0);

                /// <summary>
                /// Two out ints for the correction bounds.
                /// </summary>
                [DllImportAttribute(@"DeviceControl.dll", CallingConvention=CallingConvention.ThisCall, ExactSpelling=false, PreserveSig=true, SetLastError=true)]
                [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                unsafe internal extern static void GammaGetGammaCorrectionRange(GammaInterface* @this, int* p0, int* p1);
    #endregion

    #region ColourUtilities and Gamut
    #endregion

    #region Helpers
    /// <summary>
    /// Two ints, read by index through Component2D.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct IntVector2D
    {
        /// <summary>
        /// Sequential layout puts _x at index 0 and _y at index 1 for Component2D.
        /// </summary>
        internal int _x;
        /// <summary>
        /// Sits directly after _x, so Component2D reads it with index 1.
        /// </summary>
        internal int _y;
    }

    /// <summary>
    /// Three ints, read by index through Component3D.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct IntVector3D
    {
        /// <summary>
        /// Component3D reads _x with index 0.
        /// </summary>
        internal int _x;
        /// <summary>
        /// Component3D reads _y with index 1.
        /// </summary>
        internal int _y;
        /// <summary>
        /// Component3D reads _z with index 2.
        /// </summary>
        internal int _z;
    }

    /// <summary>
    /// Three doubles laid out as Point3DNative, read by index through Component3D.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Vector3D
    {
        /// <summary>
        /// Read as index 0 by the double overload of Component3D.
        /// </summary>
        internal double _x;
        /// <summary>
        /// Read as index 1.
        /// </summary>
        internal double _y;
        /// <summary>
        /// Read as index 2.
        /// </summary>
        internal double _z;
    }

    /// <summary>
    /// Treats the struct as an int array, relying on its sequential layout. For { _x = 3, _y = 7 },
    /// index 1 returns 7. The index is not checked, so callers keep it to 0 or 1.
    /// </summary>
    unsafe internal static int Component2D(IntVector2D* vector, int index)
    {
        return ((int*)vector)[index];
    }

    /// <summary>
    /// Same reinterpretation over three ints; callers keep the index to 0, 1 or 2.
    /// </summary>
    unsafe internal static int Component3D(IntVector3D* vector, int index)
    {
        return ((int*)vector)[index];
    }

    /// <summary>
    /// The double overload steps eight bytes per index. For { 1.5, 2.5, 3.5 }, index 2 returns 3.5.
    /// </summary>
    unsafe internal static double Component3D(Vector3D* vector, int index)
    {
        return ((double*)vector)[index];
    }

    /// <summary>
    /// Copies length characters of text into the BufferHandle, cut at its capacity.
    /// </summary>
    unsafe internal static void CopyToNativeWString(BufferHandle* wstring, char* text, uint length)
    {
        // Longer input is cut silently: a text Capacity + 5 characters long copies only the first
        // Capacity characters.
        if(length > BufferHandle.Capacity)
            length = BufferHandle.Capacity;
        // Copies characters one by one and writes no terminator, so _length alone marks the end.
        for(uint i = 0; i < length; ++i)
            wstring->_text[i] = text[i];
        // Set after the copy, so FromNativeWString reads exactly the characters written.
        wstring->_length = length;
    }

    /// <summary>
    /// The managed copy of a string the SDK wrote into a BufferHandle.
    /// </summary>
    unsafe internal static string FromNativeWString(BufferHandle* wstring)
    {
        // Reads exactly _length characters, so any content after them in _text is ignored.
        return new string(wstring->_text, 0, (int)wstring->_length);
    }

    /// <summary>
    /// The entries of a list of strings, which the SDK joins with '\n'; an empty text is an empty
    /// list.
    /// </summary>
    unsafe internal static System.Collections.Generic.List<string> FromNativeWStringList(BufferHandle* wstring)
    {
        // An empty text reaches the empty-array branch below, because Split on "" would give one
        // empty entry.
        string text = FromNativeWString(wstring);
        // "a\nb" gives two entries, "a" and "b". A trailing "\n", as in "a\n", still gives an
        // empty last entry, because only a wholly empty text is special-cased.
        return new System.Collections.Generic.List<string>((text.Length == 0) ? new string[0] : text.Split('\n'));
    }
    #endregion
}
