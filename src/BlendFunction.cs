using System;
using System.Windows.Forms;
  
namespace BarCode
{
    /// <summary>
    /// Contains information about the blend function.
    /// </summary>
    public struct BlendFunction
    {
        /// <summary>
        /// Field order and single-byte widths follow the Win32 BLENDFUNCTION layout. Reordering
        /// them breaks that match.
        /// </summary>
        public Byte BlendOp;
        public Byte BlendFlags;
        public Byte SourceConstantAlpha;
        public Byte AlphaFormat;
    }
}
