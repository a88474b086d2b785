/*
 * Stands in for the device side of the native device SDK: the module initialisers, the device
 * types, the device locator (searches of the simulated projectors), the device manager
 * (devices added from templates or saved XML, removed, selected as a group and sent group
 * commands), templates, devices, communicators, projector objects and the password error. See
 * DeviceControl.h for how calls cross the boundary.
 */
#include "DeviceControl.h"

#include <algorithm>
#include <cstdlib>
#include <cstring>
#include <deque>
#include <sstream>

// ---- Allocation, module initialisers, singletons ------------------------------------------

// operator new and delete (NativeMethods.@new and delete).
DC_EXPORT void* operatorNew(uint32_t size)
{
    return malloc(size);
}

DC_EXPORT void operatorDelete(void* memory)
{
    free(memory);
}

static void registerType(int code)
{
    ModelLock lock;
    findType(code)->registered = true;
}

DC_EXPORT void initializeKomodo() { registerType(KOMODO); }
DC_EXPORT void initializeMobius() { registerType(MOBIUS); }
DC_EXPORT void initializeTalvato() { registerType(TALVATO); }
DC_EXPORT void initializeHitachi() { registerType(HITACHI); }

DC_EXPORT DeviceLocatorManager* DeviceLocatorManager_getInstance()
{
    static DeviceLocatorManager instance;
    return &instance;
}

DC_EXPORT DeviceManager* DeviceManager_getInstance()
{
    static DeviceManager instance;
    return &instance;
}

// ---- The password error -------------------------------------------------------------------

static thread_local DevicePasswordIncorrectException* pendingPasswordError = nullptr;

static void raisePasswordError(const std::string& location, int line)
{
    delete pendingPasswordError;
    pendingPasswordError = new DevicePasswordIncorrectException();
    put(&pendingPasswordError->messageSource, "DeviceManager::createDevice");
    put(&pendingPasswordError->message, "The password is incorrect for " + location);
    pendingPasswordError->lineNumber = line;
}

// The password error the last call of this thread met, or null; the caller destroys it.
DC_EXPORT DevicePasswordIncorrectException* TakePasswordException(DeviceManager* self)
{
    DevicePasswordIncorrectException* error = pendingPasswordError;
    pendingPasswordError = nullptr;
    return error;
}

DC_EXPORT void DestroyPasswordException(DevicePasswordIncorrectException* self)
{
    delete self;
}

// ---- Device types -------------------------------------------------------------------------

DC_EXPORT BufferHandle* GetDeviceTypeName(DeviceType* self)
{
    return &self->nameBuffer;
}

// ---- Communicators ------------------------------------------------------------------------

// Connected while open and a projector answers at its address.
DC_EXPORT bool CheckCommunicator(Communicator* self)
{
    ModelLock lock;
    return self->open && projectorAt(*self) != nullptr;
}

DC_EXPORT BufferHandle* GetCommunicatorType(Communicator* self, BufferHandle* type)
{
    return put(type, self->serial ? "Serial" : "Ethernet");
}

DC_EXPORT BufferHandle* GetCommunicatorLocation(Communicator* self, BufferHandle* location)
{
    return put(location, self->location());
}

// ---- The locator --------------------------------------------------------------------------

static std::deque<std::vector<DeviceTemplate*>> searches;

static DeviceTemplate* templateOf(SimProjector* projector, const std::string& password)
{
    Communicator communicator{ projector->serial, projector->address, projector->port,
                               projector->serialPort, projector->baud, true };
    return new DeviceTemplate{ projector->type, projector->name, projector->id, projector->uid,
                               projector->uid, password, communicator };
}

// where is "ETHERNET" (every Ethernet projector on port, or on any port for 0), a list of
// addresses joined by ',' when baud is negative, or else a serial port searched at baud.
// A devType above 0 finds only projectors of that type code.
DC_EXPORT PointerList<DeviceTemplate>* FindDevicesOfType(DeviceLocatorManager* self, PointerList<DeviceTemplate>* found,
    BufferHandle* where, uint32_t port, int32_t baud, int32_t devType, BufferHandle* password)
{
    ModelLock lock;
    std::string location = text(where);
    std::vector<std::string> addresses;
    std::stringstream list(location);
    std::string address;
    while (std::getline(list, address, ','))
    {
        size_t first = address.find_first_not_of(' ');
        addresses.push_back((first == std::string::npos) ? "" : address.substr(first, address.find_last_not_of(' ') - first + 1));
    }

    searches.emplace_back();
    std::vector<DeviceTemplate*>& templates = searches.back();
    for (SimProjector* projector : projectors())
    {
        if (!projector->type->registered || (devType > 0 && projector->type->code != devType))
            continue;
        bool answers;
        if (location == "ETHERNET")
            answers = !projector->serial && (port == 0 || (uint32_t)projector->port == port);
        else if (baud < 0)
            answers = !projector->serial && (port == 0 || (uint32_t)projector->port == port)
                && std::find(addresses.begin(), addresses.end(), projector->address) != addresses.end();
        else
            answers = projector->serial && projector->serialPort == location && projector->baud == baud;
        if (answers)
            templates.push_back(templateOf(projector, text(password)));
    }
    logLine("Search of " + location + " found " + std::to_string(templates.size()) + " projectors");
    found->first = templates.data();
    found->last = found->end = templates.data() + templates.size();
    return found;
}

