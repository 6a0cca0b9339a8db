/*
 * Sorts WinForms ListView rows by one column and gives typed access to the localized UI strings in
 * the assembly's "iTube.MyResource" resources. ListViewItemComparer keeps a column, a sort order
 * and a comparison mode, and Compare reads all three on every call. Typically it is assigned to a
 * ListView's sorter, and a column click sets Column, which flips the order when the same column is
 * chosen again. MyResource loads its ResourceManager once and then answers each string property by
 * key lookup in the current Culture.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace iTube
{
    /// <summary>
    /// Compares two ListViewItem objects by the text of one subitem, parsed according to the mode
    /// chosen for that column.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Selects how subitem text is compared: ordinal-free string comparison, integer
        /// difference, or parsed date order.
        /// </summary>
        public enum ComparerMode
        {
            String,
            Integer,
            DateTime
        }
        /// <summary>
        /// Index into SubItems, where 0 is the item's own text, so every compared item needs at
        /// least Column + 1 subitems.
        /// </summary>
        private int _column;

        public int Column
        {
            get { return _column; }
            // Setting the current column again flips the order, for example column 2 ascending set
            // to 2 becomes descending. A different column keeps the existing order. None stays
            // None either way.
            set { if (_column == value) if (_order == SortOrder.Ascending) _order = SortOrder.Descending; else if (_order == SortOrder.Descending) _order = SortOrder.Ascending; _column = value; }
        }

        private SortOrder _order;

        public SortOrder Order
        {
            get { return _order; }
            set { _order = value; }
        }

        private ComparerMode _mode;

        public ComparerMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// Optional modes by column index; when shorter than the column index or null, Compare
        /// falls back to Mode.
        /// </summary>
        private ComparerMode[] _columnModes;

        public ComparerMode[] ColumnModes
        {
            set { _columnModes = value; }
        }

        /// <summary>
        /// Creates the comparer from the column to sort, the initial order and the default mode.
        /// </summary>
        public ListViewItemComparer(int col, SortOrder ord, ComparerMode cmod)
        {
            _column = col;
            _order = ord;
            _mode = cmod;
        }

        /// <summary>
        /// Defaults to the first column, ascending, compared as strings.
        /// </summary>
        public ListViewItemComparer()
        {
            _column = 0;
            _order = SortOrder.Ascending;
            _mode = ComparerMode.String;
        }

        /// <summary>
        /// Returns a negative, zero or positive value as IComparer requires. Both arguments must be
        /// ListViewItem or the casts throw.
        /// </summary>
        public int Compare(object x, object y)
        {
            int compareResult = 0;
            var lviX = (ListViewItem)x;
            var lviY = (ListViewItem)y;

            // If we are using individual Comparer Modes, retreive the correct one.
            ComparerMode mode = _mode;
            // A mode from ColumnModes takes precedence over Mode only when an entry exists for the
            // current column, for example length 3 covers columns 0 to 2.
            if ((_columnModes != null))
            {
                if (_columnModes.Length > _column)
                {
                    mode = _columnModes[_column];
                }
            }

            switch (mode)
            {
                case ComparerMode.String:
                    // string.Compare uses the current culture, so letter case and accents order
                    // according to the thread's culture settings.
                    compareResult = string.Compare(lviX.SubItems[_column].Text, lviY.SubItems[_column].Text);
                    break;
                case ComparerMode.Integer:
                    // Both texts must parse as Int32 or int.Parse throws. "10" against "3" gives
                    // 7, so the first item sorts after the second.
                    compareResult = int.Parse(lviX.SubItems[_column].Text) - int.Parse(lviY.SubItems[_column].Text);
                    break;
                case ComparerMode.DateTime:
                    // Dates are parsed with the current culture, so text written in another
                    // culture's format may parse differently or throw.
                    compareResult = DateTime.Compare(DateTime.Parse(lviX.SubItems[_column].Text), DateTime.Parse(lviY.SubItems[_column].Text));
                    break;
            }

            // Reverse if necessary
            if ((_order == SortOrder.Descending))
            {
                // Negating the result reverses the sequence, so the same 7 becomes -7 and "10"
                // sorts before "3".
                compareResult = -compareResult;
            }
            else if ((_order == SortOrder.None))
            {
                // With SortOrder.None every pair counts as equal, so the sort applies no ordering
                // of its own.
                compareResult = 0;
            }
            return compareResult;
        }
    }

    /// <summary>
    /// Summary description for MyResource.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class MyResource
    {
        /// <summary>
        /// Created on first access of ResourceManager and reused for all later lookups.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Null until set; a null culture makes ResourceManager use the thread's current UI
        /// culture.
        /// </summary>
        private static CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MyResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource name, "iTube.MyResource", or
                    // lookups fail to find the resource set.
                    var temp = new ResourceManager("iTube.MyResource", typeof(MyResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                // Shared by every string property below, so setting it changes the language of all
                // later lookups.
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ButtonGo
        {
            get
            {
                // Each property looks up its own key with the shared culture. GetString returns
                // null when the key is absent from every fallback culture.
                return ResourceManager.GetString("ButtonGo", resourceCulture);
            }
        }

        internal static string Converting
        {
            get
            {
                return ResourceManager.GetString("Converting", resourceCulture);
            }
        }

        internal static string Done
        {
            get
            {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }

        internal static string Downloaded
        {
            get
            {
                return ResourceManager.GetString("Downloaded", resourceCulture);
            }
        }

        internal static string Downloading
        {
            get
            {
                return ResourceManager.GetString("Downloading", resourceCulture);
            }
        }

        internal static string ErrorConverting
        {
            get
            {
                return ResourceManager.GetString("ErrorConverting", resourceCulture);
            }
        }

        internal static string ErrorFailedToDownload
        {
            get
            {
                return ResourceManager.GetString("ErrorFailedToDownload", resourceCulture);
            }
        }

        internal static string ErrorImporting
        {
            get
            {
                return ResourceManager.GetString("ErrorImporting", resourceCulture);
            }
        }

        internal static string ErrorImportingAndroid
        {
            get
            {
                return ResourceManager.GetString("ErrorImportingAndroid", resourceCulture);
            }
        }

        internal static string ErrorImportingPsp
        {
            get
            {
                return ResourceManager.GetString("ErrorImportingPsp", resourceCulture);
            }
        }

        internal static string ErrorImportingWm
        {
            get
            {
                return ResourceManager.GetString("ErrorImportingWm", resourceCulture);
            }
        }

        internal static string ErrorInvalidUrl
        {
            get
            {
                return ResourceManager.GetString("ErrorInvalidUrl", resourceCulture);
            }
        }

        internal static string ErrorNotExistsDrive
        {
            get
            {
                return ResourceManager.GetString("ErrorNotExistsDrive", resourceCulture);
            }
        }

        internal static string FormTitle
        {
            get
            {
                return ResourceManager.GetString("FormTitle", resourceCulture);
            }
        }

        internal static string GettingLink
        {
            get
            {
                return ResourceManager.GetString("GettingLink", resourceCulture);
            }
        }

        internal static string Importing
        {
            get
            {
                return ResourceManager.GetString("Importing", resourceCulture);
            }
        }

        internal static string ImportingAndroid
        {
            get
            {
                return ResourceManager.GetString("ImportingAndroid", resourceCulture);
            }
        }

        internal static string ImportingPsp
        {
            get
            {
                return ResourceManager.GetString("ImportingPsp", resourceCulture);
            }
        }

        internal static string ImportingWm
        {
            get
            {
                return ResourceManager.GetString("ImportingWm", resourceCulture);
            }
        }

        internal static string LabelUrl
        {
            get
            {
                return ResourceManager.GetString("LabelUrl", resourceCulture);
            }
        }

        internal static string LabelUrlInput
        {
            get
            {
                return ResourceManager.GetString("LabelUrlInput", resourceCulture);
            }
        }

        internal static string MatureContent
        {
            get
            {
                return ResourceManager.GetString("MatureContent", resourceCulture);
            }
        }

        internal static string MatureContentConfirming
        {
            get
            {
                return ResourceManager.GetString("MatureContentConfirming", resourceCulture);
            }
        }

        internal static string StartingConversion
        {
            get
            {
                // Like every other property here, the value is fetched on each access rather than
                // cached, so a change to Culture applies immediately.
                return ResourceManager.GetString("StartingConversion", resourceCulture);
            }
        }
    }
}
