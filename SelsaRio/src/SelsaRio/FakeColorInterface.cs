/*
 * Keeps every color setting in memory so the color controls can read and write values when no
 * device is attached. Each getter, including the overloads that take toSave, returns whatever its
 * setter last stored and ignores the flag. The Min and Max getters return fixed constants, and no
 * setter clamps to them. The eight chromaticity values share one list indexed RedX, RedY, GreenX,
 * GreenY, BlueX, BlueY, WhiteX, WhiteY, and they change only through the mask in setColorXY. User
 * gamuts are built with random jitter on first request, then cached per index until setGamut
 * replaces them, and both recalc methods report success without computing anything.
 */
using System;
using System.Collections.Generic;
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    /// <summary>
    /// This class is used when opening files without a device connected for the device
    /// </summary>
    class FakeColorInterface : ColorInterfaceWrap
    {
        /// <summary>
        /// Holds the selected color adjustment as last set; it starts at 0 and is returned
        /// unchecked, so a value outside the documented 0 to 2 range comes back as given.
        /// </summary>
        int m_selColAdj;
        /// <summary>
        /// Eight chromaticity slots that the getRedX through getWhiteY getters read by fixed
        /// position 0 to 7 and setColorXY writes by the same positions, so the list must keep
        /// exactly eight entries in that order.
        /// </summary>
        List<int> m_colorXY;
        /// <summary>
        /// Random source used only by getRandom to jitter gamuts as they are first built.
        /// </summary>
        System.Random m_random;
        /// <summary>
        /// One slot per user gamut index 0 to 7; null means nothing has been built or stored yet,
        /// and getGamut fills such a slot on demand.
        /// </summary>
        FakeGamutWrap[] m_userGamut;

        /// <summary>
        /// The nine cross-color values all start at 0 and hold any int their setter receives, with
        /// no check against the ranges the Min and Max getters report (0 to 2000 for the same-color
        /// terms, -1000 to 1000 for the others).
        /// </summary>
        int m_blueOfRed;
        int m_redOfRed;
        int m_greenOfRed;
        int m_redOfGreen;
        int m_greenOfGreen;
        int m_blueOfGreen;
        int m_redOfBlue;
        int m_greenOfBlue;
        int m_blueOfBlue;

        /// <summary>default constructor</summary>
        public FakeColorInterface()
            : base()
        {
            // Every slot starts at 1, the value getColorXYMin reports, so each XY getter returns
            // an in-range value before any setColorXY call.
            m_colorXY = new List<int>();
            m_colorXY.Add(1);
            m_colorXY.Add(1);
            m_colorXY.Add(1);
            m_colorXY.Add(1);
            m_colorXY.Add(1);
            m_colorXY.Add(1);
            m_colorXY.Add(1);
            m_colorXY.Add(1);
            // The parameterless Random is seeded from the system clock, so the gamut jitter
            // differs from run to run.
            m_random = new System.Random();
            // All eight entries start null; gamuts are created lazily in getGamut rather than
            // here.
            m_userGamut = new FakeGamutWrap[8];
        }

        /// <summary>Gets the selected color adjustment.</summary>
        /// <returns>ColorAdjustment attribute, ranging in 0-2.</returns>
        public override int getSelectedColorAdjustment() { return m_selColAdj; }

        /// <summary>Gets the selected color adjustment.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>ColorAdjustment attribute, ranging in 0-2.</returns>
        public override int getSelectedColorAdjustment(bool toSave) { return m_selColAdj; }

        /// <summary>Returns the Red of Red.</summary>
        /// <returns>Red of Red.</returns>
        public override int getRedOfRed() { return m_redOfRed; }

        /// <summary>Returns the Red of Red.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>Red of Red.</returns>
        public override int getRedOfRed(bool toSave) { return m_redOfRed; }

        /// <summary>Gets the min value of Red of Red ColorAdjustment(index 0).</summary>
        public override int getRedOfRedMin() { return 0; }

        /// <summary>Gets the max value of Red of Red ColorAdjustment(index 0).</summary>
        public override int getRedOfRedMax() { return 2000; }

        /// <summary>Gets the Green of Red.</summary>
        /// <returns>Green of Red.</returns>
        public override int getGreenOfRed() { return m_greenOfRed; }

        /// <summary>Gets the Green of Red.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>Green of Red.</returns>
        public override int getGreenOfRed(bool toSave) { return m_greenOfRed; }

        /// <summary>Gets the min value of Green of Red ColorAdjustment(index 0).</summary>
        public override int getGreenOfRedMin() { return -1000; }

        /// <summary>Gets the max value of Green of Red ColorAdjustment(index 0).</summary>
        public override int getGreenOfRedMax() { return 1000; }

        /// <summary>Gets the Blue of Red.</summary>
        /// <returns>Blue of Red.</returns>
        public override int getBlueOfRed() { return m_blueOfRed; }

        /// <summary>Gets the Blue of Red.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>Blue of Red.</returns>
        public override int getBlueOfRed(bool toSave) { return m_blueOfRed; }

        /// <summary>Gets the min value of Blue of Red ColorAdjustment(index 0).</summary>
        public override int getBlueOfRedMin() { return -1000; }

        /// <summary>Gets the max value of Blue of Red ColorAdjustment(index 0).</summary>
        public override int getBlueOfRedMax() { return 1000; }

        /// <summary>Gets the Red of Green.</summary>
        /// <returns>Red of Green.</returns>
        public override int getRedOfGreen() { return m_redOfGreen; }

        /// <summary>Gets the Red of Green.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>Red of Green.</returns>
        public override int getRedOfGreen(bool toSave) { return m_redOfGreen; }

        /// <summary>Gets the min value of Red of Green ColorAdjustment(index 1).</summary>
        public override int getRedOfGreenMin() { return -1000; }

        /// <summary>Gets the max value of Red of Green ColorAdjustment(index 1).</summary>
        public override int getRedOfGreenMax() { return 1000; }

        /// <summary>Gets the Green of Green.</summary>
        /// <returns>Green of Green.</returns>
        public override int getGreenOfGreen() { return m_greenOfGreen; }

        /// <summary>Gets the Green of Green.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>Green of Green.</returns>
        public override int getGreenOfGreen(bool toSave) { return m_greenOfGreen; }

        /// <summary>Gets the min value of Green of Green ColorAdjustment(index 1).</summary>
        public override int getGreenOfGreenMin() { return 0; }

        /// <summary>Gets the max value of Green of Green ColorAdjustment(index 1).</summary>
        public override int getGreenOfGreenMax() { return 2000; }

        /// <summary>Gets the Blue of Green.</summary>
        /// <returns>Blue of Green.</returns>
        public override int getBlueOfGreen() { return m_blueOfGreen; }

        /// <summary>Gets the Blue of Green.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>Blue of Green.</returns>
        public override int getBlueOfGreen(bool toSave) { return m_blueOfGreen; }

        /// <summary>Gets the min value of Blue of Green ColorAdjustment(index 1).</summary>
        public override int getBlueOfGreenMin() { return -1000; }

        /// <summary>Gets the max value of Blue of Green ColorAdjustment(index 1).</summary>
        public override int getBlueOfGreenMax() { return 1000; }

        /// <summary>Gets the Red of Blue.</summary>
        /// <returns>Red of Blue.</returns>
        public override int getRedOfBlue() { return m_redOfBlue; }

        /// <summary>Gets the Red of Blue.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>Red of Blue.</returns>
        public override int getRedOfBlue(bool toSave) { return m_redOfBlue; }

        /// <summary>Gets the min value of Red of Blue ColorAdjustment(index 2).</summary>
        public override int getRedOfBlueMin() { return -1000; }

        /// <summary>Gets the max value of Red of Blue ColorAdjustment(index 2).</summary>
        public override int getRedOfBlueMax() { return 1000; }

        /// <summary>Gets the Green of Blue.</summary>
        /// <returns>Green of Blue.</returns>
        public override int getGreenOfBlue() { return m_greenOfBlue; }

        /// <summary>Gets the Green of Blue.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>Green of Blue.</returns>
        public override int getGreenOfBlue(bool toSave) { return m_greenOfBlue; }

        /// <summary>Gets the min value of Green of Blue ColorAdjustment(index 2).</summary>
        public override int getGreenOfBlueMin() { return -1000; }

        /// <summary>Gets the max value of Green of Blue ColorAdjustment(index 2).</summary>
        public override int getGreenOfBlueMax() { return 1000; }

        /// <summary>Gets the Blue of Blue.</summary>
        /// <returns>Blue of Blue.</returns>
        public override int getBlueOfBlue() { return m_blueOfBlue; }

        /// <summary>Gets the Blue of Blue.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>Blue of Blue.</returns>
        public override int getBlueOfBlue(bool toSave) { return m_blueOfBlue; }

        /// <summary>Gets the min value of Blue of Blue ColorAdjustment(index 2).</summary>
        public override int getBlueOfBlueMin() { return 0; }

        /// <summary>Gets the max value of Blue of Blue ColorAdjustment(index 2).</summary>
        public override int getBlueOfBlueMax() { return 2000; }

        /// <summary>Sets the selected color adjustment.</summary>
        /// <param name="selectedColorAdjustment">value of color adjustment.</param>
        public override void setSelectedColorAdjustment(int selectedColorAdjustment)
        { m_selColAdj = selectedColorAdjustment; }

        /// <summary>Sets up the Red of Red.</summary>
        /// <param name="redOfRed">value of Red of Red.</param>
        public override void setRedOfRed(int redOfRed)
        { m_redOfRed = redOfRed; }

        /// <summary>Sets the Green of Red.</summary>
        /// <param name="greenOfRed">value of Green of Red.</param>
        public override void setGreenOfRed(int greenOfRed)
        { m_greenOfRed = greenOfRed; }

        /// <summary>Sets the Blue of Red.</summary>
        /// <param name="blueOfRed">value of Blue of Red.</param>
        public override void setBlueOfRed(int blueOfRed)
        { m_blueOfRed = blueOfRed; }

        /// <summary>Sets the Red of Green.</summary>
        /// <param name="redOfGreen">value of Red of Green.</param>
        public override void setRedOfGreen(int redOfGreen)
        { m_redOfGreen = redOfGreen; }

        /// <summary>Sets the Green of Green.</summary>
        /// <param name="greenOfGreen">value of Green of Green.</param>
        public override void setGreenOfGreen(int greenOfGreen)
        { m_greenOfGreen = greenOfGreen; }

        /// <summary>Sets the Blue of Green.</summary>
        /// <param name="blueOfGreen">value of Blue of Green.</param>
        public override void setBlueOfGreen(int blueOfGreen)
        { m_blueOfGreen = blueOfGreen; }

        /// <summary>Sets the Red of Blue.</summary>
        /// <param name="redOfBlue">value of Red of Blue.</param>
        public override void setRedOfBlue(int redOfBlue)
        { m_redOfBlue = redOfBlue; }

        /// <summary>Sets the Green of Blue.</summary>
        /// <param name="greenOfBlue">value of Green of Blue.</param>
        public override void setGreenOfBlue(int greenOfBlue)
        { m_greenOfBlue = greenOfBlue; }

        /// <summary>Sets the Blue of Blue.</summary>
        /// <param name="blueOfBlue">value of Blue of Blue.</param>
        public override void setBlueOfBlue(int blueOfBlue)
        { m_blueOfBlue = blueOfBlue; }

        /// <summary>Sets the ColorXY values.</summary>
        /// <param name="colorParam">List representing a bit-vector that tells which data members to
        ///                             modify.</param>
        /// <param name="colorSetting">New value for the setting at hand.</param>
        public override void setColorXY(List<int> colorParam, int colorSetting)
        {
            // colorParam works as a mask where position i selects slot i. For example, a mask of
            // {1,0,0,0,0,0,1,0} with setting 300 sets RedX and WhiteX to 300 and leaves the other
            // six alone. A shorter mask touches only its leading slots, while a 1 at position 8 or
            // beyond throws ArgumentOutOfRangeException because the list has eight entries.
            for (int i = 0; i < colorParam.Count; i++)
            {
                // Only an entry exactly equal to 1 selects its slot; 0 or any other value leaves
                // that slot unchanged.
                if (colorParam[i] == 1)
                {
                    // The setting is stored as given, with no clamp to the 1 to 999 range that
                    // getColorXYMin and getColorXYMax report.
                    m_colorXY[i] = colorSetting;
                }
            }
        }

        /// <summary>Gets the RedX.</summary>
        public override uint getRedX() { return (uint) m_colorXY[0]; }

        /// <summary>Gets the RedX.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        public override uint getRedX(bool toSave) { return (uint)m_colorXY[0]; }

        /// <summary>Gets the RedY.</summary>
        public override uint getRedY() { return (uint)m_colorXY[1]; }

        /// <summary>Gets the RedY.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        public override uint getRedY(bool toSave) { return (uint)m_colorXY[1]; }

        /// <summary>Gets the GreenX.</summary>
        public override uint getGreenX() { return (uint)m_colorXY[2]; }

        /// <summary>Gets the GreenX.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        public override uint getGreenX(bool toSave) { return (uint)m_colorXY[2]; }

        /// <summary>Gets the GreenY.</summary>
        public override uint getGreenY() { return (uint)m_colorXY[3]; }

        /// <summary>Gets the GreenY.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        public override uint getGreenY(bool toSave) { return (uint)m_colorXY[3]; }

        /// <summary>Gets the BlueX.</summary>
        public override uint getBlueX() { return (uint)m_colorXY[4]; }

        /// <summary>Gets the BlueX.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        public override uint getBlueX(bool toSave) { return (uint)m_colorXY[4]; }

        /// <summary>Gets the BlueY.</summary>
        public override uint getBlueY() { return (uint)m_colorXY[5]; }

        /// <summary>Gets the BlueY.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        public override uint getBlueY(bool toSave) { return (uint)m_colorXY[5]; }

        /// <summary>Gets the WhiteX.</summary>
        public override uint getWhiteX() { return (uint)m_colorXY[6]; }

        /// <summary>Gets the WhiteX.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        public override uint getWhiteX(bool toSave) { return (uint)m_colorXY[6]; }

        /// <summary>Gets the WhiteY.</summary>
        public override uint getWhiteY() { return (uint)m_colorXY[7]; }

        /// <summary>Gets the WhiteY.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        public override uint getWhiteY(bool toSave) { return (uint)m_colorXY[7]; }

        /// <summary>Gets the min value of ColorXY(All 8).</summary>
        public override uint getColorXYMin() { return 1; }

        /// <summary>Gets the max value of ColorXY(All 8).</summary>
        public override uint getColorXYMax() { return 999; }

        /// <summary>Gets the Color Temperature. Image boosters of type Mobius and Galilean only.</summary>
        /// <returns>An unsigned number representing the Color Temperature in Kelvin (i.e. 7300).</returns>
        public override uint getColorTemperature() { return m_colorTemperature; }

        /// <summary>Gets the Color Temperature. Image boosters of type Mobius and Galilean only.</summary>
        /// <param name="toSave">whether or not to save the value in database.</param>
        /// <returns>An unsigned number representing the Color Temperature in Kelvin (i.e. 7300).</returns>
        public override uint getColorTemperature(bool toSave) { return m_colorTemperature; }

        /// <summary>
        /// Starts at 0, which getColorTemperature returns until setColorTemperature runs, and
        /// setColorTemperature stores values without checking them against
        /// getColorTemperatureRange.
        /// </summary>
        uint m_colorTemperature;
        /// <summary>Sets the Color Temperature. Image boosters of type Mobius and Galilean only.</summary>
        /// <param name="colorTemperature">
        /// Color Temperature value in Kelvin (i.e 7300) ranging from the value given by
        /// getColorTemperatureRange().
        /// </param>
        public override void setColorTemperature(uint colorTemperature) { m_colorTemperature = colorTemperature; }

        /// <summary>
        /// Gets the min and max for the Color Temperature.
        /// </summary>
        /// <param name="min">Minimum value.</param>
        /// <param name="max">Maximum value.</param>
        public override void getColorTemperatureRange(ref uint min, ref uint max) { min = 0; max = 999; }

        /// <summary>Gets the Enable CMS Color.</summary>
        /// <returns>0 - Enable CMS Color. 1 - Disable CMS Color.</returns>
        public override uint getColorEnable() { return m_colorEnable; }

        /// <summary>
        /// Starts at 0, which by the documented coding means CMS color is enabled; setColorEnable
        /// stores any value unchecked.
        /// </summary>
        uint m_colorEnable;
        /// <summary>Sets the Enable CMS Color.</summary>
        /// <param name="enableColor">
        /// Enable CMS Color parameter: 0 - Enable CMS Color. 1 - Disable CMS Color.
        /// </param>
        public override void setColorEnable(uint enableColor) { m_colorEnable = enableColor; }

        /// <summary>Recalculate the ColorXY values.</summary>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public override bool recalcColorXY() { return true; }

        /// <summary>Recalculates the ColorSat values.</summary>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public override bool recalcColorSat() { return true; }

        /// <summary>Gets the specified user's color gamut for editing.</summary>
        /// <param name="userIndex">Either "user0","user1"..."user7"</param>
        /// <returns>A GamutWrap object.</returns>
        public override GamutWrap getGamut(string userIndex)
        {
            // Convert.ToInt32 parses the whole string as a decimal integer, so userIndex must be
            // digits such as "3". A non-numeric string throws FormatException, a number outside 0
            // to 7 throws IndexOutOfRangeException on the array access, and null converts to 0.
            int idx = Convert.ToInt32(userIndex);
            // The gamut is built only on the first request for an index, so later calls see the
            // same values rather than new random ones.
            if( m_userGamut[idx] == null  )
            {
                // Each of the four points gets a fixed base plus its own jitter in [0, 0.2) on x
                // and y, with z always 0. The eight getRandom calls run in argument order. For
                // example, if the first point draws 0.05 and 0.15, it becomes (0.55, 0.25, 0.0),
                // and the third point always stays within [0, 0.2) on both axes.
                m_userGamut[idx] = new FakeGamutWrap(new FakePoint3DWrap(0.5 + this.getRandom(), 0.1 + this.getRandom(), 0.0),
                                                new FakePoint3DWrap(0.2 + this.getRandom(), 0.5 + this.getRandom(), 0.0),
                                                new FakePoint3DWrap(0.0 + this.getRandom(), 0.0 + this.getRandom(), 0.0),
                                                new FakePoint3DWrap(0.1 + this.getRandom(), 0.1 + this.getRandom(), 0.0));
            }

            // Returns the cached object itself, so edits a caller makes through it persist for
            // later getGamut calls on the same index.
            return m_userGamut[idx];
        }

        /// <summary>Sets the specified user's new color gamut</summary>
        /// <param name="userIndex">Either "user0","user1"..."user7"</param>
        /// <param name="newGamut">GamutWrap object.</param>
        public override void setGamut(string userIndex, GamutWrap newGamut)
        {
            // Parses userIndex the same way getGamut does, so both methods address the same slot
            // for the same string.
            int idx = Convert.ToInt32(userIndex);
            // The as cast yields null when newGamut is null or not a FakeGamutWrap; that empties
            // the slot, so the next getGamut for this index builds a fresh random gamut.
            m_userGamut[idx] = newGamut as FakeGamutWrap;
        }

        /// <summary>Returns a random value from 0 to 0.2.</summary>
        /// <returns>A random value.</returns>
        private double getRandom()
        {
            // NextDouble returns a value in [0, 1), so scaling by 0.2 gives [0, 0.2) and 0.2
            // itself is never produced; for example, 0.75 becomes 0.15.
            return ((double)m_random.NextDouble() * 0.2);
        }
    }
}