// ---- Templates ----------------------------------------------------------------------------

DC_EXPORT BufferHandle* GetTemplateName(DeviceTemplate* self, BufferHandle* name) { return put(name, self->name); }
DC_EXPORT BufferHandle* GetTemplateId(DeviceTemplate* self, BufferHandle* id) { return put(id, self->id); }
DC_EXPORT BufferHandle* GetTemplateUID(DeviceTemplate* self, BufferHandle* uid) { return put(uid, self->uid); }
DC_EXPORT BufferHandle* GetTemplateDeviceUID(DeviceTemplate* self, BufferHandle* uid) { return put(uid, self->deviceUID); }
DC_EXPORT DeviceType* GetTemplateType(DeviceTemplate* self) { return self->type; }
DC_EXPORT Communicator* GetTemplateCommunicator(DeviceTemplate* self) { return &self->communicator; }

DC_EXPORT void SetTemplateDeviceUID(DeviceTemplate* self, BufferHandle* uid)
{
    ModelLock lock;
    self->deviceUID = text(uid);
}

// Takes the type by its name; an unknown name leaves the type as it was.
DC_EXPORT void SetTemplateType(DeviceTemplate* self, BufferHandle* name)
{
    ModelLock lock;
    DeviceType* type = findType(text(name));
    if (type)
        self->type = type;
}

// ---- Saved XML ----------------------------------------------------------------------------

static std::string escaped(const std::string& value)
{
    std::string out;
    for (char c : value)
    {
        switch (c)
        {
            case '&': out += "&amp;"; break;
            case '<': out += "&lt;"; break;
            case '>': out += "&gt;"; break;
            case '"': out += "&quot;"; break;
            case '\'': out += "&apos;"; break;
            default: out += c;
        }
    }
    return out;
}

static std::string unescaped(const std::string& value)
{
    const char* entities[][2] = { { "&lt;", "<" }, { "&gt;", ">" }, { "&quot;", "\"" }, { "&apos;", "'" }, { "&amp;", "&" } };
    std::string out;
    for (size_t i = 0; i < value.size();)
    {
        bool replaced = false;
        for (auto& entity : entities)
        {
            if (value.compare(i, strlen(entity[0]), entity[0]) == 0)
            {
                out += entity[1];
                i += strlen(entity[0]);
                replaced = true;
                break;
            }
        }
        if (!replaced)
            out += value[i++];
    }
    return out;
}

// The value of attribute name in the start tag of element, or "".
static std::string attribute(const std::string& xml, const std::string& element, const std::string& name)
{
    size_t start = xml.find("<" + element);
    if (start == std::string::npos)
        return "";
    size_t close = xml.find('>', start);
    std::string tag = xml.substr(start, close - start);
    for (char quote : { '"', '\'' })
    {
        size_t at = tag.find(" " + name + "=" + quote);
        if (at != std::string::npos)
        {
            at += name.size() + 3;
            return unescaped(tag.substr(at, tag.find(quote, at) - at));
        }
    }
    return "";
}

// The text of the first element called name after position from, or "".
static std::string element(const std::string& xml, const std::string& name, size_t from = 0)
{
    size_t start = xml.find("<" + name + ">", from);
    if (start == std::string::npos)
        return "";
    start += name.size() + 2;
    return unescaped(xml.substr(start, xml.find("</" + name + ">", start) - start));
}

// A template from the device element DeviceConfig saves: <device version type name UID
// password><id/><connection type="ETHERNET"><address/><port/> or type="SERIAL"><port/><baudRate/>.
// Null when the type is unknown or its module is not initialised.
DC_EXPORT DeviceTemplate* LoadDeviceTemplate(DeviceManager* self, BufferHandle* xml)
{
    ModelLock lock;
    std::string device = text(xml);
    DeviceType* type = findType(attribute(device, "device", "type"));
    if (type == nullptr || !type->registered)
        return nullptr;
    size_t connection = device.find("<connection");
    if (connection == std::string::npos)
        return nullptr;
    Communicator communicator{ attribute(device, "connection", "type") == "SERIAL", "", 0, "", 0, true };
    if (communicator.serial)
    {
        communicator.serialPort = element(device, "port", connection);
        communicator.baud = atoi(element(device, "baudRate", connection).c_str());
    }
    else
    {
        communicator.address = element(device, "address", connection);
        communicator.port = atoi(element(device, "port", connection).c_str());
    }
    std::string uid = attribute(device, "device", "UID");
    return new DeviceTemplate{ type, attribute(device, "device", "name"), element(device, "id"), uid, uid,
                               attribute(device, "device", "password"), communicator };
}

