/*
 * Static helpers: typed Iff overloads that return one of two values based on a flag, and
 * conversions between Rectangle and RectangleF.
 */
#region Using Directives

using System;
using System.Drawing;

#endregion

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// A Misc Class for containing various useful functions for improving code legibility, and minimizing redundancy
    /// </summary>
    class Misc
    {
        /// <summary>
        /// The caller evaluates both value arguments before the call, unlike the ?: operator. An
        /// argument with side effects or a costly expression therefore always runs, whichever value
        /// is returned.
        /// </summary>
        public static Object Iff(bool expression, Object iftrue, Object iffalse)
        {
            if (expression)
                return iftrue;
            else
                return iffalse;
        }

        public static int Iff(bool expression, int iftrue, int iffalse)
        {
            if (expression)
                return iftrue;
            else
                return iffalse;
        }

        public static float Iff(bool expression, float iftrue, float iffalse)
        {
            if (expression)
                return iftrue;
            else
                return iffalse;
        }

        public static string Iff(bool expression, string iftrue, string iffalse)
        {
            if (expression)
                return iftrue;
            else
                return iffalse;
        }

        public static bool Iff(bool expression, bool iftrue, bool iffalse)
        {
            if (expression)
                return iftrue;
            else
                return iffalse;
        }

        /// <summary>
        /// The casts truncate toward zero: X 2.7 becomes 2, X -1.5 becomes -1 and Width 10.9
        /// becomes 10. The result can therefore be smaller than the source or shifted from it.
        /// </summary>
        public static Rectangle ConvRectangle(RectangleF rect)
        {
            return new Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
        }

        /// <summary>
        /// Widens each int to float, which is exact for magnitudes up to 16,777,216.
        /// </summary>
        public static RectangleF ConvRectangle(Rectangle rect)
        {
            return new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
        }
    }
}
