using System.Collections;
using System.Windows.Forms;


namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Description of Relation.
	/// </summary>
	public class Relation
	{
		public readonly Control Ctl;
		public readonly IParameter Param;
		public Relation(Control ctl, IParameter param)
		{
			Ctl = ctl;
			Param = param;
		}
    	public override string ToString()
    	{
    		// Throws if Ctl or Param is null.
    		return "Control '" + Ctl.Name + "' = " +Ctl.Text + ", Param '" +Param.GetType().Name + "' = " + Param.ToString();
    	}
	}




	/// <summary>
	/// A collection type, element is constant!.
	/// </summary>
	public class Relations
	{
		private ArrayList _list = new ArrayList();
		public int Add(Control ctl, IParameter param)
		{
			return _list.Add(new Relation(ctl, param));
		}
		public int Count
		{
			get {return _list.Count;}
		}
		public void Remove(Relation relation)
		{
			_list.Remove(relation);
		}
		public void Clear()
		{
			_list.Clear();
		}
		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}
    	/// <summary>
	    /// indexed property to get an <see cref="Relation"/> by its index
    	/// </summary>
	    /// <remarks>
    	/// You can use this property to get an <see cref="Relation"/> by its index.  
    	/// </remarks>
		public Relation this[int index]
		{
    		get{ return (Relation)_list[index];}
	    }

		/// <summary>
		/// Matches by reference and returns null if nothing matches.
		/// </summary>
		public Relation Locate(Control ctl)
		{
			Relation ret = null;
			foreach(Relation e in _list)
			{
				if(e.Ctl == ctl)
				{
					ret = e;
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// Matches by reference and returns null if nothing matches.
		/// </summary>
		public Relation Locate(IParameter param)
		{
			Relation ret = null;
			foreach(Relation e in _list)
			{
				if(e.Param == param)
				{
					ret = e;
					break;
				}
			}
			return ret;
		}
	}
}
