/*
 * Declares one callback taking ad type, event name and parameters.
 */
using UnityEngine;

namespace admob
{
	interface IAdmobListener
	{
		void onAdmobEvent (string adtype, string eventName, string paramString);
	}
}
