/*
 * Exercises DIContext with temporary XML definition files, each defining one object named o. The
 * tests share its static state: they initialize it directly or through the DIConfig appSetting,
 * check what GetObject builds, and expect a repeated path not to be reloaded.
 */
#region Using declarations

using System;
using System.IO;
using System.Reflection;
using System.Text;
using Encore.CoreExceptions;
using Encore.DI;
using Xunit;

#endregion

namespace Encore.Tests
{
	/// <summary>
	/// The jobs of DIContext.
	/// </summary>
	public class DIContextTests
	{
		static string Write(string text)
		{
			var file = Path.GetTempFileName();
			File.WriteAllText(file, text);
			return file;
		}

		static string Objects(string type)
		{
			return Write($"<objects><object id=\"o\" type=\"{type}\" /></objects>");
		}

		[Fact]
		public void InitializeReadsDIConfig()
		{
			// The DIConfig setting holds the path of a definitions file, which the parameterless
			// Initialize is expected to read.
			var config = Write($"<configuration><appSettings><add key=\"DIConfig\" value=\"{Objects("System.Text.StringBuilder")}\" /></appSettings></configuration>");
			AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", config);
			Assert.True(DIContext.Initialize());
			Assert.IsType<StringBuilder>(DIContext.GetObject("o"));
		}

		[Fact]
		public void GetObjectPassesArguments()
		{
			DIContext.Initialize(Objects("System.Text.StringBuilder"));
			Assert.Equal("abc", DIContext.GetObject("o", new object[] { "abc" }).ToString());
		}

		[Fact]
		public void InitializeReloadsOnlyAnotherFile()
		{
			var file = Objects("System.Text.StringBuilder");
			DIContext.Initialize(file);
			File.WriteAllText(file, "<objects />");
			Assert.Throws<FileNotFoundException>(() => DIContext.Initialize(file + "x"));
			// Same path again, so the test expects no reload and o still comes from the earlier
			// definitions.
			DIContext.Initialize(file);
			Assert.IsType<StringBuilder>(DIContext.GetObject("o"));
			DIContext.Initialize(Objects("System.Object"));
			Assert.IsType<object>(DIContext.GetObject("o"));
		}

		[Fact]
		public void GetObjectThrowsBeforeInitialize()
		{
			// Clears the private static field by reflection to simulate a context never
			// initialized.
			typeof(DIContext).GetField("_ctx", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			Assert.Throws<EncoreException>(() => DIContext.GetObject("o"));
			Assert.Throws<EncoreException>(() => DIContext.GetObject("o", null));
		}
	}
}
