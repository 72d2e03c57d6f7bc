/*
 * Serializable data-contract wrapper holding a list of analytic events, created empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Reports
{
	[DataContract]
	public class AnalyticEvents
	{
		public AnalyticEvents()
		{
			this.Events = new List<AnalyticEvent>();
		}
		
		[DataMember]
		public List<AnalyticEvent> Events { get; set; }
	}
}
