using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// the dialogs share the settings folder and the display
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ThumbnailExporterX.Tests
{
	/// <summary>
	/// Drives MainDialog as a user does, with its settings folder in a temporary one
	/// </summary>
	public abstract class DialogTest : IDisposable
	{
		/// <summary>
		/// A new folder for each test instance, so no test sees another's config or files.
		/// </summary>
		protected readonly string Temp = Path.Combine(Path.GetTempPath(), "ThumbnailExporterX_" + Guid.NewGuid().ToString("N"));
		protected MainDialog Dialog;

		protected DialogTest()
		{
			Directory.CreateDirectory(Temp);
			// ConfigFile expects the settings under this folder.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Temp);
		}

		protected string ConfigFile
		{
			get { return Path.Combine(Temp, "MELBETRA_SI", "ThumbnailExporterX", "ThumbnailExporterX_config.xml"); }
		}

		// a new start: Program runs a new MainDialog in a new process
		protected void Open()
		{
			// Clears Profile's cached static instance so the next dialog reads the config file
			// again. Renaming that field breaks this reflection.
			typeof(Profile).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			Dialog = new MainDialog();
			Dialog.Show();
		}

		protected T Get<T>(string name) where T : Control
		{
			// Find also searches nested controls. An unknown name throws here.
			return (T)Dialog.Controls.Find(name, true)[0];
		}

		protected void Click(string button)
		{
			Get<Button>(button).PerformClick();
		}

		protected void Tick(string box, bool value)
		{
			Get<CheckBox>(box).Checked = value;
		}

		// writes a file of the sim-objects tree, a cfg or a thumbnail; folders are made on the way
		protected void Write(string path, string text = "")
		{
			path = Path.Combine(Temp, "SimObjects", path);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
		}

		protected string Output(string name)
		{
			return Path.Combine(Temp, "out", name);
		}

		// fills source, output and report name and leaves the report closed
		protected void Fill(string name, string source = null)
		{
			Get<TextBox>("textBoxSource").Text = source ?? Path.Combine(Temp, "SimObjects");
			Get<TextBox>("textBoxTarget").Text = Output("");
			Get<TextBox>("textBoxFileName").Text = name;
			Tick("checkBoxOpenReport", false);
		}

		// clicks Write report and returns the HTML
		protected string WriteReport(string name = "Report", string source = null)
		{
			Fill(name, source);
			Click("buttonProcess");
			return File.ReadAllText(Output(name + ".html"));
		}

		protected static int Count(string html)
		{
			// "Count: " is 7 characters long. For example, "Count: 12<" gives 12.
			string count = html.Substring(html.IndexOf("Count: ") + 7);
			return int.Parse(count.Substring(0, count.IndexOf('<')));
		}

		public void Dispose()
		{
			if (Dialog != null)
			{
				Dialog.Dispose();
			}
			// Recursive delete removes the config file and all outputs of the test.
			Directory.Delete(Temp, true);
		}
	}
}
