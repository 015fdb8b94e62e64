/*
 * Progress reporting: a provider raises AddTask and KillTask events and can abort, and an ITask
 * carries a description, a Min/Max range with a current Value, a completion flag, a tag and its
 * ProgressManager.
 */
using System;
using System.Windows.Forms;


namespace Quabedor.Shared.Progress
{
	public interface IProgressProvider
	{
		event ProgressProviderEventHandler AddTask;
		event ProgressProviderEventHandler KillTask;
		void Abort();

	}

	public interface ITask
	{
		string Description		{ get;set;}
		long MinValue			{ get;set;}
		long MaxValue			{ get;set;}
		bool Completed			{ get;set;}		
		int PercentageCompleted	{ get;}
		long Value				{ get; set;}
		ProgressManager ProgressManager { get;}
		object Tag { get;set;}
		void Abort();		    
	}

	public delegate void ProgressProviderEventHandler(object sender, ProgressProviderEventArgs e);
}
