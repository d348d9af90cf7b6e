/*
 * Holds a named XML string and converts a typed object to and from it with XmlSerializer,
 * reporting success as a bool instead of throwing.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace PT_Plugins
{
	public class PluginData
	{
		private string _xmlData = "";
		private string _pluginName = "";

		private PluginData()
		{ }

		public PluginData(string name)
		{
			_pluginName = name;
		}

		public string pluginName
		{
			get { return _pluginName; }
			set { _pluginName = value; }
		}

		public string xmlData
		{
			get { return _xmlData; }
			set { _xmlData = value; }
		}

		/// <summary>
		/// Returns false when parsing throws or yields null; after a throw, data keeps whatever
		/// value the caller passed in.
		/// </summary>
		public bool Deserialize<T>(ref T data)
		{
			var success = true;
			var serializer = new XmlSerializer(typeof(T));
			var reader = new StringReader(_xmlData);
			var xmlReader = new System.Xml.XmlTextReader(reader);
			// A null resolver stops the reader from fetching external entities or DTDs named in
			// the stored XML.
			xmlReader.XmlResolver = null;

			try
			{
				data = (T)serializer.Deserialize(xmlReader);
			}
			catch (Exception)
			{
				success = false;
			}

			if (data == null)
			{
				success = false;
			}

			xmlReader.Close();
			reader.Close();

			return success;
		}

		/// <summary>
		/// On any exception returns false and keeps the previous _xmlData, since the field is
		/// assigned only after serialization succeeds.
		/// </summary>
		public bool Serialize<T>(T data)
		{
			var success = true;

			try
			{
				var writer = new StringWriter();
				var serializer = new XmlSerializer(typeof(T));
				serializer.Serialize(writer, data);
				_xmlData = writer.ToString();
			}
			catch (Exception)
			{
				success = false;
			}

			return success;
		}
	}
}
