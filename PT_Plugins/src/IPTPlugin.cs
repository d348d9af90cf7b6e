/*
 * Defines the contract a plugin's PTPlugin class fulfils: lifecycle calls, descriptive metadata,
 * licensing and compatibility flags, and a list of alerts.
 */
using System.Collections.Generic;
using System.Drawing;
using PT_Serialization;

namespace PT_Plugins
{
	public delegate void PlugInActivatorDelegate();

	public interface IPTPlugin
	{
		void Initialize(uint coreVersion);
		void Shutdown();
		void Install();
		bool Load();
		bool Store();
		void LicenseCheck();

		uint minCoreVersion { get; }
		uint version { get; }
		string name { get; }
		string description { get; }
		Image image { get; }
		Icon icon { get; }
		bool isLicensed { get; }
		/// <summary>
		/// PluginManager reads this right after Initialize, and false keeps the plugin out of the
		/// active list.
		/// </summary>
		bool isCompatible { get; }
		PlugInActivatorDelegate activator { get; }

		List<Alert> GetActionItemList();
	}
}
