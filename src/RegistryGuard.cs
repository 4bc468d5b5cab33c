using System;
using System.Security.Permissions;

static class RegistryGuard {
	/// <summary>
	/// Throws SecurityException when the caller may not write HKEY_CURRENT_USER\subKey.
	/// </summary>
	internal static void DemandRegistryWriteRights(string subKey) {
		new RegistryPermission(RegistryPermissionAccess.Write, "HKEY_CURRENT_USER\\" + subKey).Demand();
	}
}
