namespace QLTB.Services
{
	/// <summary>
	///		The authorization of a service's methods for the entity T. No authorization rules are
	///		configured for the services, so every method is allowed.
	/// </summary>
	public class SecurityContext<T>
	{
		/// <summary>
		///		Whether the current user may call the method named.
		/// </summary>
		public bool IsAuthorized(string methodName)
		{
			return true;
		}
	}
}
