// Stand-in for Spring.NET, which no registry here serves. It reads
// <objects><object id="..." type="..." /></objects>; each GetObject makes a new object.

#region Using declarations

using System;
using System.Linq;
using System.Xml.Linq;

#endregion

namespace Spring.Objects.Factory
{
	/// <summary>
	/// Hands out objects by name.
	/// </summary>
	public interface IObjectFactory
	{
		object GetObject(string name);
		object GetObject(string name, object[] arguments);
	}
}

namespace Spring.Context
{
	/// <summary>
	/// Object factory built from configuration.
	/// </summary>
	public interface IApplicationContext : Spring.Objects.Factory.IObjectFactory
	{
	}
}

namespace Spring.Context.Support
{
	/// <summary>
	/// Context read from an XML file of object definitions.
	/// </summary>
	public class XmlApplicationContext : IApplicationContext
	{
		readonly XElement _objects;

		public XmlApplicationContext(string configFile)
		{
			_objects = XDocument.Load(configFile).Root;
		}

		public object GetObject(string name)
		{
			return GetObject(name, null);
		}

		public object GetObject(string name, object[] arguments)
		{
			var type = (string)_objects.Elements("object").Single(e => (string)e.Attribute("id") == name).Attribute("type");
			return Activator.CreateInstance(Type.GetType(type, true), arguments);
		}
	}
}
