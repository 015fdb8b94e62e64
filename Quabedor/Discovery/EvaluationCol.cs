/*
 * Ordered list of the evaluations attached to one found-device record. Entries are appended as
 * replies are checked, and the discoverer locks the owning record around each append.
 */
using System.Collections;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Container object for Evaluation objects
	/// </summary>
	public class EvaluationCol : IEnumerable
	{
		ArrayList _list = new ArrayList();
		/// <summary>
		/// Creates a new instance of the EvaluationCol class
		/// </summary>
		public EvaluationCol()
		{
		}
		/// <summary>
		/// Retrieves an Evaluation from the container based on a specific index
		/// </summary>
		public Evaluation Item(int index)
		{
			// An index outside 0 to Count minus 1 throws from the underlying ArrayList.
			return (Evaluation)_list[index];
		}
		/// <summary>
		/// Adds an Evaluation to the container
		/// </summary>
		public int Add(Evaluation item)
		{
			return (_list.Add(item));
		}
		/// <summary>
		/// Removes an Evaluation from the container
		/// </summary>
		public void Remove(Evaluation item)
		{
			_list.Remove(item);
		}
		/// <summary>
		/// Gets the number of Evaluation items an the container
		/// </summary>
		public int Count
		{
			get{return _list.Count;}
		}

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		#endregion
	}
}
