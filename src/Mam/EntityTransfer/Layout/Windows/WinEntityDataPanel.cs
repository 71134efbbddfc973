/*
 * Turns an entity's fields into WinForms label and text box pairs on a grid of 300 by 28 pixel
 * cells inside a given container. It keeps every text box it creates so that ReadyOnly can lock or
 * unlock them all at once.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Mam.EntityTransfer.Layout.Windows
{
    /// <summary>Draws an entity's fields into a WinForms control: a caption and an editor per field, at its place.</summary>
    public class WinEntityDataPanel : IEntityDataPanel
    {
        private const int ColumnWidth = 300;
        private const int RowHeight = 28;
        private const int CaptionWidth = 90;

        private readonly Control _container;
        /// <summary>
        /// Draw appends to this list and removes nothing from the container, so a second Draw adds
        /// another set of controls and ReadyOnly then acts on both sets.
        /// </summary>
        private readonly List<TextBox> _editors = new List<TextBox>();

        public WinEntityDataPanel(Control container)
        {
            _container = container;
        }

        public void Draw(IEntityDesc desc, IEntityLayout layout)
        {
            foreach (EntityField field in desc.Fields)
            {
                Point place = layout.GetPlace(field.Name);
                // For example, place (1, 2) gives x = 308 and y = 64: the caption sits at (308,
                // 67) and is 90 wide, the editor at (398, 64) and is 194 wide.
                int x = 8 + place.X * ColumnWidth;
                int y = 8 + place.Y * RowHeight;
                _container.Controls.Add(new Label { Text = field.Caption, Location = new Point(x, y + 3), Width = CaptionWidth });
                TextBox editor = new TextBox { Name = field.Name, Location = new Point(x + CaptionWidth, y), Width = ColumnWidth - CaptionWidth - 16 };
                _container.Controls.Add(editor);
                _editors.Add(editor);
            }
        }

        /// <summary>
        /// The property only has a setter, and it affects only the editors drawn so far; later Draw
        /// calls create editable boxes.
        /// </summary>
        public bool ReadyOnly
        {
            set
            {
                foreach (TextBox editor in _editors)
                {
                    editor.ReadOnly = value;
                }
            }
        }
    }
}
