namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// Local setting
	/// </summary>
	public interface ILocalSettingDB
	{
		/// <summary>
		/// Promise a flag to show internal phone calls or not
		/// </summary>
		/// <returns></returns>
		bool IsShowInternalPhoneCalls();

		/// <summary>
		/// Get total time of client to cache messages
		/// </summary>
		/// <returns></returns>
		double GetClientMessageMaxCachedTime();

		/// <summary>
		/// Get time interval in second that client check time
		/// </summary>
		/// <returns></returns>
		double GetClientMessageTimeCheckInterval();
	}
}
