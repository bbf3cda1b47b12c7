using System.Windows.Forms;
 
namespace BarCode
{
    /// <summary>
    /// Defines the source constant alpha.
    /// </summary>
    public enum SourceConstantAlpha : byte
    {
        /// <summary>
        /// The source alpha consant of transparent.
        /// </summary>
        Transparent = 0x00,

        /// <summary>
        /// The source alpha consant of opaque.
        /// </summary>
        Opaque = 0xff,
    }

    /// <summary>
    /// Defines the alpha format.
    /// </summary>
    public enum AlphaFormat : byte
    {
        /// <summary>
        /// Set when the source bitmap carries per-pixel alpha. Win32 AlphaBlend then scales each
        /// pixel by SourceConstantAlpha as well, so Opaque (0xff) leaves only the per-pixel alpha
        /// in effect.
        /// </summary>
        AC_SRC_ALPHA = 0x01,
    }

    /// <summary>
    /// Defines the blend operation.
    /// </summary>
    public enum BlendOperation : byte
    {
        /// <summary>
        /// Specifies that the source bitmap should be merged with the destination bitmap. Note,
        /// this is the only BlendOp currently supported.
        /// </summary>
        AC_SRC_OVER = 0x00,
    }

    /// <summary>
    /// Defines the blend flags.
    /// </summary>
    public enum BlendFlags : byte
    {
        /// <summary>
        /// Zero.
        /// </summary>
        Zero = 0x00,
    }
}
