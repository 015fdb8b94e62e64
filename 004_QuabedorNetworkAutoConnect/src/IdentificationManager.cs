/*
 * Drives identification in two rounds against one network address. LoadIdentificationList keeps
 * the device entries that can identify themselves. GetHelloQueries groups their greeting queries
 * by command text so each distinct command is sent once, and SendHelloQueries sends them and keeps
 * only the queries whose parser accepts the reply. SendIdentificationSet then gathers the model
 * queries of the surviving device types and sends those the same way. Calls must follow that
 * order, since GetHelloQueries iterates the list that LoadIdentificationList fills.
 */
using Quabedor.Shared;
using Quabedor.Shared.Identification;
using System.Collections;

namespace Quabedor.NetworkAutoConnect
{
	public class IdentificationManager
	{
		#region Variable declaration

		private IIdentification[] _identificationList	= null;
		private NetworkInfo _networkInfo				= null;

		#endregion

		#region Constructor
		public IdentificationManager(NetworkInfo networkInfo)
		{
			_networkInfo = networkInfo;
		}
		#endregion

		#region Load either a DeviceInfo list or a IIdentification list
		public void LoadIdentificationList(IDeviceInfo[] deviceInfoList)
		{
			ArrayList tmpList = new ArrayList();
			for(int i = 0; i < deviceInfoList.Length; i++)
			{
				// Entries that do not implement IIdentification are skipped, so an input with none
				// gives an empty list and no hello queries.
				if(deviceInfoList[i] is IIdentification)
					tmpList.Add(deviceInfoList[i]);
			}

			_identificationList = (IIdentification[])tmpList.ToArray(typeof(IIdentification));
		}
		#endregion

		#region Hello Queries
		public MultiQueryCol GetHelloQueries()
		{
			MultiQueryCol queryCol	= new MultiQueryCol();
			ArrayList tempQueryList	= new ArrayList();

			foreach (IIdentification ident in _identificationList)
			{
				MultiQuery mq = null;
				// Device types sharing a greeting command land in one MultiQuery; for example,
				// three types with two distinct commands give two groups.
				if(queryCol.Exists(ident.HelloQuery))
				{
					mq = queryCol[MultiQuery.GetKey(ident.HelloQuery)];
					mq.Add(ident.HelloQuery);
				}
				else
				{
					mq = new MultiQuery(ident.HelloQuery);
					queryCol.Add(mq);
					tempQueryList.Add(mq);
				}
			}

			return queryCol;
		}
		#endregion

		#region Hello Queries
		public MultiQueryCol SendHelloQueries(MultiQueryCol multiQueries)
		{
			MultiQueryCol unproccessedQueries	= new MultiQueryCol();
			AutoConnect ac						= new AutoConnect(_networkInfo.IPAddress, _networkInfo.Port);
			ArrayList tempQueryList				= new ArrayList();

			foreach(MultiQuery mq in multiQueries)
			{
				HelloQuery tmpQuery = null;
				bool flag			= false;
				try
				{
					// Only the first member is sent; all members share its Command, so one reply
					// serves the whole group.
					tmpQuery	= ac.SendHelloQuery((HelloQuery)mq[0]);
				}
				catch
				{
					// A timeout or connection failure drops the whole group from the result.
					flag = true;
				}

				if(!flag)
				{
					flag = false;
					for(int i = 0; i < mq.Count; i++)
					{
						// Each member checks the reply on its own, and those that reject it are
						// removed below, so the returned groups hold only device types that
						// matched.
						if(!mq[i].Parse(tmpQuery.RawValue))
						{
							tempQueryList.Add(mq[i]);
						}
					}

					foreach(Query query in tempQueryList)
					{
						mq.Remove(query);
					}
					
					if(mq.Count > 0)
						unproccessedQueries.Add(mq);
				}				
			}
			ac.Dispose();
		
			return unproccessedQueries;
		}
		#endregion

		#region Send Miscellaneous Queries
		public MultiQueryCol SendQueries(MultiQueryCol multiQueries)
		{
			MultiQueryCol unproccessedQueries	= new MultiQueryCol();
			AutoConnect ac						= new AutoConnect(_networkInfo.IPAddress, _networkInfo.Port);
			ArrayList tempQueryList				= new ArrayList();

			foreach(MultiQuery mq in multiQueries)
			{
				Query tmpQuery		= null;
				bool flag			= false;
				try
				{
					tmpQuery	= ac.SendQuery(mq[0]);
				}
				catch
				{
					flag = true;
				}

				if(!flag)
				{
					flag = false;
					for(int i = 0; i < mq.Count; i++)
					{
						if(!mq[i].Parse(tmpQuery.RawValue))
						{
							tempQueryList.Add(mq[i]);
						}
					}

					foreach(Query query in tempQueryList)
					{
						mq.Remove(query);
					}
					
					if(mq.Count > 0)
						unproccessedQueries.Add(mq);
				}				
			}
			ac.Dispose();
		
			return unproccessedQueries;
		}

		public MultiQueryCol SendIdentificationSet(MultiQueryCol multiQueries)
		{
			MultiQueryCol modelQueries		= new MultiQueryCol();
			ArrayList tempQueryList			= new ArrayList();

			foreach(MultiQuery mq in multiQueries)
			{
				foreach (Query query in mq)
				{
					MultiQuery tmpMq = null;
					// Model queries are grouped by command just like hello queries, taken from
					// each surviving query's origin query set.
					if(modelQueries.Exists(query.Origin.QuerySet.ModelQuery))
					{
						tmpMq = modelQueries[MultiQuery.GetKey(query.Origin.QuerySet.ModelQuery)];
						tmpMq.Add(query.Origin.QuerySet.ModelQuery);
					}
					else
					{
						tmpMq = new MultiQuery(query.Origin.QuerySet.ModelQuery);
						modelQueries.Add(tmpMq);
						tempQueryList.Add(tmpMq);
					}
				}
			}

			return SendQueries(modelQueries);
		}
		#endregion
	}
}
