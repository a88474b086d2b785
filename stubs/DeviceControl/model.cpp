/*
 * Stands in for the projectors behind the native device SDK: reads the simulated projectors from
 * SimulatedProjectors.cfg beside the library, keeps each one's live state (power with its
 * transitions, settings with their ranges) and the device types, and carries strings across the
 * boundary. See DeviceControl.h.
 */
#include "DeviceControl.h"

#include <algorithm>
#include <cstdio>
#include <cstdlib>
#include <dlfcn.h>
#include <fstream>
#include <sstream>
#include <strings.h>

// ---- Strings ------------------------------------------------------------------------------

static std::u16string toUtf16(const std::string& utf8)
{
    std::u16string out;
    for (size_t i = 0; i < utf8.size();)
    {
        unsigned char c = utf8[i];
        uint32_t code;
        int more;
        if (c < 0x80) { code = c; more = 0; }
        else if (c < 0xE0) { code = c & 0x1F; more = 1; }
        else if (c < 0xF0) { code = c & 0x0F; more = 2; }
        else { code = c & 0x07; more = 3; }
        ++i;
        for (; more > 0 && i < utf8.size(); --more, ++i)
            code = (code << 6) | (utf8[i] & 0x3F);
        if (code >= 0x10000)
        {
            code -= 0x10000;
            out += char16_t(0xD800 + (code >> 10));
            out += char16_t(0xDC00 + (code & 0x3FF));
        }
        else
            out += char16_t(code);
    }
    return out;
}

static std::string toUtf8(const char16_t* text, size_t length)
{
    std::string out;
    for (size_t i = 0; i < length; ++i)
    {
        uint32_t code = text[i];
        if (code >= 0xD800 && code < 0xDC00 && i + 1 < length)
            code = 0x10000 + ((code - 0xD800) << 10) + (text[++i] - 0xDC00);
        if (code < 0x80)
            out += char(code);
        else if (code < 0x800)
        {
            out += char(0xC0 | (code >> 6));
            out += char(0x80 | (code & 0x3F));
        }
        else if (code < 0x10000)
        {
            out += char(0xE0 | (code >> 12));
            out += char(0x80 | ((code >> 6) & 0x3F));
            out += char(0x80 | (code & 0x3F));
        }
        else
        {
            out += char(0xF0 | (code >> 18));
            out += char(0x80 | ((code >> 12) & 0x3F));
            out += char(0x80 | ((code >> 6) & 0x3F));
            out += char(0x80 | (code & 0x3F));
        }
    }
    return out;
}

std::string text(const BufferHandle* buffer)
{
    return buffer ? toUtf8(buffer->text, std::min(buffer->length, BUFFER_CAPACITY)) : std::string();
}

BufferHandle* put(BufferHandle* buffer, const std::string& utf8)
{
    std::u16string wide = toUtf16(utf8);
    buffer->length = (uint32_t)std::min<size_t>(wide.size(), BUFFER_CAPACITY);
    std::copy(wide.begin(), wide.begin() + buffer->length, buffer->text);
    return buffer;
}

std::string text(const NarrowString* buffer)
{
    return buffer ? std::string(buffer->text, std::min<size_t>(buffer->length, sizeof buffer->text)) : std::string();
}

NarrowString* put(NarrowString* buffer, const std::string& utf8)
{
    buffer->length = (uint32_t)std::min(utf8.size(), sizeof buffer->text);
    std::copy(utf8.begin(), utf8.begin() + buffer->length, buffer->text);
    return buffer;
}

std::string joinLines(const std::vector<std::string>& lines)
{
    std::string joined;
    for (size_t i = 0; i < lines.size(); ++i)
        joined += (i ? "\n" : "") + lines[i];
    return joined;
}

// ---- Device types -------------------------------------------------------------------------

static std::vector<DeviceType*>& types()
{
    static std::vector<DeviceType*> all;
    if (all.empty())
    {
        const struct { const char* name; const char* label; int code; } known[] = {
            { "KOMODO", "Komodo", KOMODO }, { "MOBIUS", "Mobius", MOBIUS },
            { "TALVATO", "Talvato", TALVATO }, { "HITACHI", "Hitachi", HITACHI },
            { "WILD", "Wild", WILD } };
        for (const auto& k : known)
        {
            DeviceType* type = new DeviceType{ k.name, k.label, k.code, k.code == WILD, {} };
            put(&type->nameBuffer, type->name);
            all.push_back(type);
        }
    }
    return all;
}

DeviceType* findType(const std::string& name)
{
    for (DeviceType* type : types())
        if (strcasecmp(type->name.c_str(), name.c_str()) == 0)
            return type;
    return nullptr;
}

DeviceType* findType(int code)
{
    for (DeviceType* type : types())
        if (type->code == code)
            return type;
    return nullptr;
}

// ---- Projectors ---------------------------------------------------------------------------

int32_t Setting::set(int32_t value)
{
    live = saved = std::max(min, std::min(max, value));
    return live;
}

int32_t SimProjector::power()
{
    if ((m_power == POWER_TO_ON || m_power == POWER_TO_OFF) && std::chrono::steady_clock::now() >= m_powerSettles)
        m_power = (m_power == POWER_TO_ON) ? POWER_ON : POWER_OFF;
    return m_power;
}

