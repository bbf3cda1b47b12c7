/*
 * Paints a rectangle with a two-colour gradient by passing two corner vertices and one
 * rectangle-mesh entry to Win32Helper.GradientFill on the device context of the given Graphics.
 * The colour runs from startColor at the rectangle's top-left corner to endColor at its
 * bottom-right corner, and the FillDirection value, cast to uint, is passed through unchanged as
 * the fill mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using Microsoft.Win32;


namespace BarCode
{
    public sealed class GradientFill
    {
        #region Supporting Types

        public enum FillDirection
        {
            LeftToRight = 0x00000000,
            TopToBottom = 0x00000001,
        }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Fills a rectangular area using a gradient defined by the start and
        /// end color.
        /// </summary>
        public static bool Fill(Graphics gr, Rectangle rc,
           Color startColor, Color endColor, FillDirection fillDir)
        {
            // Set up two vertex objects
            Win32Helper.TRIVERTEX[] vert = new Win32Helper.TRIVERTEX[2];
            vert[0] = new Win32Helper.TRIVERTEX(rc.X, rc.Y, startColor);
            vert[1] = new Win32Helper.TRIVERTEX(rc.Right, rc.Bottom, endColor);

            Win32Helper.GRADIENT_RECT[] grc = new Win32Helper.GRADIENT_RECT[] { 
                new Win32Helper.GRADIENT_RECT(0,1)
            };

            IntPtr hdc = gr.GetHdc();

            bool b = Win32Helper.GradientFill(hdc, vert, (uint)vert.Length, 
                grc, (uint)grc.Length, (uint)fillDir);

            // The HDC is released before returning so the Graphics object can be drawn on again.
            gr.ReleaseHdc(hdc);

            return b;
        }

        #endregion
    }
}
