/*
 * Puts a ThemedProgressBar onto a ToolStrip by hosting it in a ToolStripControlHost and exposing
 * its main settings as properties of the tool strip item. The wrapper stores no state of its own.
 * Each getter and setter casts the hosted Control back to ThemedProgressBar and reads or writes
 * the matching member. As a result, any range checking or repainting on a change happens in
 * ThemedProgressBar. IThemed is listed as implemented, and the IsRendered property is the member
 * that carries the themed-drawing flag through.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing;

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// ToolStripItemDesignerAvailability.All lets the designer offer this item on every kind of
    /// ToolStrip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All), ToolboxBitmap(typeof(ToolStripEnhancedProgressBar), "")]
    public class ToolStripEnhancedProgressBar : ToolStripControlHost, IThemed
    {
        /// <summary>
        /// The hosted control is created here and handed to the base class, which is what makes
        /// each later cast of Control to ThemedProgressBar succeed.
        /// </summary>
        public ToolStripEnhancedProgressBar()
            : base(new ThemedProgressBar())
        {
        }

        /// <summary>
        /// Forwards the hosted bar's IsRendered flag, so toggling it on the item changes the same
        /// flag the bar itself reads.
        /// </summary>
        public Boolean IsRendered
        {
            get
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                return bar.IsRendered;
            }
            set
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                bar.IsRendered = value;
            }
        }

        public Orientation Orientation
        {
            get
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                return bar.Orientation;
            }
            set
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                bar.Orientation = value;
            }
        }

        /// <summary>
        /// Value is written straight to the hosted bar, so whether a value outside Minimum..Maximum
        /// is accepted is up to ThemedProgressBar.
        /// </summary>
        public int Value
        {
            get
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                return bar.Value;
            }
            set
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                bar.Value = value;
            }
        }

        public ProgressBarStyle Style
        {
            get
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                return bar.Style;
            }
            set
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                bar.Style = value;
            }
        }

        public int Step
        {
            get
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                return bar.Step;
            }
            set
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                bar.Step = value;
            }
        }

        /// <summary>
        /// Minimum and Maximum are set one at a time on the hosted bar, so any check between them
        /// runs against the bound that is already in place.
        /// </summary>
        public int Minimum
        {
            get
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                return bar.Minimum;
            }
            set
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                bar.Minimum = value;
            }
        }

        public int Maximum
        {
            get
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                return bar.Maximum;
            }
            set
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                bar.Maximum = value;
            }
        }

        public int MarqueeAnimationSpeed
        {
            get
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                return bar.MarqueeAnimationSpeed;
            }
            set
            {
                ThemedProgressBar bar = (ThemedProgressBar)Control;
                bar.MarqueeAnimationSpeed = value;
            }
        }
        
        /// <summary>
        /// Gives callers direct access to the hosted bar for members this wrapper does not forward.
        /// </summary>
        public ThemedProgressBar ProgressBar
        {
            get
            {
                return (ThemedProgressBar)Control;
            }
        }
    }
}
