// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>A field of an <see cref="UltraDataBand"/>: a key, a value type and a default value.</summary>
    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
        }

        public string Key { get; }

        /// <summary>The type of the field's values (string unless set).</summary>
        public Type DataType { get; set; } = typeof(string);

        /// <summary>The value a new row gets for this field.</summary>
        public object DefaultValue { get; set; }
    }

    /// <summary>The fields of a band.</summary>
    public class UltraDataColumnsCollection : KeyedCollection<string, UltraDataColumn>
    {
        public UltraDataColumnsCollection()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        /// <summary>Adds the given <see cref="UltraDataColumn"/>s (as the designer writes them).</summary>
        public void AddRange(object[] columns)
        {
            foreach (object column in columns)
                Add((UltraDataColumn)column);
        }

        protected override string GetKeyForItem(UltraDataColumn item)
        {
            return item.Key;
        }
    }

    /// <summary>The layout of the data: its fields.</summary>
    public class UltraDataBand
    {
        public UltraDataColumnsCollection Columns { get; } = new UltraDataColumnsCollection();
    }

    /// <summary>A designer-made description of in-memory data; the callers only lay out its band.</summary>
    public class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public UltraDataBand Band { get; } = new UltraDataBand();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