void SimProjector::setPower(bool on)
{
    int32_t now = power();
    if (on ? (now == POWER_ON || now == POWER_TO_ON) : (now == POWER_OFF || now == POWER_TO_OFF))
        return;
    m_power = on ? POWER_TO_ON : POWER_TO_OFF;
    m_powerSettles = std::chrono::steady_clock::now() + std::chrono::milliseconds(POWER_TRANSITION_MS);
    logLine(name + (on ? ": powering on" : ": powering off"));
}

Setting& SimProjector::setting(const std::string& key, int32_t initial, int32_t min, int32_t max)
{
    auto found = m_settings.find(key);
    if (found == m_settings.end())
        found = m_settings.emplace(key, Setting{ initial, initial, min, max }).first;
    return found->second;
}

std::vector<std::pair<std::string, Setting*>> SimProjector::settingsUnder(const std::string& prefix)
{
    std::vector<std::pair<std::string, Setting*>> found;
    for (auto& setting : m_settings)
        if (setting.first.compare(0, prefix.size(), prefix) == 0)
            found.emplace_back(setting.first, &setting.second);
    return found;
}

void SimProjector::forgetSetting(const std::string& key)
{
    m_settings.erase(key);
}

// The folder this library was loaded from, ending in '/'.
static std::string libraryFolder()
{
    Dl_info info;
    if (dladdr((void*)&libraryFolder, &info) == 0 || info.dli_fname == nullptr)
        return "";
    std::string path = info.dli_fname;
    size_t slash = path.rfind('/');
    return (slash == std::string::npos) ? "" : path.substr(0, slash + 1);
}

static std::string trim(const std::string& s)
{
    size_t first = s.find_first_not_of(" \t\r");
    size_t last = s.find_last_not_of(" \t\r");
    return (first == std::string::npos) ? "" : s.substr(first, last - first + 1);
}

// One line: type, name, id, UID, password, connection, model, version; the connection is
// address:port for Ethernet or COMn:baud for a serial port.
static SimProjector* readProjector(const std::string& line)
{
    std::vector<std::string> fields;
    std::stringstream stream(line);
    std::string field;
    while (std::getline(stream, field, ','))
        fields.push_back(trim(field));
    if (fields.size() < 8 || findType(fields[0]) == nullptr)
        return nullptr;

    SimProjector* projector = new SimProjector();
    projector->type = findType(fields[0]);
    projector->name = fields[1];
    projector->id = fields[2];
    projector->uid = fields[3];
    projector->password = fields[4];
    projector->model = fields[6];
    projector->version = fields[7];
    size_t colon = fields[5].rfind(':');
    std::string where = fields[5].substr(0, colon);
    int32_t number = (colon == std::string::npos) ? 0 : atoi(fields[5].c_str() + colon + 1);
    projector->serial = (where.compare(0, 3, "COM") == 0);
    if (projector->serial)
    {
        projector->serialPort = where;
        projector->baud = number;
    }
    else
    {
        projector->address = where;
        projector->port = number;
    }
    for (InterfaceBase* face : std::initializer_list<InterfaceBase*>{ &projector->control, &projector->status,
             &projector->testPattern, &projector->lens, &projector->image, &projector->color, &projector->lamp,
             &projector->pictureInPicture, &projector->preferences, &projector->channel, &projector->gamma })
        face->projector = projector;
    return projector;
}

std::vector<SimProjector*>& projectors()
{
    static std::vector<SimProjector*> all;
    static bool read = false;
    if (!read)
    {
        read = true;
        std::ifstream file(libraryFolder() + "SimulatedProjectors.cfg");
        std::string line;
        while (std::getline(file, line))
        {
            line = trim(line);
            if (line.empty() || line[0] == '#')
                continue;
            SimProjector* projector = readProjector(line);
            if (projector)
                all.push_back(projector);
        }
    }
    return all;
}

std::string Communicator::location() const
{
    return serial ? serialPort : address + ":" + std::to_string(port);
}

SimProjector* projectorAt(const Communicator& communicator)
{
    for (SimProjector* projector : projectors())
    {
        if (projector->serial != communicator.serial)
            continue;
        if (communicator.serial ? (projector->serialPort == communicator.serialPort && projector->baud == communicator.baud)
                                : (projector->address == communicator.address && projector->port == communicator.port))
            return projector;
    }
    return nullptr;
}

// ---- Lock and log -------------------------------------------------------------------------

static std::recursive_mutex& modelMutex()
{
    static std::recursive_mutex mutex;
    return mutex;
}

ModelLock::ModelLock() : guard(modelMutex())
{
}

static FILE* logFile = nullptr;

void logLine(const std::string& line)
{
    if (logFile == nullptr)
        logFile = fopen((libraryFolder() + "DeviceControl.log").c_str(), "a");
    if (logFile != nullptr)
    {
        fprintf(logFile, "%s\n", line.c_str());
        fflush(logFile);
    }
}

// Closes the log; the next line opens it again.
DC_EXPORT void CloseLog()
{
    ModelLock lock;
    if (logFile != nullptr)
        fclose(logFile);
    logFile = nullptr;
}
