/*
 * Describes catalog entities for display. A desc lists an entity's fields with their captions, a
 * layout maps each field name to a grid cell, and a data panel draws the two together, with
 * ReadyOnly switching the drawn editors between editable and locked.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Mam.EntityTransfer
{
    public class EntityField
    {
        public EntityField(string name, string caption)
        {
            Name = name;
            Caption = caption;
        }

        public string Name { get; private set; }

        public string Caption { get; private set; }
    }

    /// <summary>What a catalog entity holds: its fields with their captions.</summary>
    public interface IEntityDesc
    {
        IList<EntityField> Fields { get; }
    }

    public class EntityDesc : IEntityDesc
    {
        public EntityDesc()
        {
            Fields = new List<EntityField>();
        }

        public IList<EntityField> Fields { get; private set; }
    }

    /// <summary>Where each field of an entity sits: its column (X) and row (Y).</summary>
    public interface IEntityLayout
    {
        Point GetPlace(string fieldName);
    }

    public class EntityLayout : IEntityLayout
    {
        private readonly Dictionary<string, Point> _places = new Dictionary<string, Point>();

        public void SetPlace(string fieldName, Point place)
        {
            // The indexer assignment replaces an earlier place for the same field, so it never
            // throws on duplicates.
            _places[fieldName] = place;
        }

        public Point GetPlace(string fieldName)
        {
            // An unknown field name throws KeyNotFoundException, so every field in a desc needs a
            // place before it is drawn with this layout.
            return _places[fieldName];
        }
    }

    public interface IEntityDataPanel
    {
        void Draw(IEntityDesc desc, IEntityLayout layout);

        bool ReadyOnly { set; }
    }
}
