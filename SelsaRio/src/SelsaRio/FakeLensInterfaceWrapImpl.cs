/*
 * Holds focus, zoom and both lens offsets in memory, so each getter returns what its setter
 * stored, while ranges are fixed and each enabled check is derived from the stored value.
 */
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    class FakeLensInterfaceWrapImpl : LensInterfaceWrap
    {
        private int m_focus = 0;
        private int m_zoom = 0;
        private uint m_horOff = 0;
        private uint m_vertOff = 0;

        public override void setFocus(int focus) { m_focus = focus; }
        public override int getFocus() { return m_focus; }
        /// <summary>
        /// Focus and zoom report -1000 to 1000 whatever is stored, and setFocus does not clamp, so
        /// 5000 is kept and returned as is.
        /// </summary>
        public override void getFocusRange(ref int min, ref int max) { min = -1000; max = 1000; }
        /// <summary>
        /// Only a positive focus counts as enabled, so after setFocus(-200) or the initial 0 this
        /// returns false.
        /// </summary>
        public override bool isFocusEnabled() { return m_focus > 0; }

        public override void setZoom(int zoom) { m_zoom = zoom; }
        public override int getZoom() { return m_zoom; }
        public override void getZoomRange(ref int min, ref int max) { min = -1000; max = 1000; }
        public override bool isZoomEnabled() { return m_zoom > 0; }

        /// <summary>
        /// The offset is held as uint and cast back to int, so a value above int.MaxValue comes
        /// back negative in the default unchecked context.
        /// </summary>
        public override int getHorizontalOffset() { return (int)m_horOff; }
        public override void setHorizontalOffset(uint horizontalOffset) { m_horOff = horizontalOffset; }
        public override void getHorizontalOffsetRange(ref int min, ref int max) { min = 0; max = 1000; }
        public override bool isHorizontalOffsetEnabled() { return m_horOff != 0; }


        public override int getVerticalOffset() { return (int)m_vertOff; }
        public override void setVerticalOffset(uint verticalOffset) { m_vertOff = verticalOffset; }
        public override void getVerticalOffsetRange(ref int min, ref int max) { min = 0; max = 1000; }
        public override bool isVerticalOffsetEnabled() { return m_vertOff != 0; }
    }
}
