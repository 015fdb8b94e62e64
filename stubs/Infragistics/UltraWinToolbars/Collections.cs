// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// The tools of a manager (the root tools, one per key), of a toolbar or of a popup menu (the
    /// instances). Keys are compared without regard to case.
    /// </summary>
    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> _list = new List<ToolBase>();
        private readonly object _owner;

        internal ToolsCollection(object owner)
        {
            _owner = owner;
        }

        /// <summary>True for the manager's own collection, which holds the root tools.</summary>
        internal bool IsRootCollection
        {
            get { return _owner is UltraToolbarsManager; }
        }

        internal UltraToolbarsManager Manager
        {
            get
            {
                if (_owner is UltraToolbarsManager)
                    return (UltraToolbarsManager)_owner;
                if (_owner is UltraToolbar)
                    return ((UltraToolbar)_owner).Manager;
                if (_owner is ToolBase)
                    return ((ToolBase)_owner).Manager;
                return null;
            }
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public ToolBase this[int index]
        {
            get { return _list[index]; }
        }

        public ToolBase this[string key]
        {
            get
            {
                ToolBase tool = Find(key);
                if (tool == null)
                    throw new KeyNotFoundException("There is no tool with the key '" + key + "'.");
                return tool;
            }
        }

        public bool Exists(string key)
        {
            return Find(key) != null;
        }

        /// <summary>Adds a tool object as it is (a root tool to the manager's collection).</summary>
        public void Add(ToolBase tool)
        {
            Insert(_list.Count, tool);
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
                Add(tool);
        }

        /// <summary>Adds a new instance of the manager's tool with this key and returns it.</summary>
        public ToolBase AddTool(string key)
        {
            return InsertTool(_list.Count, key);
        }

        /// <summary>Inserts a new instance of the manager's tool with this key and returns it.</summary>
        public ToolBase InsertTool(int index, string key)
        {
            UltraToolbarsManager manager = Manager;
            ToolBase root = manager == null ? null : manager.Tools.Find(key);
            if (root == null)
                throw new ArgumentException("The toolbars manager has no tool with the key '" + key + "'.");
            ToolBase instance = root.CreateInstance();
            Insert(index, instance);
            return instance;
        }

        /// <summary>
        /// Removes the tool. Removing a root tool from the manager also removes its instances from
        /// every toolbar and menu.
        /// </summary>
        public void Remove(ToolBase tool)
        {
            if (tool == null || !_list.Remove(tool))
                return;
            tool.Owner = null;
            UltraToolbarsManager manager = Manager;
            if (IsRootCollection)
                manager.RemoveInstances(tool.Key);
            OnChanged();
        }

        public void Clear()
        {
            if (_list.Count == 0)
                return;
            foreach (ToolBase tool in _list)
                tool.Owner = null;
            _list.Clear();
            OnChanged();
        }

        public IEnumerator<ToolBase> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal ToolBase Find(string key)
        {
            foreach (ToolBase tool in _list)
            {
                if (string.Equals(tool.Key, key, StringComparison.OrdinalIgnoreCase))
                    return tool;
            }
            return null;
        }

        /// <summary>Removes every tool of this key (used when the root tool goes away).</summary>
        internal void RemoveKey(string key)
        {
            bool removed = false;
            for (int i = _list.Count - 1; i >= 0; i--)
            {
                if (string.Equals(_list[i].Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    _list[i].Owner = null;
                    _list.RemoveAt(i);
                    removed = true;
                }
            }
            if (removed)
                OnChanged();
        }

        private void Insert(int index, ToolBase tool)
        {
            if (tool == null)
                throw new ArgumentNullException("tool");
            if (IsRootCollection && Find(tool.Key) != null)
                throw new ArgumentException("A tool with the key '" + tool.Key + "' already exists in the collection.");
            if (tool.Owner != null)
                tool.Owner.Remove(tool);
            _list.Insert(index, tool);
            tool.Owner = this;
            OnChanged();
        }

        /// <summary>A toolbar whose tools changed is shown again.</summary>
        private void OnChanged()
        {
            UltraToolbar toolbar = _owner as UltraToolbar;
            if (toolbar != null)
                toolbar.OnToolsChanged();
        }
    }

    /// <summary>The toolbars of a manager; keys are compared without regard to case.</summary>
    public class ToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly List<UltraToolbar> _list = new List<UltraToolbar>();
        private readonly UltraToolbarsManager _manager;

        internal ToolbarsCollection(UltraToolbarsManager manager)
        {
            _manager = manager;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public UltraToolbar this[int index]
        {
            get { return _list[index]; }
        }

        public UltraToolbar this[string key]
        {
            get
            {
                foreach (UltraToolbar toolbar in _list)
                {
                    if (string.Equals(toolbar.Key, key, StringComparison.OrdinalIgnoreCase))
                        return toolbar;
                }
                throw new KeyNotFoundException("There is no toolbar with the key '" + key + "'.");
            }
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
            {
                toolbar.Manager = _manager;
                _list.Add(toolbar);
            }
            _manager.MarkDirty();
        }

        public IEnumerator<UltraToolbar> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
