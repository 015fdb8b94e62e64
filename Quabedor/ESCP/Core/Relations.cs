/*
 * Pairs Windows Forms controls with the parameters they edit and keeps the pairs in an ordered
 * list that can be searched from either side. IParameter declares the value contract: validation,
 * a string round-trip, defaults and change tracking.
 */
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

namespace Quabedor.ESCP.Core
{
	public interface IParameter
	{
		event ParameterEventHandler Change;
		bool IsValid(object obj);
		string ToString();
		void FromString(string expression);
		void SetDefault();
		object Tag {get; set;}
		bool Active {get; set;}
		bool Changed {get;}
		void ResetChangedStatus();
		bool Protected {get;}
		bool ReadOnly {get;}
		string Description {get;}
	}

	public delegate void ParameterEventHandler(object sender, ParameterEventArgs e);
}

namespace Quabedor.ESCP.Core.UserInterface
{
	public class Relation
	{
		public readonly System.Windows.Forms.Control Ctl;
		public readonly IParameter Param;

		public Relation(System.Windows.Forms.Control ctl, IParameter param)
		{
			this.Ctl = ctl;
			this.Param = param;
		}

		public override string ToString()
		{
			return "Control '"+Ctl.Name+"' = "+Ctl.Text+", Param '"+Param.GetType().Name+"' = "+Param.ToString();
		}
	}

	public class Relations
	{
		private ArrayList _list = new ArrayList();

		/// <summary>
		/// Returns the zero-based index of the new pair; nothing stops the same control or
		/// parameter from being added twice.
		/// </summary>
		public int Add(System.Windows.Forms.Control ctl, IParameter param)
		{
			return _list.Add(new Relation(ctl, param));
		}

		public int Count
		{
			get
			{
				return _list.Count;
			}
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

		public Relation this[int index]
		{
			get
			{
				return (Relation)_list[index];
			}
		}

		/// <summary>
		/// Linear scan by reference equality that returns the first pair holding ctl, or null if
		/// none does, so a later duplicate is never found.
		/// </summary>
		public Relation Locate(System.Windows.Forms.Control ctl)
		{
			Relation rel = null;
			foreach(Relation r in _list)
			{
				if(r.Ctl == ctl)
				{
					rel = r;
					break;
				}
			}

			return rel;
		}

		/// <summary>
		/// Same first-match, reference-equality search, keyed on the parameter instead.
		/// </summary>
		public Relation Locate(IParameter param)
		{
			Relation rel = null;
			foreach(Relation r in _list)
			{
				if(r.Param == param)
				{
					rel = r;
					break;
				}
			}

			return rel;
		}
	}
}
