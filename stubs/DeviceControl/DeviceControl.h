/*
 * Stands in for the native device SDK (DeviceControl.dll with its device modules Komodo.dll,
 * Mobius.dll, Talvato.dll and Hitachi.dll) and for the projectors it talks to, neither of which
 * can be had here. It is one shared library, built by stubs/DeviceControl/build.sh with g++ for
 * the machine's architecture and named DeviceControl.dll, that Mono loads from beside the
 * assemblies. The projectors are simulated from SimulatedProjectors.cfg beside the library.
 *
 * This header holds the projector model (the simulated device list, per-projector state, device
 * types) and the SDK objects; devices.cpp and model.cpp implement them. Each interface's native
 * functions live in a file of their own: control.cpp, status.cpp, testpattern.cpp, lens.cpp,
 * image.cpp, color.cpp, lamp.cpp, pip.cpp, preferences.cpp, channel.cpp, gamma.cpp and
 * colourutilities.cpp (build.sh compiles every .cpp here).
 *
 * How calls cross the boundary (NativeMethods in DeviceManagerSDKWrap declares the same layouts):
 * - Exports are DC_EXPORT (extern "C", plain names). NativeMethods's ThisCall imports pass the
 *   object (@this) as the first argument, which on x86-64 and arm64 is the plain C convention.
 *   NativeMethods's C++-mangled EntryPoints cannot be ELF export names;
 *   DeviceManagerSDKWrap.dll.config remaps them (and Komodo/Mobius/Talvato/Hitachi.dll) to the
 *   plain exports here.
 * - One export per SDK method an interface member calls, named <Interface><Member> with the
 *   member's first letter raised: ControlInterfaceWrapImpl.setPower -> ControlSetPower(
 *   ControlInterface* self, uint32_t power). A toSave overload passes its flag as a bool; the
 *   parameterless getter calls the same export with false. Another overload gets a name of its own.
 * - Strings: BufferHandle, UTF-16 held inline (length, then up to BUFFER_CAPACITY units; longer
 *   text is cut). A string result is written into the BufferHandle the caller passes right after
 *   the object, and that pointer is returned (NativeMethods.FromNativeWString reads it). A string
 *   argument is a BufferHandle the caller filled (NativeMethods.ToNativeWString). Use text() and
 *   put().
 * - A list of strings is one BufferHandle with the entries joined by '\n' (joinLines).
 * - std.NarrowString is the narrow (UTF-8) string carrier; std.DeviceTemplateCollection and the
 *   other std.* collections are PointerList: {first, last, end} over object pointers, written into
 *   the caller's slot; their storage belongs to this library and stays valid.
 * - bool is one byte both ways (NativeMethods marshals it U1); numbers are int32_t/uint32_t/double.
 * - Objects handed out (devices, templates, types, communicators, interfaces) live until the
 *   process ends; removing a device only detaches it. Projector and GroupDevice are 4-byte
 *   handles built in storage from operatorNew (NativeMethods.@new(4u)).
 * - Errors never cross as C++ exceptions. A call that meets the password error returns null and
 *   keeps a DevicePasswordIncorrectException for the calling thread; the wrapper takes it with
 *   TakePasswordException, destroys it and throws DevicePwordInvalidException.
 * - Every export that reads or changes state others may change takes the model lock first
 *   (ModelLock lock;). A setting's live and saved value and range live in SimProjector::setting
 *   under "<interface>.<member>", so an interface file needs no field in this header.
 *
 * Adding one native function: declare it in its interface's region of NativeMethods.Interfaces.cs
 * in NativeMethods's style, e.g. "unsafe internal extern static int
 * ControlGetPower(ControlInterface* @this, [MarshalAsAttribute(UnmanagedType.U1)] bool p0);", call
 * it from the Impl member (getPower(bool toSave) returns NativeMethods.ControlGetPower(m_pUnman,
 * toSave)), and export it from control.cpp: "DC_EXPORT int32_t ControlGetPower(ControlInterface*
 * self, bool toSave) { ModelLock lock; return of(self)->power(); }".
 */
