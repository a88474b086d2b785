/*
 * Thrown when the SDK refuses to add a device because the password given for it is not the
 * projector's: the managed form of the native DevicePasswordIncorrectException.
 */
using System;

namespace DeviceManagerSDKWrap
{
    public class DevicePwordInvalidException : Exception
    {
    }
}
