/*
 * The colour interface of a projector over the SDK's native ColorInterface: each member calls the
 * SDK function of the same name, and each parameterless getter reads the live value (toSave false).
 * Gamuts cross as GamutWrapImpl, which holds its own native Gamut.
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    /// <summary>
    /// Holds a single native ColorInterface pointer and passes it to NativeMethods in every member.
    /// The wrapper itself keeps no values, so each getter call is a fresh native call;
    /// Color.SaturationAndXY keeps its own copies of ranges and values.
    /// </summary>
    public unsafe class ColorInterfaceWrapImpl : ColorInterfaceWrap
    {
        /// <summary>
        /// Set once by the constructor and passed as the first argument of every native call.
        /// Nothing in this class checks it for null or releases it.
        /// </summary>
        private ColorInterface* m_pUnman;

        /// <summary>
        /// Internal, so only code inside this assembly that already holds the native interface
        /// pointer can create an instance.
        /// </summary>
        internal ColorInterfaceWrapImpl(ColorInterface* colorInterface)
        {
            m_pUnman = colorInterface;
        }

        /// <summary>
        /// Color.SaturationAndXY reads XY set index = selected adjustment - 4. So a value of 5
        /// returned here makes set 1 the only set it reads.
        /// </summary>
        public override int getSelectedColorAdjustment()
        {
            return getSelectedColorAdjustment(false);
        }

        public override int getSelectedColorAdjustment(bool toSave)
        {
            // true asks for the value in the saved file system, false for the active projector's
            // value. Every two-overload getter below passes the flag through the same way.
            return NativeMethods.ColorGetSelectedColorAdjustment(m_pUnman, toSave);
        }

        public override void setSelectedColorAdjustment(int selectedColorAdjustment)
        {
            // The XY getters and setColorXY act on the selected adjustment, so changing it sends
            // later XY reads and writes to another set.
            NativeMethods.ColorSetSelectedColorAdjustment(m_pUnman, selectedColorAdjustment);
        }

        public override int getRedOfRed()
        {
            return getRedOfRed(false);
        }

        public override int getRedOfRed(bool toSave)
        {
            return NativeMethods.ColorGetRedOfRed(m_pUnman, toSave);
        }

        /// <summary>
        /// None of the range getters takes a toSave flag. Color.SaturationAndXY calls them once and
        /// copies the diagonal limits into its white row.
        /// </summary>
        public override int getRedOfRedMin()
        {
            return NativeMethods.ColorGetRedOfRedMin(m_pUnman);
        }

        public override int getRedOfRedMax()
        {
            return NativeMethods.ColorGetRedOfRedMax(m_pUnman);
        }

        public override void setRedOfRed(int redOfRed)
        {
            // Color's White.Red cell writes through this setter too, and it copies that cell from
            // red of red on each read. The two always show the same device value.
            NativeMethods.ColorSetRedOfRed(m_pUnman, redOfRed);
        }

        public override int getGreenOfRed()
        {
            return getGreenOfRed(false);
        }

        public override int getGreenOfRed(bool toSave)
        {
            return NativeMethods.ColorGetGreenOfRed(m_pUnman, toSave);
        }

        public override int getGreenOfRedMin()
        {
            return NativeMethods.ColorGetGreenOfRedMin(m_pUnman);
        }

        public override int getGreenOfRedMax()
        {
            return NativeMethods.ColorGetGreenOfRedMax(m_pUnman);
        }

        public override void setGreenOfRed(int greenOfRed)
        {
            NativeMethods.ColorSetGreenOfRed(m_pUnman, greenOfRed);
        }

        public override int getBlueOfRed()
        {
            return getBlueOfRed(false);
        }

        public override int getBlueOfRed(bool toSave)
        {
            return NativeMethods.ColorGetBlueOfRed(m_pUnman, toSave);
        }

        public override int getBlueOfRedMin()
        {
            return NativeMethods.ColorGetBlueOfRedMin(m_pUnman);
        }

        public override int getBlueOfRedMax()
        {
            return NativeMethods.ColorGetBlueOfRedMax(m_pUnman);
        }

        public override void setBlueOfRed(int blueOfRed)
        {
            NativeMethods.ColorSetBlueOfRed(m_pUnman, blueOfRed);
        }

        public override int getRedOfGreen()
        {
            return getRedOfGreen(false);
        }

        public override int getRedOfGreen(bool toSave)
        {
            return NativeMethods.ColorGetRedOfGreen(m_pUnman, toSave);
        }

        public override int getRedOfGreenMin()
        {
            return NativeMethods.ColorGetRedOfGreenMin(m_pUnman);
        }

        public override int getRedOfGreenMax()
        {
            return NativeMethods.ColorGetRedOfGreenMax(m_pUnman);
        }

        public override void setRedOfGreen(int redOfGreen)
        {
            NativeMethods.ColorSetRedOfGreen(m_pUnman, redOfGreen);
        }

        public override int getGreenOfGreen()
        {
            return getGreenOfGreen(false);
        }

        public override int getGreenOfGreen(bool toSave)
        {
            return NativeMethods.ColorGetGreenOfGreen(m_pUnman, toSave);
        }

        public override int getGreenOfGreenMin()
        {
            return NativeMethods.ColorGetGreenOfGreenMin(m_pUnman);
        }

        public override int getGreenOfGreenMax()
        {
            return NativeMethods.ColorGetGreenOfGreenMax(m_pUnman);
        }

        public override void setGreenOfGreen(int greenOfGreen)
        {
            // Shared with Color's White.Green cell in the same way as red of red with White.Red.
            NativeMethods.ColorSetGreenOfGreen(m_pUnman, greenOfGreen);
        }

        public override int getBlueOfGreen()
        {
            return getBlueOfGreen(false);
        }

        public override int getBlueOfGreen(bool toSave)
        {
            return NativeMethods.ColorGetBlueOfGreen(m_pUnman, toSave);
        }

        public override int getBlueOfGreenMin()
        {
            return NativeMethods.ColorGetBlueOfGreenMin(m_pUnman);
        }

        public override int getBlueOfGreenMax()
        {
            return NativeMethods.ColorGetBlueOfGreenMax(m_pUnman);
        }

        public override void setBlueOfGreen(int blueOfGreen)
        {
            NativeMethods.ColorSetBlueOfGreen(m_pUnman, blueOfGreen);
        }

        public override int getRedOfBlue()
        {
            return getRedOfBlue(false);
        }

        public override int getRedOfBlue(bool toSave)
        {
            return NativeMethods.ColorGetRedOfBlue(m_pUnman, toSave);
        }

        public override int getRedOfBlueMin()
        {
            return NativeMethods.ColorGetRedOfBlueMin(m_pUnman);
        }

        public override int getRedOfBlueMax()
        {
            return NativeMethods.ColorGetRedOfBlueMax(m_pUnman);
        }

        public override void setRedOfBlue(int redOfBlue)
        {
            NativeMethods.ColorSetRedOfBlue(m_pUnman, redOfBlue);
        }

        public override int getGreenOfBlue()
        {
            return getGreenOfBlue(false);
        }

        public override int getGreenOfBlue(bool toSave)
        {
            return NativeMethods.ColorGetGreenOfBlue(m_pUnman, toSave);
        }

        public override int getGreenOfBlueMin()
        {
            return NativeMethods.ColorGetGreenOfBlueMin(m_pUnman);
        }

        public override int getGreenOfBlueMax()
        {
            return NativeMethods.ColorGetGreenOfBlueMax(m_pUnman);
        }

        public override void setGreenOfBlue(int greenOfBlue)
        {
            NativeMethods.ColorSetGreenOfBlue(m_pUnman, greenOfBlue);
        }

        public override int getBlueOfBlue()
        {
            return getBlueOfBlue(false);
        }

        public override int getBlueOfBlue(bool toSave)
        {
            return NativeMethods.ColorGetBlueOfBlue(m_pUnman, toSave);
        }

        public override int getBlueOfBlueMin()
        {
            return NativeMethods.ColorGetBlueOfBlueMin(m_pUnman);
        }

        public override int getBlueOfBlueMax()
        {
            return NativeMethods.ColorGetBlueOfBlueMax(m_pUnman);
        }

        public override void setBlueOfBlue(int blueOfBlue)
        {
            // Shared with Color's White.Blue cell in the same way as red of red with White.Red.
            NativeMethods.ColorSetBlueOfBlue(m_pUnman, blueOfBlue);
        }

        public override void setColorXY(List<int> colorParam, int colorSetting)
        {
            // ToArray copies the flags into one contiguous int array for the native call. A null
            // list throws here, before anything reaches the device.
            int[] selected = colorParam.ToArray();
            // Pins the array so the garbage collector cannot move it while native code reads
            // through first. An empty list gives a null pointer with a length of 0.
            fixed (int* first = selected)
            {
                // The length tells the native side how many flags it receives. For example, flags
                // {0,0,1,0,0,0,0,0} with colorSetting 300 set green X to 300. Two 1s would set
                // both flagged values to the same 300.
                NativeMethods.ColorSetColorXY(m_pUnman, first, selected.Length, colorSetting);
            }
        }

        public override uint getRedX()
        {
            return getRedX(false);
        }

        public override uint getRedX(bool toSave)
        {
            // The XY getters return uint, and Color.SaturationAndXY casts each one to int when it
            // stores it.
            return NativeMethods.ColorGetRedX(m_pUnman, toSave);
        }

        public override uint getRedY()
        {
            return getRedY(false);
        }

        public override uint getRedY(bool toSave)
        {
            return NativeMethods.ColorGetRedY(m_pUnman, toSave);
        }

        public override uint getGreenX()
        {
            return getGreenX(false);
        }

        public override uint getGreenX(bool toSave)
        {
            return NativeMethods.ColorGetGreenX(m_pUnman, toSave);
        }

        public override uint getGreenY()
        {
            return getGreenY(false);
        }

        public override uint getGreenY(bool toSave)
        {
            return NativeMethods.ColorGetGreenY(m_pUnman, toSave);
        }

        public override uint getBlueX()
        {
            return getBlueX(false);
        }

        public override uint getBlueX(bool toSave)
        {
            return NativeMethods.ColorGetBlueX(m_pUnman, toSave);
        }

        public override uint getBlueY()
        {
            return getBlueY(false);
        }

        public override uint getBlueY(bool toSave)
        {
            return NativeMethods.ColorGetBlueY(m_pUnman, toSave);
        }

        public override uint getWhiteX()
        {
            return getWhiteX(false);
        }

        public override uint getWhiteX(bool toSave)
        {
            return NativeMethods.ColorGetWhiteX(m_pUnman, toSave);
        }

        public override uint getWhiteY()
        {
            return getWhiteY(false);
        }

        public override uint getWhiteY(bool toSave)
        {
            return NativeMethods.ColorGetWhiteY(m_pUnman, toSave);
        }

        public override uint getColorXYMin()
        {
            // All eight XY values share this one range; no colour has limits of its own.
            return NativeMethods.ColorGetColorXYMin(m_pUnman);
        }

        public override uint getColorXYMax()
        {
            return NativeMethods.ColorGetColorXYMax(m_pUnman);
        }

        public override uint getColorTemperature()
        {
            return getColorTemperature(false);
        }

        public override uint getColorTemperature(bool toSave)
        {
            return NativeMethods.ColorGetColorTemperature(m_pUnman, toSave);
        }

        public override void setColorTemperature(uint colorTemperature)
        {
            NativeMethods.ColorSetColorTemperature(m_pUnman, colorTemperature);
        }

        /// <summary>
        /// Both arguments are ref, so the caller must initialize them before the call. They are
        /// filled in place and nothing is returned.
        /// </summary>
        public override void getColorTemperatureRange(ref uint min, ref uint max)
        {
            // A ref parameter may point into a movable managed object, so min and max are pinned
            // before their addresses go to native code. The native code then writes the range
            // straight into the caller's variables.
            fixed (uint* pMin = &min, pMax = &max)
            {
                NativeMethods.ColorGetColorTemperatureRange(m_pUnman, pMin, pMax);
            }
        }

        public override uint getColorEnable()
        {
            // The enable switch has no toSave overload, unlike the other getters here.
            return NativeMethods.ColorGetColorEnable(m_pUnman);
        }

        public override void setColorEnable(uint enableColor)
        {
            NativeMethods.ColorSetColorEnable(m_pUnman, enableColor);
        }

        public override bool recalcColorXY()
        {
            // Works out the XY values from the saturation values on the native side and returns
            // its success flag. Values Color already holds stay as they were until it reads again.
            return NativeMethods.ColorRecalcColorXY(m_pUnman);
        }

        public override bool recalcColorSat()
        {
            // The reverse direction of recalcColorXY: saturation values are worked out from the XY
            // values, with the same success flag.
            return NativeMethods.ColorRecalcColorSat(m_pUnman);
        }

        /// <summary>
        /// A copy of the gamut, or null when the projector has none of that name.
        /// </summary>
        public override GamutWrap getGamut(String userIndex)
        {
            // The index string is converted into a stack buffer handle, which is passed to the
            // native call by address.
            BufferHandle index;
            NativeMethods.ToNativeWString(userIndex, &index);
            // The wrapper is created first so that its native Gamut already exists as the
            // destination the native call fills in.
            GamutWrapImpl gamut = new GamutWrapImpl();
            // Only whether the returned pointer is null is checked. Its value is otherwise
            // ignored, and the wrapper that was filled is what the caller gets.
            return (NativeMethods.ColorGetGamut(m_pUnman, &index, gamut.Unman) != null) ? gamut : null;
        }

        public override void setGamut(String userIndex, GamutWrap newGamut)
        {
            BufferHandle index;
            NativeMethods.ToNativeWString(userIndex, &index);
            // A stack Gamut that lives only for this call. copy fills it from whichever GamutWrap
            // is passed, so the native side receives a plain struct.
            Gamut gamut;
            GamutWrapImpl.copy(newGamut, &gamut);
            // Nothing is returned, so a name the projector does not accept is not reported to the
            // caller.
            NativeMethods.ColorSetGamut(m_pUnman, &index, &gamut);
        }
    }
}
