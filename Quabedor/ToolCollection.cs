/*
 * Keeps tools in a Hashlist that can be addressed both by string key and by position, and
 * enumerates them in the Hashlist's order. Only code in this assembly can create a collection,
 * clear it or remove from it; outside code can add tools and read them. Combine builds a new
 * collection from several others.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Quabedor
{
	public class ToolCollection : IEnumerable
    {
		#region Fields


        private Hashlist _tools = new Hashlist();

		#endregion

		#region Constructors

		internal ToolCollection()
		{
		}


		#endregion

		#region Static Members

		/// <summary>
		/// Each tool is re-keyed by its Id in the result, whatever key it had in its source
		/// collection. The foreach casts every enumerated item to Tool.
		/// </summary>
		public static ToolCollection Combine(params ToolCollection[] toolCollections)
		{
			ToolCollection collection = new ToolCollection();
			
			foreach(ToolCollection c in toolCollections)
			{
				foreach(Tool t in c)
				{
					collection.Add(t.Id,t);
				}
			}

			return collection;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Tool count.
		/// </summary>
		public int Count { get { return( this._tools.Count ); } }

		#endregion Properties

		#region IEnumerator Implementations

        public IEnumerator GetEnumerator()
		{
			return( this._tools.GetEnumerator() );
		}

		#endregion IEnumerator Implementations

		#region Methods

		/// <summary>
		/// Any key is accepted, so a tool added under a key other than its Id cannot be looked up
		/// by that Id.
		/// </summary>
		public void Add(string key, Tool tool)
		{
			try
			{
				this._tools.Add(key,tool);
			}
			catch (Exception)
			{
				throw;
			}
		}
	
		/// <summary>
		/// Keys each tool by its own Id, as Combine does.
		/// </summary>
		public void AddRange(Tool[] tools)
		{
			foreach(Tool t in tools)
			{
				this._tools.Add(t.Id,t);
			}
		}

		internal void Remove(string key)
		{
			try
			{
				this._tools.Remove(key);
			}
			catch
			{				
                throw;
			}
		}

		internal void Clear()
		{
			this._tools.Clear();
		}	

		/// <summary>
		/// Finds the first key whose value Equals the tool, which for Tool is reference identity
		/// unless a subclass overrides Equals, and removes that entry. A tool that is not present
		/// is ignored.
		/// </summary>
		internal void Remove(Tool tool)
		{
			if( this._tools.ContainsValue(tool) )
			{
				string key = null;
				foreach( object k in this._tools.Keys )
				{

                    Tool ttool = (Tool)this._tools[k];
                    if( ttool.Equals(tool))
					{
						key = (string)k;
						break;
					}
				}
				this._tools.Remove(key);
			}
		}


		#endregion Methods

        #region Indexers

        /// <summary>
        /// Positions follow the Hashlist's own order. The cast holds because Add and AddRange
        /// accept only Tool values.
        /// </summary>
        public Tool this[int index]
        {
            get
            {
                return (Tool)this._tools[index];
            }
        }

        public Tool this[string key]
        {
            get
            {
                return (Tool)this._tools[key];
            }
        }

        

        #endregion
    }
}
