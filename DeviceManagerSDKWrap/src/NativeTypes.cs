/*
 * The native SDK types that NativeMethods and the wrappers point at. Most are opaque: managed code
 * only passes their pointers back to the SDK. Gamut, Point3DNative, ZenrolioExceptionBase and the
 * string and list carriers have the fields NativeMethods reads and writes, laid out as the SDK (and
 * its stand-in, stubs/DeviceControl/DeviceControl.h) lays them out. They are internal, so the
 * program's own names (Device, Event, ...) are not shadowed; only std.LampHistoryCollection is
 * public, as LampInterfaceWrap.getLampHistory takes it.
 */
using System.Runtime.InteropServices;

#pragma warning disable 0169
#pragma warning disable 0649

internal struct Projector { }
internal struct Device { }
internal struct DeviceManager { }
internal struct DeviceLocatorManager { }
internal struct DeviceTypeManager { }
internal struct DeviceTemplate { }
internal struct DeviceType { }
internal struct GroupDevice { }
internal struct Communicator { }
internal struct ChannelBean { }
internal struct LampHistoryBean { }

internal struct ControlInterface { }
internal struct StatusInterface { }
internal struct TestPatternInterface { }
internal struct LensInterface { }
internal struct ImageInterface { }
internal struct ColorInterface { }
internal struct LampInterface { }
internal struct PictureInPictureInterface { }
internal struct PreferencesInterface { }
internal struct ChannelInterface { }
internal struct GammaInterface { }

internal struct KomodoUnman { }
internal struct MobiusUnman { }
internal struct TalvatoUnman { }

internal struct Event { }
internal struct CriticalSectionLock { }
internal struct CriticalSectionLockLock { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _SECURITY_ATTRIBUTES { }

/// <summary>
/// A UTF-16 string held inline: _length units of _text, at most Capacity (longer text is cut).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct BufferHandle
{
    internal const uint Capacity = 2048;
    internal uint _length;
    internal fixed char _text[2048];
}

[StructLayout(LayoutKind.Sequential)]
internal struct Point3DNative
{
    internal double _X;
    internal double _Y;
    internal double _Z;
}

/// <summary>
/// The four points lie next to each other in this order, as GamutEquals relies on.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct Gamut
{
    internal Point3DNative _Red;
    internal Point3DNative _Green;
    internal Point3DNative _Blue;
    internal Point3DNative _White;
}

[StructLayout(LayoutKind.Sequential)]
internal struct ZenrolioExceptionBase
{
    internal BufferHandle _messageSource;
    internal std.NarrowString _message;
    internal int _lineNumber;
}

/// <summary>
/// Both exception types begin with the ZenrolioExceptionBase fields.
/// </summary>
internal struct DeviceException { }
internal struct DevicePasswordIncorrectException { }

namespace std
{
    /// <summary>
    /// A narrow (UTF-8) string held inline, like BufferHandle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct NarrowString
    {
        internal uint _length;
        internal fixed byte _text[1024];
    }

    /// <summary>
    /// The device templates a search found, from _first up to _last. The SDK owns the storage.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct DeviceTemplateCollection
    {
        internal DeviceTemplate** _first;
        internal DeviceTemplate** _last;
        internal DeviceTemplate** _end;
    }

    /// <summary>
    /// A lamp's history records, from _first up to _last. The SDK owns the storage.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct LampHistoryCollection
    {
        internal LampHistoryBean** _first;
        internal LampHistoryBean** _last;
        internal LampHistoryBean** _end;
    }
}
