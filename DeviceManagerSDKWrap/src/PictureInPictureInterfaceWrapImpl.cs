/*
 * The native half of PictureInPictureInterfaceWrapImpl: each member calls the one native function
 * for its SDK method on the held PictureInPictureInterface, toSave passed on.
 */
using System;

namespace DeviceManagerSDKWrap
{
    public unsafe partial class PictureInPictureInterfaceWrapImpl : PictureInPictureInterfaceWrap
    {
        /// <summary>
        /// Keeps the native pointer as is: the wrapper neither copies nor frees the
        /// PictureInPictureInterface, and every member below passes m_pUnman to the SDK, so the
        /// object it points at has to outlive this wrapper's use.
        /// </summary>
        internal PictureInPictureInterfaceWrapImpl(PictureInPictureInterface* pictureInPictureInterface)
        {
            m_pUnman = pictureInPictureInterface;
        }

        /// <summary>
        /// Getters return int while setters take uint, so passing a read value back needs a cast,
        /// as in setAspectRatioPreset((uint)getAspectRatioPreset(false)); under an unchecked cast a
        /// value of -1 would arrive as 4294967295.
        /// </summary>
        public override int getAspectRatioPreset(bool toSave)
        {
            return NativeMethods.PictureInPictureGetAspectRatioPreset(m_pUnman, toSave);
        }

        public override void setAspectRatioPreset(uint aspectRatioPreset)
        {
            NativeMethods.PictureInPictureSetAspectRatioPreset(m_pUnman, aspectRatioPreset);
        }

        public override int getBorderColor(bool toSave)
        {
            return NativeMethods.PictureInPictureGetBorderColor(m_pUnman, toSave);
        }

        public override void setBorderColor(uint borderColor)
        {
            NativeMethods.PictureInPictureSetBorderColor(m_pUnman, borderColor);
        }

        public override int getBorderWidth(bool toSave)
        {
            return NativeMethods.PictureInPictureGetBorderWidth(m_pUnman, toSave);
        }

        public override void setBorderWidth(uint borderWidth)
        {
            NativeMethods.PictureInPictureSetBorderWidth(m_pUnman, borderWidth);
        }

        /// <summary>
        /// min and max may live on the heap, in a field or an array element, so fixed pins them for
        /// the call; the native function writes through pMin and pMax straight into the caller's
        /// variables, and the pointers stop being valid once the block ends, so the SDK must not
        /// keep them. The other Range getters below work the same way.
        /// </summary>
        public override void getBorderWidthRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.PictureInPictureGetBorderWidthRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getHorizontalPosition(bool toSave)
        {
            return NativeMethods.PictureInPictureGetHorizontalPosition(m_pUnman, toSave);
        }

        /// <summary>
        /// The one parameterless getter in this part: it is exactly getHorizontalPosition(false).
        /// </summary>
        public override int getHorizontalPosition()
        {
            return getHorizontalPosition(false);
        }

        public override void setHorizontalPosition(uint horizontalPosition)
        {
            NativeMethods.PictureInPictureSetHorizontalPosition(m_pUnman, horizontalPosition);
        }

        public override void getHorizontalPositionRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.PictureInPictureGetHorizontalPositionRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getHorizontalSize(bool toSave)
        {
            return NativeMethods.PictureInPictureGetHorizontalSize(m_pUnman, toSave);
        }

        public override void setHorizontalSize(uint horizontalSize)
        {
            NativeMethods.PictureInPictureSetHorizontalSize(m_pUnman, horizontalSize);
        }

