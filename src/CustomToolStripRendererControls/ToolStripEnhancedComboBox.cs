/*
 * ToolStrip item that hosts a ThemedComboBox so it can sit on tool strips and menus. It re-raises
 * three of the inner combo box's events and exposes its common properties. Each property casts the
 * hosted Control back to ThemedComboBox and reads or writes the same member there, so the item
 * keeps no state of its own.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// Lets the designer offer this item on every kind of tool strip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    [ToolboxBitmapAttribute(typeof(ToolStripEnhancedComboBox), "")]
    public class ToolStripEnhancedComboBox : System.Windows.Forms.ToolStripControlHost, IThemed
    {
        /// <summary>
        /// The combo box is created in the base-constructor call, so Control is already a
        /// ThemedComboBox when the handlers are hooked here.
        /// </summary>
        public ToolStripEnhancedComboBox()
            : base(new ThemedComboBox())
        {
            this.ComboBox.DropDown += new EventHandler(ComboBox_DropDown);
            this.ComboBox.DropDownClosed += new EventHandler(ComboBox_DropDownClosed);
            this.ComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Each forwarder passes the inner combo box as sender, not this item. With no subscribers
        /// it does nothing.
        /// </summary>
        void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EnhancedComboBox_SelectionIndexChanged != null)
            {
                EnhancedComboBox_SelectionIndexChanged(sender, e);
            }
        }

        void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            if (EnhancedComboBox_DropDownClosed != null)
            {
                EnhancedComboBox_DropDownClosed(sender, e);
            } 
        }

        void ComboBox_DropDown(object sender, EventArgs e)
        {
            if (EnhancedComboBox_DropDown != null)
            {
                EnhancedComboBox_DropDown(sender, e);
            }
        }

        /// <summary>
        /// Raised when the hosted list opens.
        /// </summary>
        public event EventHandler EnhancedComboBox_DropDown;

        public event EventHandler EnhancedComboBox_DropDownClosed;

        /// <summary>
        /// Also raised when SelectedIndex or SelectedItem is set from code, because the inner
        /// SelectedIndexChanged fires for those changes too.
        /// </summary>
        public event EventHandler EnhancedComboBox_SelectionIndexChanged;

        /// <summary>
        /// Forwards the IThemed flag to the hosted combo box.
        /// </summary>
        public bool IsRendered
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.IsRendered;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.IsRendered = value;
            }
        }

        /// <summary>
        /// Returns the combo box's live collection, so adding or removing through it changes the
        /// list directly; there is no setter.
        /// </summary>
        public ComboBox.ObjectCollection Items
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.Items;
            }
        }

        /// <summary>
        /// Typed access to the hosted control; the cast holds because the constructor passes a
        /// ThemedComboBox to the base.
        /// </summary>
        public ThemedComboBox ComboBox
        {
            get
            {
                return (ThemedComboBox)Control;
            }
        }

        /// <summary>
        /// The three auto-complete properties pass straight through to the combo box.
        /// </summary>
        public AutoCompleteSource AutoCompleteSource
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.AutoCompleteSource;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.AutoCompleteSource = value;
            }
        }

        public AutoCompleteMode AutoCompleteMode
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.AutoCompleteMode;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.AutoCompleteMode = value;
            }
        }

        public AutoCompleteStringCollection AutoCompleteCustomSource
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.AutoCompleteCustomSource;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.AutoCompleteCustomSource = value;
            }
        }

        /// <summary>
        /// Size and style properties below also pass straight through. Their values live on the
        /// combo box and take effect by its rules.
        /// </summary>
        public int DropDownHeight
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.DropDownHeight;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.DropDownHeight = value;
            }
        }

        public ComboBoxStyle DropDownStyle
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.DropDownStyle;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.DropDownStyle = value;
            }
        }

        public int DropDownWidth
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.DropDownWidth;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.DropDownWidth = value;
            }
        }

        public FlatStyle FlatStyle
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.FlatStyle;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.FlatStyle = value;
            }
        }

        public bool IntegralHeight
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.IntegralHeight;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.IntegralHeight = value;
            }
        }

        public int MaxDropDownItems
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.MaxDropDownItems;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.MaxDropDownItems = value;
            }
        }

        /// <summary>
        /// Setting this selects through the combo box and raises
        /// EnhancedComboBox_SelectionIndexChanged.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.SelectedIndex;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.SelectedIndex = value;
            }
        }

        public object SelectedItem
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.SelectedItem;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.SelectedItem = value;
            }
        }

        /// <summary>
        /// SelectedText, SelectionLength and SelectionStart refer to the text in the combo box's
        /// edit portion.
        /// </summary>
        public string SelectedText
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.SelectedText;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.SelectedText = value;
            }
        }

        public int SelectionLength
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.SelectionLength;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.SelectionLength = value;
            }
        }

        public int SelectionStart
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.SelectionStart;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.SelectionStart = value;
            }
        }

        /// <summary>
        /// Sorting is done by the combo box itself over its Items.
        /// </summary>
        public bool Sorted
        {
            get
            {
                var control = (ThemedComboBox)Control;
                return control.Sorted;
            }
            set
            {
                var control = (ThemedComboBox)Control;
                control.Sorted = value;
            }
        }
    }
}
