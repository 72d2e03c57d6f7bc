namespace Bellalin.Common.Models.Entitlements
{
	/// <summary>
	/// Operations that involve third parties typically don't operate within
	/// a single cycle. Hence, this object to follow along with a particular
	/// request and know when it is finished. 
	/// </summary>
	public class EntitlementRequest
	{
		public bool IsFinished { get; set; }
	}
}
