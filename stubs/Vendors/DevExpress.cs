// Stand-in for DevExpress WinForms (XtraEditors, XtraTab), which no registry serves: only the types and members
// that Pattern Station calls, each control handing its work on to the System.Windows.Forms control it derives from.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }

    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        // The combo's drop-down button is the ComboBox's own.
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }

        public override string ToString()
        {
            return Convert.ToString(Value);
        }
    }

    /// <summary>
    /// This class carries nothing in this stub, unlike DevExpress, whose item check arguments give
    /// the item's index and its new check state.
    /// </summary>
    public class ItemCheckEventArgs : EventArgs
    {
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        private readonly Action<bool> _applyReadOnly;
        private bool _readOnly;

        protected RepositoryItem(Action<bool> applyReadOnly)
        {
            _applyReadOnly = applyReadOnly;
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                _applyReadOnly(value);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit(TextBox owner) : base(readOnly => owner.ReadOnly = readOnly)
        {
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox _owner;

        // A read-only check box ignores the user's clicks; code still sets Checked.
        public RepositoryItemCheckEdit(CheckBox owner) : base(readOnly => owner.AutoCheck = !readOnly)
        {
            _owner = owner;
        }

        public string Caption
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox _owner;

        // A read-only combo takes no picks from the user; code still sets its selection.
        public RepositoryItemComboBox(ComboBox owner) : base(readOnly => owner.Enabled = !readOnly)
        {
            _owner = owner;
            Buttons = new List<EditorButton>();
        }

        public ComboBox.ObjectCollection Items
        {
            get { return _owner.Items; }
        }

        public List<EditorButton> Buttons { get; private set; }

        public TextEditStyles TextEditStyle
        {
            set { _owner.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }

    public class LabelControl : Label
    {
    }

    public class SimpleButton : Button
    {
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class AppearanceObject
    {
        private readonly Control _owner;
        private Color _backColor;

        public AppearanceObject(Control owner)
        {
            _owner = owner;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; private set; }

        public Color BackColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
                Apply();
            }
        }

        internal void Apply()
        {
            if (Options.UseBackColor)
            {
                _owner.BackColor = _backColor;
            }
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject _appearance;
        private bool _useBackColor;

        public AppearanceOptions(AppearanceObject appearance)
        {
            _appearance = appearance;
        }

        public bool UseBackColor
        {
            get { return _useBackColor; }
            set
            {
                _useBackColor = value;
                _appearance.Apply();
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }

        public new BorderStyles BorderStyle
        {
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; private set; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; private set; }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public new BorderStyles BorderStyle
        {
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private bool _settingState;

        public CheckedListBoxControl()
        {
            Items = new CheckedListBoxItemCollection(base.Items);
        }

        public new CheckedListBoxItemCollection Items { get; private set; }

        // Raised after the item's check state changed, so that CheckedItems holds the new state.
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            if (_settingState)
            {
                return;
            }

            _settingState = true;
            try
            {
                SetItemCheckState(e.Index, e.NewValue);
            }
            finally
            {
                _settingState = false;
            }

            if (ItemCheck != null)
            {
                ItemCheck(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs());
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CheckedListBoxItemCollection
    {
        private readonly CheckedListBox.ObjectCollection _items;

        public CheckedListBoxItemCollection(CheckedListBox.ObjectCollection items)
        {
            _items = items;
        }

        public void Add(object value, bool isChecked)
        {
            _items.Add(new CheckedListBoxItem(value), isChecked);
        }

        public void Clear()
        {
            _items.Clear();
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
