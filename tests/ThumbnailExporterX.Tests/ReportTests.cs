/*
 * Builds small sim-object trees under the temporary folder, writes reports through the dialog and
 * checks the HTML for listed fields, escaping, encoding, panel and texture rules, duplicate
 * filters, layout options, cfg names and opening of the finished report. Each test opens its own
 * dialog, so options ticked in one test never carry into another. Within a test, each WriteReport
 * gets its own name so earlier output files are not overwritten.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace ThumbnailExporterX.Tests
{
	public class ReportTests : DialogTest
	{
		// a livery on the default panel and an AI livery whose panel folder is missing
		const string Cessna = "[fltsim.0]\ntitle=Cessna Red\npanel=\ntexture=red\nui_type=C172 & co\n// a comment\n\n[fltsim.1]\ntitle=Cessna AI\npanel=ai\ntexture=blue\n\n[General]\nui_createdby=nobody\n";

		/// <summary>
		/// the two thumbnails hold different text, so a copied image can be traced to its source by
		/// content; panel.cfg exists only in the default panel folder
		/// </summary>
		void WriteCessna()
		{
			Write("Airplanes/C172/aircraft.cfg", Cessna);
			Write("Airplanes/C172/panel/panel.cfg");
			Write("Airplanes/C172/texture.red/thumbnail.jpg", "red");
			Write("Airplanes/C172/texture.blue/thumbnail.jpg", "blue");
		}

		[Fact]
		public void WriteReportListsLiveriesWithFieldsCountAndThumbnails()
		{
			WriteCessna();
			Open();
			string html = WriteReport();

			// values are HTML-escaped, so & becomes &amp;
			Assert.Contains("<P><B>C172</B></P>", html);
			Assert.Contains("title=Cessna Red</BR>", html);
			Assert.Contains("ui_type=C172 &amp; co</BR>", html);
			// comment lines, [General] keys and the livery with panel=ai stay out, as no panel.ai
			// folder exists and AI is off by default
			Assert.DoesNotContain("comment", html);
			Assert.DoesNotContain("nobody", html);
			Assert.DoesNotContain("Cessna AI", html);
			// the thumbnail is copied to <report name>_Files/<folder>_<texture>.jpg and shown at
			// 256 by 128
			Assert.Contains("<IMG SRC=\"file:Report_Files/C172_red.jpg\" WIDTH=256 HEIGHT=128 BORDER=1>", html);
			Assert.Equal("red", File.ReadAllText(Output("Report_Files/C172_red.jpg")));
			// Count reads the number after "Count: "; only the one default-panel livery is listed
			Assert.Equal(1, Count(html));
			Assert.EndsWith("</HTML>\n", html);
		}

		[Fact]
		public void AnsiCfgTextAndAccentedFolderNamesReachTheReportWhole()
		{
			Write("Airplanes/Café/panel/panel.cfg");
			Write("Airplanes/Café/texture.red+white/thumbnail.jpg");
			// the cfg is written as Windows-1252 bytes holding curly quotes and an en dash, not as
			// UTF-8
			File.WriteAllBytes(Path.Combine(Temp, "SimObjects/Airplanes/Café/aircraft.cfg"), Encoding.GetEncoding(1252).GetBytes("[fltsim.0]\ntitle=\u201CJo\u2019s\u201D \u2013 red+white\npanel=\ntexture=red+white\n"));
			Open();
			WriteReport();

			// read as a browser does, in the charset that the report declares
			byte[] report = File.ReadAllBytes(Output("Report.html"));
			// the meta tag is plain ASCII, so the charset can be cut from an ASCII view of the
			// bytes before decoding the whole file
			string charset = Encoding.ASCII.GetString(report).Split(new[] { "charset=" }, StringSplitOptions.None)[1].Split('"')[0];
			string html = Encoding.GetEncoding(charset).GetString(report);
			Assert.Contains("<P><B>Café</B></P>", html);
			// the expected line has plain quotes and U+0096 where the dash was, with the accented
			// folder name intact
			Assert.Contains("title=\"Jo's\" \u0096 red+white</BR>", html);
		}

		[Fact]
		public void LiveriesWithoutTheirPanelAreAIAndIncludedOnlyOnRequest()
		{
			// four liveries: default panel, an existing panel.ifr, a missing panel.ai and no panel
			// key; only the first two find a panel folder
			Write("Airplanes/B737/aircraft.cfg", "[fltsim.0]\ntitle=Default panel\npanel=\ntexture=a\n[fltsim.1]\ntitle=Named panel\npanel=ifr\ntexture=b\n[fltsim.2]\ntitle=Missing panel\npanel=ai\ntexture=c\n[fltsim.3]\ntitle=No panel line\ntexture=d\n");
			Write("Airplanes/B737/panel/panel.cfg");
			Write("Airplanes/B737/panel.ifr/panel.cfg");
			foreach (string texture in new[] { "a", "b", "c", "d" })
			{
				Write("Airplanes/B737/texture." + texture + "/thumbnail.jpg");
			}
			Open();
			string html = WriteReport("Default");
			Assert.Contains("Default panel", html);
			Assert.Contains("Named panel", html);
			Assert.Equal(2, Count(html));

			// with AI ticked the two panel-less liveries are added, the one with no panel key
			// included
			Tick("checkBoxAI", true);
			html = WriteReport("AI");
			Assert.Contains("Missing panel", html);
			Assert.Contains("No panel line", html);
			Assert.Equal(4, Count(html));
		}

		[Fact]
		public void MissingTextureFoldersAndThumbnailsAreListedOnlyWithTheirOptions()
		{
			// three liveries: a texture folder that does not exist, an empty texture folder and no
			// texture key; none has a thumbnail, so the default report lists none
			Write("Airplanes/DC3/aircraft.cfg", "[fltsim.0]\ntitle=No folder\npanel=\ntexture=gone\n[fltsim.1]\ntitle=No thumbnail\npanel=\ntexture=bare\n[fltsim.2]\ntitle=No texture line\npanel=\n");
			Write("Airplanes/DC3/panel/panel.cfg");
			Directory.CreateDirectory(Path.Combine(Temp, "SimObjects/Airplanes/DC3/texture.bare"));
			Open();
			string html = WriteReport("Default");
			Assert.Equal(0, Count(html));

			Tick("checkBoxMissingTextures", true);
			html = WriteReport("Textures");
			// MissingTextures adds the missing folder and the missing texture key, 2 in all, but
			// not the folder that exists without a thumbnail
			Assert.Equal(2, Count(html));
			Assert.Contains("NO TEXTURE FOLDER!", html);
			Assert.DoesNotContain("No thumbnail", html);

			Tick("checkBoxMissingTextures", false);
			// IncludeMissing instead lists the existing folder that lacks thumbnail.jpg
			Tick("checkBoxIncludeMissing", true);
			html = WriteReport("Thumbnails");
			Assert.Contains("NO THUMBNAIL!", html);
			Assert.Contains("title=No thumbnail", html);
		}

		[Fact]
		public void DuplicatesAndFirstThumbnailOnlyLeaveLiveriesOut()
		{
			// both liveries point at texture.red and so share one thumbnail
			Write("Airplanes/C172/aircraft.cfg", "[fltsim.0]\ntitle=First\npanel=\ntexture=red\n[fltsim.1]\ntitle=Second\npanel=\ntexture=red\n");
			Write("Airplanes/C172/panel/panel.cfg");
			Write("Airplanes/C172/texture.red/thumbnail.jpg");
			Open();
			Assert.Equal(2, Count(WriteReport("All")));

			// IgnoreDuplicates, and later OnlyFirst, each keep only the first of the pair
			Tick("checkBoxIgnoreDuplicates", true);
			string html = WriteReport("Duplicates");
			Assert.Equal(1, Count(html));
			Assert.Contains("title=First", html);

			Tick("checkBoxIgnoreDuplicates", false);
			Tick("checkBoxOnlyFirst", true);
			html = WriteReport("First");
			Assert.Equal(1, Count(html));
			Assert.Contains("title=First", html);
		}

		[Fact]
		public void TableUnderlinePathAndLargeImagesShapeTheRows()
		{
			WriteCessna();
			Open();
			// together these give table cells, underlined keys, a path row and 512 by 256 images
			Tick("checkBoxTable", true);
			Tick("checkBoxUnderline", true);
			Tick("checkBoxIncludePath", true);
			Tick("checkBoxImageLarge", true);
			string html = WriteReport();

			Assert.Contains("<TD WIDTH=50% ALIGN=CENTER>", html);
			Assert.Contains("WIDTH=512 HEIGHT=256", html);
			// in table mode the folder name and each field take a row of their own
			Assert.Contains("<TABLE>\n<TR><TD>\n<B>C172</B>\n</TD></TR>\n<TR><TD>\n<U>title</U>=Cessna Red\n</TD></TR>", html);
			Assert.Contains("<TR><TD>\n<I>Path: " + Path.Combine(Temp, "SimObjects/Airplanes/C172/texture.red") + "</I>\n</TD></TR>\n</TABLE>", html);
		}

		[Fact]
		public void SimCfgFoldersAreFoundAndAMissingSourceGivesAnEmptyReport()
		{
			// a sim.cfg with an upper-case section is read like aircraft.cfg; the empty texture
			// key maps to the plain texture folder and a copy named with nothing after the
			// underscore
			Write("Rotorcraft/Bell/sim.cfg", "[FLTSIM.0]\ntitle=Bell\npanel=\ntexture=\n");
			Write("Rotorcraft/Bell/panel/panel.cfg");
			Write("Rotorcraft/Bell/texture/thumbnail.jpg");
			Open();
			string html = WriteReport();
			Assert.Contains("title=Bell", html);
			Assert.Contains("Report_Files/Bell_.jpg", html);
			Assert.Equal(1, Count(html));

			// a source folder that does not exist still yields a report, with Count 0
			Assert.Equal(0, Count(WriteReport("Missing", Path.Combine(Temp, "nowhere"))));
		}

		[Fact]
		public void OpenReportWhenCompleteHandsTheReportToTheDesktopsOpener()
		{
			WriteCessna();
			// the script writes its first argument into opened, showing which path the desktop
			// opener passed on
			string opened = Path.Combine(Temp, "opened"), browser = Path.Combine(Temp, "browser");
			File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
			// chmod makes the script runnable as $BROWSER
			Process.Start("chmod", "+x " + browser).WaitForExit();
			// xdg-open then finds no desktop handler nor mailcap rule, and falls back to $BROWSER
			Environment.SetEnvironmentVariable("XDG_DATA_DIRS", Temp);
			Environment.SetEnvironmentVariable("MAILCAPS", Path.Combine(Temp, "mailcap"));
			Environment.SetEnvironmentVariable("BROWSER", browser);
			Open();
			Fill("Report");
			Tick("checkBoxOpenReport", true);
			Click("buttonProcess");
			// opening runs in another process, so the test polls up to 100 times at 100 ms, about
			// ten seconds, until opened exists and is not empty
			for (int i = 0; i < 100 && (!File.Exists(opened) || new FileInfo(opened).Length == 0); i++)
			{
				Thread.Sleep(100);
			}
			// Trim drops the newline that echo adds
			Assert.Equal(Output("Report.html"), File.ReadAllText(opened).Trim());
		}
	}
}