#pragma once

#include <chrono>
#include <cstdint>
#include <map>
#include <mutex>
#include <string>
#include <vector>

#define DC_EXPORT extern "C" __attribute__((visibility("default")))

// ---- Carriers -----------------------------------------------------------------------------

const uint32_t BUFFER_CAPACITY = 2048;

struct BufferHandle
{
    uint32_t length;
    char16_t text[BUFFER_CAPACITY];
};

// std.NarrowString
struct NarrowString
{
    uint32_t length;
    char text[1024];
};

// std.DeviceTemplateCollection (templates found by the locator) and the other std.* collections.
template<class T> struct PointerList
{
    T** first;
    T** last;
    T** end;
};

std::string text(const BufferHandle* buffer);
BufferHandle* put(BufferHandle* buffer, const std::string& utf8);
std::string text(const NarrowString* buffer);
NarrowString* put(NarrowString* buffer, const std::string& utf8);
std::string joinLines(const std::vector<std::string>& lines);

// ---- Exceptions ---------------------------------------------------------------------------

struct ZenrolioExceptionBase
{
    BufferHandle messageSource;
    NarrowString message;
    int32_t lineNumber;
};

struct DeviceException : ZenrolioExceptionBase {};
struct DevicePasswordIncorrectException : DeviceException {};

// ---- The projector model ------------------------------------------------------------------

// Device type codes, as the IP-list search takes them (0 or less: any type).
enum DeviceTypeCode { KOMODO = 1, MOBIUS = 2, TALVATO = 3, HITACHI = 4, WILD = 5 };

struct DeviceType
{
    std::string name;
    std::string label;
    int code;
    // Found and added only once its module is initialised (WILD is built in).
    bool registered;
    BufferHandle nameBuffer;
};

DeviceType* findType(const std::string& name);
DeviceType* findType(int code);

// A setting's live and saved (toSave) value and its range.
struct Setting
{
    int32_t live;
    int32_t saved;
    int32_t min;
    int32_t max;

    // Clamps value to the range, stores it live and saved, and returns it.
    int32_t set(int32_t value);
    // The saved value for toSave, else the live one.
    int32_t value(bool toSave) const { return toSave ? saved : live; }
    void range(int32_t* minimum, int32_t* maximum) const { *minimum = min; *maximum = max; }
};

struct SimProjector;

struct InterfaceBase { SimProjector* projector; };
struct ControlInterface : InterfaceBase {};
struct StatusInterface : InterfaceBase {};
struct TestPatternInterface : InterfaceBase {};
struct LensInterface : InterfaceBase {};
struct ImageInterface : InterfaceBase {};
struct ColorInterface : InterfaceBase {};
struct LampInterface : InterfaceBase {};
struct PictureInPictureInterface : InterfaceBase {};
struct PreferencesInterface : InterfaceBase {};
struct ChannelInterface : InterfaceBase {};
struct GammaInterface : InterfaceBase {};

// Power codes: 0 off, 1 on, 10 going off, 11 going on.
const int POWER_OFF = 0, POWER_ON = 1, POWER_TO_OFF = 10, POWER_TO_ON = 11;
const int POWER_TRANSITION_MS = 1500;

// One simulated projector: a line of SimulatedProjectors.cfg and its live state.
struct SimProjector
{
    DeviceType* type;
    std::string name, id, uid, password, model, version;
    // Ethernet: address and port; serial: serialPort and baud.
    bool serial;
    std::string address;
    int32_t port;
    std::string serialPort;
    int32_t baud;

    ControlInterface control;
    StatusInterface status;
    TestPatternInterface testPattern;
    LensInterface lens;
    ImageInterface image;
    ColorInterface color;
    LampInterface lamp;
    PictureInPictureInterface pictureInPicture;
    PreferencesInterface preferences;
    ChannelInterface channel;
    GammaInterface gamma;

