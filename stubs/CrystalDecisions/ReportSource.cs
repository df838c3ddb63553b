// Stand-in for the Crystal Reports engine (a renderer that is not rebuilt here): the contract of
// the cached report wrappers.
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportSource
{
	public interface ICachedReport
	{
		bool IsCacheable { get; set; }

		bool ShareDBLogonInfo { get; set; }

		TimeSpan CacheTimeOut { get; set; }

		ReportDocument CreateReport();

		string GetCustomizedCacheKey(RequestContext request);
	}

	public static class CachedReportConstants
	{
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(1);
	}
}