// ---- Devices ------------------------------------------------------------------------------

DC_EXPORT BufferHandle* GetDeviceName(Device* self, BufferHandle* name)
{
    ModelLock lock;
    return put(name, self->projector->name);
}

// Renames the projector itself, so every device on it reports the new name.
DC_EXPORT void SetDeviceName(Device* self, BufferHandle* name)
{
    ModelLock lock;
    self->projector->name = text(name);
}

DC_EXPORT BufferHandle* GetDeviceId(Device* self, BufferHandle* id) { return put(id, self->projector->id); }
DC_EXPORT BufferHandle* GetDeviceUID(Device* self, BufferHandle* uid) { return put(uid, self->projector->uid); }
DC_EXPORT BufferHandle* GetDeviceDeviceUID(Device* self, BufferHandle* uid) { return put(uid, self->deviceUID); }
DC_EXPORT BufferHandle* GetDeviceModel(Device* self, BufferHandle* model) { return put(model, self->projector->model); }
DC_EXPORT BufferHandle* GetDeviceVersion(Device* self, BufferHandle* version) { return put(version, self->projector->version); }
DC_EXPORT DeviceType* GetDeviceType(Device* self) { return self->projector->type; }
DC_EXPORT Communicator* GetCommunicator(Device* self) { return &self->communicator; }

// The device element in the layout DeviceConfig loads.
DC_EXPORT BufferHandle* GetDeviceXml(Device* self, BufferHandle* xml)
{
    ModelLock lock;
    SimProjector* projector = self->projector;
    const Communicator& communicator = self->communicator;
    std::string device = "<device version=\"1.0\" type=\"" + escaped(projector->type->name) + "\" name=\""
        + escaped(projector->name) + "\" UID=\"" + escaped(self->deviceUID) + "\" password=\""
        + escaped(self->password) + "\"><id>" + escaped(projector->id) + "</id>";
    if (communicator.serial)
        device += "<connection type=\"SERIAL\"><port>" + escaped(communicator.serialPort) + "</port><baudRate>"
            + std::to_string(communicator.baud) + "</baudRate></connection>";
    else
        device += "<connection type=\"ETHERNET\"><address>" + escaped(communicator.address) + "</address><port>"
            + std::to_string(communicator.port) + "</port></connection>";
    return put(xml, device + "</device>");
}

// ---- The device manager -------------------------------------------------------------------

// The members of each group, by handle.
static std::vector<std::vector<Device*>> groups;

static std::vector<Device*>& group(GroupDevice* self)
{
    return groups[self->handle - 1];
}

static void detach(Device* device)
{
    device->communicator.open = false;
    for (std::vector<Device*>& members : groups)
        members.erase(std::remove(members.begin(), members.end(), device), members.end());
    logLine("Removed " + device->projector->name);
}

// Connects to the projector at the template's address. Null when none answers there, or, with
// the password error kept for TakePasswordException, when the template's password is not the
// projector's. keep holds the device in the manager, so that removeAllDevices reaches it.
DC_EXPORT Device* CreateDevice(DeviceManager* self, DeviceTemplate* deviceTemplate, bool keep)
{
    ModelLock lock;
    SimProjector* projector = deviceTemplate ? projectorAt(deviceTemplate->communicator) : nullptr;
    if (projector == nullptr)
        return nullptr;
    if (deviceTemplate->password != projector->password)
    {
        raisePasswordError(deviceTemplate->communicator.location(), __LINE__);
        return nullptr;
    }
    Device* device = new Device{ projector, deviceTemplate->communicator, deviceTemplate->deviceUID, deviceTemplate->password };
    device->communicator.open = true;
    if (keep)
        self->devices.push_back(device);
    logLine("Added " + projector->name + " at " + device->communicator.location());
    return device;
}

DC_EXPORT void RemoveDevice(DeviceManager* self, Device* device)
{
    ModelLock lock;
    auto found = std::find(self->devices.begin(), self->devices.end(), device);
    if (found == self->devices.end())
        return;
    self->devices.erase(found);
    detach(device);
}

DC_EXPORT void ClearDevices(DeviceManager* self)
{
    ModelLock lock;
    for (Device* device : self->devices)
        detach(device);
    self->devices.clear();
}