    // The power code, settling a finished transition first.
    int32_t power();
    // Starts the transition to on (11, then 1) or off (10, then 0) unless already there.
    void setPower(bool on);

    // The setting under key ("<interface>.<member>"), made from initial and the range on first use.
    Setting& setting(const std::string& key, int32_t initial, int32_t min, int32_t max);
    // The settings made so far whose keys start with prefix (backups, factory defaults).
    std::vector<std::pair<std::string, Setting*>> settingsUnder(const std::string& prefix);
    // Forgets the setting under key, so that its next use makes it afresh from its initial value.
    void forgetSetting(const std::string& key);

private:
    int32_t m_power = POWER_OFF;
    std::chrono::steady_clock::time_point m_powerSettles;
    std::map<std::string, Setting> m_settings;
};

// The simulated projectors, read from SimulatedProjectors.cfg on first use.
std::vector<SimProjector*>& projectors();
// The projector of an interface pointer.
template<class I> SimProjector* of(I* face) { return face ? face->projector : nullptr; }

struct ModelLock
{
    ModelLock();
    std::lock_guard<std::recursive_mutex> guard;
};

// Appends a line to DeviceControl.log beside the library (closed by CloseLog).
void logLine(const std::string& line);

// ---- SDK objects --------------------------------------------------------------------------

struct Communicator
{
    bool serial;
    std::string address;
    int32_t port;
    std::string serialPort;
    int32_t baud;
    // False once the device holding it is removed from the device manager.
    bool open;

    std::string location() const;
};

// The projector answering at a communicator's address and port, or serial port and baud.
SimProjector* projectorAt(const Communicator& communicator);

struct DeviceTemplate
{
    DeviceType* type;
    std::string name, id, uid, deviceUID, password;
    Communicator communicator;
};

struct Device
{
    SimProjector* projector;
    Communicator communicator;
    std::string deviceUID, password;
};

struct DeviceManager { std::vector<Device*> devices; };
struct DeviceLocatorManager {};
// Projector and GroupDevice are 4-byte handles; see projectorDevice and group in devices.cpp.
struct Projector { int32_t handle; };
struct GroupDevice { int32_t handle; };

// Interface functions that the device manager's group commands and the other interfaces call.
DC_EXPORT void ControlSetPower(ControlInterface* self, uint32_t power);
DC_EXPORT void ControlSetShutter(ControlInterface* self, uint32_t shutter);
DC_EXPORT int32_t ControlGetInputSignal(ControlInterface* self, bool toSave);
DC_EXPORT void ControlSetInputSignal(ControlInterface* self, uint32_t inputSignal);
DC_EXPORT bool ControlRequestAutoSetup(ControlInterface* self);
DC_EXPORT void TestPatternSetInternalTestPattern(TestPatternInterface* self, uint32_t testPattern);
// Whether the projector is on and a source is connected to its current input (control.cpp).
bool signalShown(SimProjector* projector);
// Whether a source is connected to an input, and the main picture's input (control.cpp).
bool sourceConnected(int32_t input);
Setting& mainInput(SimProjector* projector);
// A lamp's hours of use, the hours a lamp of the projector's type is rated for and the number of
// lamps of its type (lamp.cpp).
DC_EXPORT int32_t LampGetHoursOfUseOfLamp(LampInterface* self, int32_t lamp, bool toSave);
int32_t lampLife(SimProjector* projector);
int32_t lampCount(SimProjector* projector);
// Backups (channel.cpp) of the settings a kind of backup holds, "channels" or "preferences": to
// the file at path, or restored from it (forget also forgets those of the kind the file lacks);
// backupUrl writes one into the backup folder and gives its file URL, "" if it cannot.
bool backupSettings(SimProjector* projector, const std::string& kind, const std::string& path);
bool restoreSettings(SimProjector* projector, const std::string& kind, const std::string& path, bool forget);
std::string backupUrl(SimProjector* projector, const std::string& kind);
