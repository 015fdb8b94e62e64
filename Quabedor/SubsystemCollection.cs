using System;
using System.Collections;

namespace Quabedor
{
	/// <summary>
	/// A device's subsystems keyed by element Name, enumerated in the order they were added.
	/// </summary>
	public class SubsystemCollection : IEnumerable
	{
		private Hashlist _subsystems = new Hashlist();

		public int Count
		{
			get { return _subsystems.Count; }
		}

		public Subsystem this[int index]
		{
			get { return (Subsystem)_subsystems[index]; }
		}

		public Subsystem this[string key]
		{
			get { return (Subsystem)_subsystems[key]; }
		}

		public void Add(string key, Subsystem subsystem)
		{
			_subsystems.Add(key, subsystem);
		}

		public void Clear()
		{
			_subsystems.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return _subsystems.GetEnumerator();
		}
	}
}
