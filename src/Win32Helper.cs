using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BarCode
{
    /// <summary>
    /// Declarations of the Windows CE system calls in coredll.dll that the drawing code uses.
    /// </summary>
    public sealed class Win32Helper
    {
        /// <summary>
        /// A gradient vertex: its position and its colour. Field order and widths follow the
        /// Win32 TRIVERTEX layout, with 16 bits for each colour channel.
        /// </summary>
        public struct TRIVERTEX
        {
            public int x;
            public int y;
            public ushort Red;
            public ushort Green;
            public ushort Blue;
            public ushort Alpha;

            /// <summary>
            /// The 8-bit channels of the colour go into the high byte of each 16-bit channel.
            /// </summary>
            public TRIVERTEX(int x, int y, Color color)
            {
                this.x = x;
                this.y = y;
                this.Red = (ushort)(color.R << 8);
                this.Green = (ushort)(color.G << 8);
                this.Blue = (ushort)(color.B << 8);
                this.Alpha = (ushort)(color.A << 8);
            }
        }

        /// <summary>
        /// A rectangle between two vertices, given by their indexes in the vertex array.
        /// </summary>
        public struct GRADIENT_RECT
        {
            public uint UpperLeft;
            public uint LowerRight;

            public GRADIENT_RECT(uint ul, uint lr)
            {
                this.UpperLeft = ul;
                this.LowerRight = lr;
            }
        }

        private Win32Helper() { }

        [DllImport("coredll.dll", SetLastError = true, EntryPoint = "GradientFill")]
        public extern static bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
    }
}
