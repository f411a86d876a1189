/*
 * Checks MainDialog's start state, its folder browser, saving and restoring of settings, and how
 * field ticks and field order reach the report. Each test works through DialogTest, so every Open
 * builds a fresh dialog whose settings live only in the temporary folder. The restore test also
 * runs Close, Dispose and Open in that order to imitate two program runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ThumbnailExporterX.Tests
{
	public class DialogTests : DialogTest
	{
		[Fact]
		public void StartShowsDefaultsAndEnablesWriteReportOnlyWhenAllIsFilled()
		{
			// the default file name carries the start minute, so it is taken before and after Open
			// and either one is accepted if the minute turns over during start
			string before = DateTime.Now.ToString("yyyyMMdd_HHmm");
			Open();
			string after = DateTime.Now.ToString("yyyyMMdd_HHmm");

			CheckedListBox fields = Dialog.checkedListBox1;
			// no settings file exists yet in the new temporary folder, so all 25 fields come up
			// listed and ticked
			Assert.Equal(25, fields.Items.Count);
			Assert.Equal(25, fields.CheckedItems.Count);
			Assert.True(Get<CheckBox>("checkBoxAll").Checked);
			Assert.True(Get<CheckBox>("checkBoxOpenReport").Checked);
			Assert.Contains(Get<TextBox>("textBoxFileName").Text, new[] { "ThumbnailReport_" + before, "ThumbnailReport_" + after });

			Button process = Get<Button>("buttonProcess");
			Assert.False(process.Enabled);
			// the name is cleared first, so filling only the two folders must leave Write report
			// off; it turns on only once the name is non-empty too
			Get<TextBox>("textBoxFileName").Text = "";
			Get<TextBox>("textBoxSource").Text = Temp;
			Get<TextBox>("textBoxTarget").Text = Temp;
			Assert.False(process.Enabled);
			Get<TextBox>("textBoxFileName").Text = "Report";
			Assert.True(process.Enabled);
		}

		[Fact]
		public void OpenExplorerPutsTheChosenFolderIntoTheTextBox()
		{
			Open();
			Get<TextBox>("textBoxTarget").Text = Temp;
			bool shown = false;
			// Click returns only after the browser closes, so this timer, ticking while the
			// browser runs, looks every 200 ms for a form other than the dialog and presses its
			// accept button
			Timer accept = new Timer { Interval = 200 };
			accept.Tick += delegate
			{
				Form browser = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Dialog);
				if (browser != null)
				{
					accept.Stop();
					shown = true;
					((Button)browser.AcceptButton).PerformClick();
				}
			};
			accept.Start();
			Click("buttonExplorerTwo");
			accept.Stop();
			// shown proves the browser did open; the accepted choice is Temp, the folder typed
			// before the click
			Assert.True(shown);
			Assert.Equal(Temp, Get<TextBox>("textBoxTarget").Text);
		}

		[Fact]
		public void ClosingSavesTheSettingsAndTheNextStartRestoresThem()
		{
			Open();
			Get<TextBox>("textBoxSource").Text = "/sim/objects";
			Get<TextBox>("textBoxTarget").Text = "/reports";
			Tick("checkBoxAI", true);
			Tick("checkBoxTable", true);
			Tick("checkBoxOpenReport", false);
			// index 3 is unticked, then item 1 is moved up, which the second start expects to put
			// "description" first
			Dialog.checkedListBox1.SetItemChecked(3, false);
			Dialog.checkedListBox1.SelectedIndex = 1;
			Click("buttonUp");
			// Close writes the settings file under XDG_DATA_HOME, set in the DialogTest
			// constructor
			Click("buttonClose");
			Assert.True(File.Exists(ConfigFile));

			Open();
			Assert.Equal("/sim/objects", Get<TextBox>("textBoxSource").Text);
			Assert.Equal("/reports", Get<TextBox>("textBoxTarget").Text);
			Assert.True(Get<CheckBox>("checkBoxAI").Checked);
			Assert.True(Get<CheckBox>("checkBoxTable").Checked);
			Assert.False(Get<CheckBox>("checkBoxOpenReport").Checked);
			Assert.False(Get<CheckBox>("checkBoxIgnoreDuplicates").Checked);
			Assert.Equal("description", Dialog.checkedListBox1.Items[0]);
			Assert.False(Dialog.checkedListBox1.GetItemChecked(3));
			// with one of the 25 fields unticked, 24 stay ticked and All comes back off
			Assert.Equal(24, Dialog.checkedListBox1.CheckedItems.Count);
			Assert.False(Get<CheckBox>("checkBoxAll").Checked);
			Assert.True(Get<Button>("buttonProcess").Enabled);
			// the dialog is disposed before the file is edited, so only the next Open reads the
			// edited file
			Dialog.Dispose();

			// a file of another version is discarded
			File.WriteAllText(ConfigFile, File.ReadAllText(ConfigFile).Replace("<version>" + MainDialog.APPVERSION + "<", "<version>101<"));
			// the version no longer matches APPVERSION, so the start deletes the file and falls
			// back to defaults: empty source, AI off and all 25 fields ticked
			Open();
			Assert.False(File.Exists(ConfigFile));
			Assert.Equal("", Get<TextBox>("textBoxSource").Text);
			Assert.False(Get<CheckBox>("checkBoxAI").Checked);
			Assert.Equal(25, Dialog.checkedListBox1.CheckedItems.Count);
		}

		[Fact]
		public void TicksAndOrderOfTheFieldsReachTheReport()
		{
			// the cfg holds the keys the list reorders, so the report order below depends only on
			// the list
			Write("Airplanes/C172/aircraft.cfg", "[fltsim.0]\nui_type=C172\nmodel=m\nsim=s\ntitle=t\ndescription=d\npanel=\ntexture=\n");
			Write("Airplanes/C172/panel/panel.cfg");
			Write("Airplanes/C172/texture/thumbnail.jpg");
			Open();
			CheckedListBox fields = Dialog.checkedListBox1;
			// the first Down click, made before anything is selected, is expected to leave title
			// at index 0
			Click("buttonDown");
			Assert.Equal("title", fields.Items[0]);

			// Up on item 1 and then Down on item 2 give description, title, model, sim as the
			// first four
			fields.SelectedIndex = 1;
			Click("buttonUp");
			fields.SelectedIndex = 2;
			Click("buttonDown");
			Assert.Equal(new object[] { "description", "title", "model", "sim" }, fields.Items.Cast<object>().Take(4));
			// ui_type is unticked by name, so its index after the moves need not be known
			fields.SetItemChecked(fields.Items.IndexOf("ui_type"), false);
			string html = WriteReport();
			// each key=value appears once, so comparing first offsets checks the report order, and
			// 0 < description also rules out a missing value's -1
			int description = html.IndexOf("description=d"), title = html.IndexOf("title=t"), model = html.IndexOf("model=m"), sim = html.IndexOf("sim=s");
			Assert.True(0 < description && description < title && title < model && model < sim);
			Assert.DoesNotContain("ui_type", html);

			// a click on "All" unticks every field, the next one ticks them all
			CheckBox all = Get<CheckBox>("checkBoxAll");
			// setting Checked does not raise Click, so OnClick is invoked through reflection to
			// run the All box's click handler as a user's click would
			MethodInfo click = typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
			click.Invoke(all, new object[] { EventArgs.Empty });
			Assert.Empty(fields.CheckedItems);
			click.Invoke(all, new object[] { EventArgs.Empty });
			Assert.Equal(25, fields.CheckedItems.Count);
		}
	}
}