        public override void getHorizontalSizeRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.PictureInPictureGetHorizontalSizeRange(m_pUnman, pMin, pMax);
            }
        }

        /// <summary>
        /// pictureInPicture, like aspectRatioPreset and positionPreset, is handed to the SDK as a
        /// raw uint; no range or known-value check happens here.
        /// </summary>
        public override int getPictureInPicture(bool toSave)
        {
            return NativeMethods.PictureInPictureGetPictureInPicture(m_pUnman, toSave);
        }

        public override void setPictureInPicture(uint pictureInPicture)
        {
            NativeMethods.PictureInPictureSetPictureInPicture(m_pUnman, pictureInPicture);
        }

        public override int getPositionPreset(bool toSave)
        {
            return NativeMethods.PictureInPictureGetPositionPreset(m_pUnman, toSave);
        }

        public override void setPositionPreset(uint positionPreset)
        {
            NativeMethods.PictureInPictureSetPositionPreset(m_pUnman, positionPreset);
        }

        public override int getVerticalPosition(bool toSave)
        {
            return NativeMethods.PictureInPictureGetVerticalPosition(m_pUnman, toSave);
        }

        public override void setVerticalPosition(uint verticalPosition)
        {
            NativeMethods.PictureInPictureSetVerticalPosition(m_pUnman, verticalPosition);
        }

        /// <summary>
        /// Vertical position has no parameterless getter, unlike horizontal position.
        /// </summary>
        public override void getVerticalPositionRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.PictureInPictureGetVerticalPositionRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getInputSignal(bool toSave)
        {
            return NativeMethods.PictureInPictureGetInputSignal(m_pUnman, toSave);
        }

        public override void setInputSignal(uint inputSignal)
        {
            NativeMethods.PictureInPictureSetInputSignal(m_pUnman, inputSignal);
        }

        /// <summary>
        /// Brightness, contrast, gamma and gamma correction each have get, set and Range members
        /// with the same int/uint and pinning rules as border width.
        /// </summary>
        public override int getBrightness(bool toSave)
        {
            return NativeMethods.PictureInPictureGetBrightness(m_pUnman, toSave);
        }

        public override void setBrightness(uint brightness)
        {
            NativeMethods.PictureInPictureSetBrightness(m_pUnman, brightness);
        }

        public override void getBrightnessRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.PictureInPictureGetBrightnessRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getContrast(bool toSave)
        {
            return NativeMethods.PictureInPictureGetContrast(m_pUnman, toSave);
        }

        public override void setContrast(uint contrast)
        {
            NativeMethods.PictureInPictureSetContrast(m_pUnman, contrast);
        }

        public override void getContrastRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.PictureInPictureGetContrastRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getGamma(bool toSave)
        {
            return NativeMethods.PictureInPictureGetGamma(m_pUnman, toSave);
        }

        public override void setGamma(uint gamma)
        {
            NativeMethods.PictureInPictureSetGamma(m_pUnman, gamma);
        }

        public override void getGammaRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.PictureInPictureGetGammaRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getGammaCorrection(bool toSave)
        {
            return NativeMethods.PictureInPictureGetGammaCorrection(m_pUnman, toSave);
        }

        /// <summary>
        /// The value goes to the gamma-correction setting, which is separate from setGamma's,
        /// despite this parameter's name.
        /// </summary>
        public override void setGammaCorrection(uint gamma)
        {
            NativeMethods.PictureInPictureSetGammaCorrection(m_pUnman, gamma);
        }

        public override void getGammaCorrectionRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.PictureInPictureGetGammaCorrectionRange(m_pUnman, pMin, pMax);
            }
        }

        /// <summary>
        /// Exchanges the main picture's and the inset's inputs.
        /// </summary>
        public override void swap()
        {
            NativeMethods.PictureInPictureSwap(m_pUnman);
        }

        public override String getSignalStatus()
        {
            BufferHandle status;
            // The native call fills the stack buffer status and returns the pointer
            // FromNativeWString turns into a managed string; the string must be built before this
            // method returns, since the buffer goes with the stack frame. At most
            // BufferHandle.Capacity, 2048 UTF-16 units, come back.
            return NativeMethods.FromNativeWString(NativeMethods.PictureInPictureGetSignalStatus(m_pUnman, &status));
        }

        public override bool getSettingsRange(int* minBrightness, int* maxBrightness, int* minContrast, int* maxContrast, int* minGamma, int* maxGamma,
            int* minBorderWidth, int* maxBorderWidth, int* minHorizontalSize, int* maxHorizontalSize, int* minHorizontalPosition, int* maxHorizontalPosition,
            int* minVerticalPosition, int* maxVerticalPosition)
        {
            // The pointers are passed straight to the SDK without pinning, so each must address a
            // stack local or memory already fixed by the caller, and all fourteen must be
            // writable. They come in min/max pairs: brightness, contrast, gamma, border width,
            // horizontal size, horizontal position, vertical position; gamma correction has no
            // pair here and is read with getGammaCorrectionRange. The bool is the native result.
            return NativeMethods.PictureInPictureGetSettingsRange(m_pUnman, minBrightness, maxBrightness, minContrast, maxContrast, minGamma, maxGamma,
                minBorderWidth, maxBorderWidth, minHorizontalSize, maxHorizontalSize, minHorizontalPosition, maxHorizontalPosition,
                minVerticalPosition, maxVerticalPosition);
        }

        public override bool getSettings(int* pictureInPicture, int* inputSignal, int* positionPreset, int* brightness, int* contrast,
            int* gamma, int* borderWidth, int* horizontalSize, int* horizontalPosition, int* verticalPosition)
        {
            // Ten outputs, one per setting, in an order of their own that differs from
            // getSettingsRange: picture-in-picture, input signal and position preset come first.
            // Aspect ratio preset, border colour and gamma correction are not among them and need
            // their own getters. The same pointer rules as getSettingsRange hold.
            return NativeMethods.PictureInPictureGetSettings(m_pUnman, pictureInPicture, inputSignal, positionPreset, brightness, contrast,
                gamma, borderWidth, horizontalSize, horizontalPosition, verticalPosition);
        }
    }
}
