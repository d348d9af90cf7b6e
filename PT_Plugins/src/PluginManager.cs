/*
 * Discovers plugin DLLs in the working directory, creates each one's PTPlugin object, and sorts
 * the objects into compatible and incompatible lists held in static state. Install, Load, Store
 * and LicenseCheck then act only on plugins that Initialize accepted, so Initialize must run
 * first. Each of these reports a plugin's exception and moves on to the next plugin.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PT_Common;

namespace PT_Plugins
{
	public static class PluginManager
	{
		private static Dictionary<string, IPTPlugin> _pluginDict = new Dictionary<string, IPTPlugin>();
		private static List<IPTPlugin> _pluginList = new List<IPTPlugin>();
		private static List<IPTPlugin> _incompatiblePluginList = new List<IPTPlugin>();

		public static void Initialize(uint coreVersion)
		{
			var plugInFileList = Directory.GetFiles(".", @"PTP_*.dll");

			foreach (var plugInFile in plugInFileList)
			{
				// Strips the two-character "./" prefix that GetFiles adds, then cuts at the first
				// dot, so "./PTP_Foo.dll" becomes "PTP_Foo", the assembly name passed to
				// Assembly.Load.
				var className = plugInFile.Remove(0, 2);
				className = className.Split('.')[0];
				var asm = Assembly.Load(className);
				asm.GetTypes();
				var name = asm.GetName();
				// Each plugin must expose a type named PTPlugin in a namespace matching its
				// assembly name, for example PTP_Foo.PTPlugin.
				var targetClass = string.Format("{0}.{1}", name.Name, "PTPlugin");
				var plugIn = (IPTPlugin)Activator.CreateInstance(asm.GetType(targetClass));

				if (plugIn != null)
				{
					// Names must be unique: a plugin whose name was already accepted is reported
					// and skipped without being initialized.
					if (_pluginDict.ContainsKey(plugIn.name) == true)
					{
						MessageBox.Show(string.Format("It appears that the {0} PlugIn has a duplicate name.  It will not be added.", plugIn.name), "Duplicate Plugin Name");
					}
					else
					{
						plugIn.Initialize(coreVersion);
						// isCompatible is checked after Initialize has received the core version;
						// incompatible plugins are kept only for the incompatiblePlugins list.
						if (plugIn.isCompatible == true)
						{
							_pluginDict[plugIn.name] = plugIn;
							_pluginList.Add(plugIn);
						}
						else
						{
							var message = "The version of the {0} PlugIn, {1}, requires that the core application be at least version {2}.  The current version is {3}; the PlugIn is not compatible and will not be loaded.";
							MessageBox.Show(string.Format(message, plugIn.name, Common.FormatVersion(plugIn.version), Common.FormatVersion(plugIn.minCoreVersion), Common.FormatVersion(coreVersion)), "Incompabile PlugIn");
							_incompatiblePluginList.Add(plugIn);
						}
					}
				}
			}
		}

		public static void Install()
		{
			foreach (var plugIn in _pluginList)
			{
				// Exceptions are caught per plugin so one failure does not stop the rest; Load and
				// Store ignore each plugin's bool result.
				try
				{
					plugIn.Install();
				}
				catch (Exception e)
				{
					Common.DisplayException(e, string.Format("Installing {0} PlugIn", plugIn.name));
				}
			}
		}

		public static void Load()
		{
			foreach (var plugIn in _pluginList)
			{
				try
				{
					plugIn.Load();
				}
				catch (Exception e)
				{
					Common.DisplayException(e, string.Format("Loading {0} PlugIn Data", plugIn.name));
				}
			}
		}

		public static void Store()
		{
			foreach (var plugIn in _pluginList)
			{
				try
				{
					plugIn.Store();
				}
				catch (Exception e)
				{
					Common.DisplayException(e, string.Format("Storing {0} PlugIn Data", plugIn.name));
				}
			}
		}

		public static void LicenseCheck()
		{
			foreach (var plugIn in _pluginList)
			{
				try
				{
					plugIn.LicenseCheck();
				}
				catch (Exception e)
				{
					Common.DisplayException(e, string.Format("Storing {0} PlugIn Data", plugIn.name));
				}
			}
		}

		public static List<IPTPlugin> plugins
		{
			// Returns the live internal list, so changes made by callers affect later Install,
			// Load, Store and LicenseCheck passes.
			get { return _pluginList; }
		}

		public static List<IPTPlugin> incompatiblePlugins
		{
			get { return _incompatiblePluginList; }
		}
	}
}
