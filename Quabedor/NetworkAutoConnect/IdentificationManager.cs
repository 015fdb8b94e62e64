using System.Collections;

using Quabedor.Shared;
using Quabedor.Shared.Identification;

namespace Quabedor.NetworkAutoConnect
{
	/// <summary>
	/// Narrows the loaded device types to those whose queries accept the device's answers.
	/// </summary>
	public class IdentificationManager
	{
		private IIdentification[] _identificationList;
		private NetworkInfo _networkInfo;

		public IdentificationManager(NetworkInfo networkInfo)
		{
			_networkInfo = networkInfo;
		}

		public void LoadIdentificationList(IDeviceInfo[] deviceInfoList)
		{
			ArrayList identList = new ArrayList();
			for (int i = 0; i < deviceInfoList.Length; i++)
			{
				// Only device infos implementing IIdentification take part; all others are dropped
				// here.
				if (deviceInfoList[i] is IIdentification)
				{
					identList.Add(deviceInfoList[i]);
				}
			}

			_identificationList = (IIdentification[])identList.ToArray(typeof(IIdentification));
		}

		public MultiQueryCol GetHelloQueries()
		{
			MultiQueryCol multiQueries = new MultiQueryCol();
			System.Collections.ArrayList queryArrayList = new ArrayList();
			MultiQuery currentMultiQuery;

			// Create a MultiQuery for each HelloQuery
			foreach (IIdentification deviceInfo in _identificationList)
			{
				currentMultiQuery = null;
				// Device types with the same hello command share one MultiQuery, so that command
				// goes over the wire once.
				if (multiQueries.Exists(deviceInfo.HelloQuery))
				{
					currentMultiQuery = multiQueries[MultiQuery.GetKey(deviceInfo.HelloQuery)];
					currentMultiQuery.Add(deviceInfo.HelloQuery);
				}
				else
				{
					currentMultiQuery = new MultiQuery(deviceInfo.HelloQuery);
					multiQueries.Add(currentMultiQuery);
					queryArrayList.Add(currentMultiQuery);
				}
			}
			return multiQueries;
		}

		public MultiQueryCol SendHelloQueries(MultiQueryCol multiQueries)
		{
			// MultiQueryCol to hold the Multiqueries is returned.
			MultiQueryCol finalMultiQueries = new MultiQueryCol();
			AutoConnect autoConnect = new AutoConnect(_networkInfo.IPAddress, _networkInfo.Port);
			HelloQuery currentHelloQuery;
			bool error;

			// Loop through each MultiQuery sending the HelloQuery
			// which is assumed to be the first query in the
			// MultiQuery
			System.Collections.ArrayList deleteList = new ArrayList();
			foreach (MultiQuery multiQuery in multiQueries)
			{
				// Try to connect via network and send the HelloQuery
				// which is in the first item of the MultiQuery.
				currentHelloQuery = null;
				error = false;
				try
				{
					// Every query in a MultiQuery has the same command, so sending the first one
					// answers the whole group.
					currentHelloQuery = autoConnect.SendHelloQuery((HelloQuery)multiQuery[0]);
				}
				catch
				{
					error = true;
				}

				if (!error)
				{
					// If there wasn't an error sending the HelloQuery
					// let each query associated with it parse the response.
					error = false;
					for (int i = 0; i < multiQuery.Count; i++)
					{
						// Each query parses the one shared response, and those that reject it are
						// removed from the group.
						if (!(multiQuery[i].Parse(currentHelloQuery.RawValue)))
						{
							deleteList.Add(multiQuery[i]);
						}
					}
					foreach (Query query in deleteList)
					{
						multiQuery.Remove(query);
					}
					// An emptied group is left out. A group whose send failed or timed out never
					// reaches here and is left out too.
					if (multiQuery.Count > 0)
					{
						finalMultiQueries.Add(multiQuery);
					}
				}
			}
			// Disposal disconnects the socket.
			autoConnect.Dispose();
			return finalMultiQueries;
		}

		public MultiQueryCol SendQueries(MultiQueryCol multiQueries)
		{
			// MultiQueryCol to hold the Multiqueries is returned.
			MultiQueryCol finalMultiQueries = new MultiQueryCol();
			AutoConnect autoConnect = new AutoConnect(_networkInfo.IPAddress, _networkInfo.Port);
			Query currentQuery;
			bool error;

			// Loop through each MultiQuery sending the query
			// which is assumed to be the first query in the
			// MultiQuery
			System.Collections.ArrayList deleteList = new ArrayList();
			foreach (MultiQuery multiQuery in multiQueries)
			{
				// Try to connect via network and send the query
				// which is in the first item of the MultiQuery.
				currentQuery = null;
				error = false;
				try
				{
					currentQuery = autoConnect.SendQuery(multiQuery[0]);
				}
				catch
				{
					error = true;
				}

				if (!error)
				{
					// If there wasn't an error sending the query
					// let each query associated with it parse the response.
					error = false;
					for (int i = 0; i < multiQuery.Count; i++)
					{
						if (!(multiQuery[i].Parse(currentQuery.RawValue)))
						{
							deleteList.Add(multiQuery[i]);
						}
					}

					foreach (Query query in deleteList)
					{
						multiQuery.Remove(query);
					}
					if (multiQuery.Count > 0)
					{
						finalMultiQueries.Add(multiQuery);
					}
				}
			}
			autoConnect.Dispose();
			return finalMultiQueries;
		}

		/// <summary>
		/// Second stage. Each surviving query's set supplies a model query, and these are grouped
		/// by command and sent the same way.
		/// </summary>
		public MultiQueryCol SendIdentificationSet(MultiQueryCol multiQueries)
		{
			// This send all queries necessary to identify an instrument.
			MultiQueryCol modelMultiQueries = new MultiQueryCol();
			System.Collections.ArrayList queryArrayList = new ArrayList();
			MultiQuery currentMultiQuery;

			// Put all QuerySets in MultiQueryCols
			foreach (MultiQuery multiQuery in multiQueries)
			{
				foreach (Query query in multiQuery)
				{
					currentMultiQuery = null;
					// Model queries with equal commands from different groups land in one
					// MultiQuery, so each model command is sent once.
					if (modelMultiQueries.Exists(query.Origin.QuerySet.ModelQuery))
					{
						currentMultiQuery = modelMultiQueries[MultiQuery.GetKey(query.Origin.QuerySet.ModelQuery)];
						currentMultiQuery.Add(query.Origin.QuerySet.ModelQuery);
					}
					else
					{
						currentMultiQuery = new MultiQuery(query.Origin.QuerySet.ModelQuery);
						modelMultiQueries.Add(currentMultiQuery);
						queryArrayList.Add(currentMultiQuery);
					}
				}
			}

			return this.SendQueries(modelMultiQueries);
		}
	}
}
