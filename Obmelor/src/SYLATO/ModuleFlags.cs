/*
 * Powers of two that combine; for example, 5 is NotificationEnable with SmsPermissionEnable.
 */
using System;

namespace Obmelor.SYLATO
{
	[Flags]
	public enum ModuleFlags
	{
		None = 0,
		NotificationEnable = 1 << 0,
		ClipEnable = 1 << 1,
		SmsPermissionEnable = 1 << 2
	}
}