// ---- Groups: the selected devices and the commands sent to them ---------------------------

DC_EXPORT GroupDevice* InitGroupDevice(GroupDevice* self, Device* first)
{
    ModelLock lock;
    groups.emplace_back();
    self->handle = (int32_t)groups.size();
    if (first)
        group(self).push_back(first);
    return self;
}

DC_EXPORT void AddDeviceToGroup(GroupDevice* self, Device* device)
{
    ModelLock lock;
    std::vector<Device*>& members = group(self);
    if (device && std::find(members.begin(), members.end(), device) == members.end())
        members.push_back(device);
}

DC_EXPORT void RemoveDeviceFromGroup(GroupDevice* self, Device* device)
{
    ModelLock lock;
    std::vector<Device*>& members = group(self);
    members.erase(std::remove(members.begin(), members.end(), device), members.end());
}

// Sends a command with value to every member.
static void send(GroupDevice* self, void (*command)(Device*, int32_t), int32_t value)
{
    ModelLock lock;
    for (Device* device : group(self))
        command(device, value);
}

DC_EXPORT void SetGroupPower(GroupDevice* self, int32_t power)
{
    send(self, [](Device* d, int32_t v) { ControlSetPower(&d->projector->control, (uint32_t)v); }, power);
}

DC_EXPORT void SetGroupShutter(GroupDevice* self, uint32_t shutter)
{
    send(self, [](Device* d, int32_t v) { ControlSetShutter(&d->projector->control, (uint32_t)v); }, (int32_t)shutter);
}

DC_EXPORT void SetGroupInternalTestPattern(GroupDevice* self, int32_t testPattern)
{
    send(self, [](Device* d, int32_t v) { TestPatternSetInternalTestPattern(&d->projector->testPattern, (uint32_t)v); }, testPattern);
}

// The ordinal counts inputs from 0; the control interface numbers them from 1.
DC_EXPORT void SetGroupInputOrdinal(GroupDevice* self, int32_t ordinal)
{
    send(self, [](Device* d, int32_t v) { ControlSetInputSignal(&d->projector->control, (uint32_t)(v + 1)); }, ordinal);
}

DC_EXPORT void RequestGroupAutoSetup(GroupDevice* self)
{
    send(self, [](Device* d, int32_t) { ControlRequestAutoSetup(&d->projector->control); }, 0);
}

// ---- Projector objects --------------------------------------------------------------------

static std::vector<Device*> projectorDevices;

DC_EXPORT Projector* InitProjector(Projector* self, Device* device)
{
    ModelLock lock;
    projectorDevices.push_back(device);
    self->handle = (int32_t)projectorDevices.size();
    return self;
}

static SimProjector* simulated(Projector* self)
{
    return projectorDevices[self->handle - 1]->projector;
}

DC_EXPORT int32_t GetProjectorNumber(Projector* self)
{
    ModelLock lock;
    return atoi(simulated(self)->id.c_str());
}

DC_EXPORT ControlInterface* GetControlInterface(Projector* self) { ModelLock lock; return &simulated(self)->control; }
DC_EXPORT StatusInterface* GetStatusInterface(Projector* self) { ModelLock lock; return &simulated(self)->status; }
DC_EXPORT TestPatternInterface* GetTestPatternInterface(Projector* self) { ModelLock lock; return &simulated(self)->testPattern; }
DC_EXPORT LensInterface* GetLensInterface(Projector* self) { ModelLock lock; return &simulated(self)->lens; }
DC_EXPORT ColorInterface* GetColorInterface(Projector* self) { ModelLock lock; return &simulated(self)->color; }
DC_EXPORT LampInterface* GetLampInterface(Projector* self) { ModelLock lock; return &simulated(self)->lamp; }
DC_EXPORT PreferencesInterface* GetPreferencesInterface(Projector* self) { ModelLock lock; return &simulated(self)->preferences; }
DC_EXPORT ChannelInterface* GetChannelInterface(Projector* self) { ModelLock lock; return &simulated(self)->channel; }
DC_EXPORT GammaInterface* GetGammaInterface(Projector* self) { ModelLock lock; return &simulated(self)->gamma; }
DC_EXPORT PictureInPictureInterface* GetPictureInPictureInterface(Projector* self)
{
    ModelLock lock;
    return &simulated(self)->pictureInPicture;
}

// Only Komodo and Mobius projectors have an image interface.
DC_EXPORT ImageInterface* GetImageInterface(Projector* self)
{
    ModelLock lock;
    SimProjector* projector = simulated(self);
    return (projector->type->code == KOMODO || projector->type->code == MOBIUS) ? &projector->image : nullptr;
}
