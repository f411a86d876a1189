/*
 * Scans a chosen folder tree of aircraft folders, parses each aircraft.cfg or sim.cfg for its
 * [fltsim sections, copies their thumbnail images next to an HTML report and writes one table row
 * per section. The constructor loads a per-user XML profile and pushes it into the controls; the
 * close handler copies the controls back into the profile and saves it. buttonProcess_Click writes
 * the header, hands one open StreamWriter to ScanDirsRecursive, which appends rows and advances
 * counter and the progress bar, then writes the footer. The checked list box decides which cfg
 * keys are printed and in what order. The All checkbox and the list box keep each other in step
 * through the ClickOnList flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Net;

namespace ThumbnailExporterX
{
	public partial class MainDialog : Form
	{
	
		/// <summary>
		/// Saved into the profile; at startup a stored profile whose version differs from this
		/// value is deleted and replaced by defaults.
		/// </summary>
		public static int APPVERSION = 102;		
		/// <summary>
		/// Raised when the list box selection changes, so that the CheckedChanged the sync code
		/// causes on the All box returns early instead of re-checking or clearing every item.
		/// </summary>
		private bool ClickOnList = false;		  
		/// <summary>
		/// Rows written in the current report; reset at the start of each run and printed in the
		/// footer row.
		/// </summary>
		private int counter;
		private Profile profile;
		private string configFile;
		/// <summary>
		/// Keys of the form folderName|textureName already reported in this run, used to detect
		/// duplicate sections; a new list is made per run.
		/// </summary>
		private List<string> liveryList;
		
		/// <summary>
		/// Written at the top of every report: it opens the table and writes its header row,
		/// leaving the table open for the rows ScanDirsRecursive appends. ##CREA## is replaced with
		/// the run's timestamp.
		/// </summary>
		private static string[] htmlHeader = new string[] {
			"<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">",
			"<HTML>",
			"<HEAD>",                                                                                             
			"<META HTTP-EQUIV=\"CONTENT-TYPE\" CONTENT=\"text/html; charset=utf-8\">",                        
			"<TITLE></TITLE>",                                                                                    
			"<META NAME=\"GENERATOR\" CONTENT=\"FSX Thumbnail Exporter\">",        
			"<META NAME=\"AUTHOR\" CONTENT=\"MELBETRA-SI\">",                    
			"<META NAME=\"CREATED\" CONTENT=\"##CREA##\">",                                                            
			"<STYLE TYPE=\"text/css\">",
			"</STYLE>",
			"</HEAD>",
			"<BODY LANG=\"en-EN\" DIR=\"LTR\">",
			"<TABLE WIDTH=100% BORDER=1 BORDERCOLOR=\"#000000\" CELLPADDING=4 CELLSPACING=0>",
			"	<TR VALIGN=TOP>", 
			"		<TD WIDTH=25%>",                                                                                  
			"			<P><B>Picture</B></P>",                                                                        
			"		</TD>",                                                                                           
			"		<TD WIDTH=75%>",                                                                                  
			"			<P><B>Description</B></P>",                                                                   
			"		</TD>",                                                                                           
			"	</TR>"
		};
		
		public MainDialog()
		{		
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// check config
			string appFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar + "MELBETRA_SI" + Path.DirectorySeparatorChar + "ThumbnailExporterX";
            
			// The folder must exist before the close handler can create the config file inside it.
			if (!Directory.Exists(appFolder))
			{
				Directory.CreateDirectory(appFolder);
			}

			configFile = appFolder + Path.DirectorySeparatorChar +"ThumbnailExporterX_config.xml";
			if (File.Exists(configFile))
			{
				// The file was just checked to exist, so a profile comes back here; it is kept
				// only when its version matches APPVERSION, otherwise the file is removed and
				// Profile.Instance supplies defaults.
				Profile read = ReadXML(configFile);
                if (read.version != APPVERSION)
                {
                    File.Delete(configFile);
                    profile = Profile.Instance();
                }
                else
                {
                    profile = read;
                }
			}
			else
			{
				profile = Profile.Instance();
			}
			
			ClickOnList = false;
			
			// fill in list box with items
			checkedListBox1.Items.Clear();
			// The profile's key list replaces the designer's default items, so a saved key order
			// survives restarts.
			checkedListBox1.Items.AddRange(profile.Fltsim);
				
			bool boxChecked = true;
			// FltsimSelected is indexed by list position, so it needs at least as many entries as
			// Fltsim. A single unchecked entry leaves the All box cleared.
			for (int i = 0; i < checkedListBox1.Items.Count; i++)
			{
				// mark them checked as in the array
				checkedListBox1.SetItemChecked(i, profile.FltsimSelected[i]);
				if (!profile.FltsimSelected[i])
				{
					boxChecked = false;
				}
			}
			// Setting Checked raises CheckedChanged, which runs checkBoxAll_Click and checks every
			// item again; all are already checked, so nothing changes.
			if (boxChecked)
			{
				checkBoxAll.Checked = true;
			}		
			
			// config file name for report
			DateTime now = DateTime.Now;
			// Builds a sortable stamp: year Y, month 3, day 5, hour 9, minute 7 give Y0305_0907.
			string datum = (now.Year)+ makeTwoDigits(now.Month)+makeTwoDigits(now.Day)+"_"+makeTwoDigits(now.Hour)+makeTwoDigits(now.Minute);
			textBoxFileName.Text = "ThumbnailReport_"+datum;
		
		    // disable go button
		    buttonProcess.Enabled = false;
		    
		    buttonUp.Text = ""+(char)8593;
		    buttonDown.Text = ""+(char)8595;
		    
		    // Newlines stack the letters so the word fits the narrow label beside the list.
		    labelOrder.Text = "O\nR\nD\nE\nR";
	
		    // fill in fields from config
		    textBoxSource.Text = profile.SourcePath;
		    textBoxTarget.Text = profile.TargetPath;		    
		    checkBoxOnlyFirst.Checked = profile.FirstOnly;
		    checkBoxIgnoreDuplicates.Checked = profile.IgnoreDuplicates;
		    checkBoxAI.Checked = profile.IncludeAI;
		    checkBoxMissingTextures.Checked = profile.IncludeTexture;		    
		    checkBoxIncludeMissing.Checked = profile.IncludeThumbnail;
		    checkBoxIncludePath.Checked = profile.IncludePath;
		    checkBoxTable.Checked = profile.TextAsTable;
		    checkBoxImageLarge.Checked = profile.LargeImage;		    
		    checkBoxUnderline.Checked = profile.UnderlineTags;
		    checkBoxOpenReport.Checked = profile.OpenReport;
		    
		     // handle closing this gui
		    this.FormClosing += new FormClosingEventHandler(formClosingEvent);
		}
		
		// close, store config file
		void formClosingEvent(object sender, FormClosingEventArgs e)
		{		    
		    // Runs on every close, so settings are saved even when no report was written; every
		    // control value is copied back and the current APPVERSION is stamped before
		    // serializing.
		    profile.SourcePath = textBoxSource.Text;
		    profile.TargetPath = textBoxTarget.Text;
		    
		    profile.FirstOnly = checkBoxOnlyFirst.Checked ;
		    profile.IgnoreDuplicates = checkBoxIgnoreDuplicates.Checked;
		    profile.IncludeAI = checkBoxAI.Checked;
		    profile.IncludeTexture = checkBoxMissingTextures.Checked;
		    profile.IncludeThumbnail = checkBoxIncludeMissing.Checked;
		    profile.IncludePath = checkBoxIncludePath.Checked;		    
		    profile.LargeImage= checkBoxImageLarge.Checked;
		    profile.TextAsTable = checkBoxTable.Checked;
		    profile.UnderlineTags = checkBoxUnderline.Checked;
		    profile.OpenReport  = checkBoxOpenReport.Checked;
		    profile.version = MainDialog.APPVERSION;
		
		    // export values from gui
		    for(int i=0; i< checkedListBox1.Items.Count;i++)
		    {		    	
				// Writes the list order and check states back, so reordering with the up and down
				// buttons persists; relies on the profile arrays being at least as long as the
				// list.
				profile.Fltsim[i] = checkedListBox1.Items[i].ToString();
				profile.FltsimSelected[i] = checkedListBox1.GetItemChecked(i);
		    }
			
		    WriteXML(configFile);
		}
		
		
		/// <summary>
		/// The picker opens at the typed source path when there is one; only OK replaces the text,
		/// which in turn fires textBox_TextChanged.
		/// </summary>
		void buttonExplorerOne_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			
			if ((textBoxSource.Text != null) && (textBoxSource.Text.Length > 0)) {		
				dialog.SelectedPath =  textBoxSource.Text;	
		    }
			            
            if (dialog.ShowDialog() == DialogResult.OK)
            {
            	textBoxSource.Text =   dialog.SelectedPath;
            }
		}
		
		/// <summary>
		/// Same as the source picker, for the output folder.
		/// </summary>
		void buttonExplorerTwo_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			
			if ((textBoxTarget.Text != null) && (textBoxTarget.Text.Length > 0)) {		
				dialog.SelectedPath =  textBoxTarget.Text;	
		    }
			            
            if (dialog.ShowDialog() == DialogResult.OK)
            {
            	textBoxTarget.Text =   dialog.SelectedPath;
            }
		}
		
		
		void buttonProcess_Click(object sender, EventArgs e)
		{					
			// write out start of HTML
			buttonProcess.Enabled = false;	
			// The report goes to target/name.html and the images to target/name_Files; image links
			// are written relative to that folder name, so the two must stay side by side.
			string saveFile = textBoxTarget.Text+Path.DirectorySeparatorChar+textBoxFileName.Text+".html";
			// A fresh list per run keeps duplicate detection from carrying over from an earlier
			// run.
			liveryList = new List<string>();
			
			// create output directory for the images
			DirectoryInfo targetDir = Directory.CreateDirectory(textBoxTarget.Text+Path.DirectorySeparatorChar+textBoxFileName.Text+"_Files");
			StreamWriter htmlReportWriter = new StreamWriter(saveFile);		
			
			// get time stamp
			DateTime now = DateTime.Now;
			// Same stamp as the default file name but with ';' between date and time; it only
			// fills the CREATED meta tag.
			string datum = (now.Year)+ makeTwoDigits(now.Month)+makeTwoDigits(now.Day)+";"+makeTwoDigits(now.Hour)+makeTwoDigits(now.Minute);
			
			// write header
			foreach(string s in htmlHeader)
			{
				htmlReportWriter.WriteLine(s.Replace("##CREA##",datum));
			}
			
							
			// Reset before scanning because the field outlives earlier runs.
			counter = 0;
			
			DirectoryInfo source = new DirectoryInfo(textBoxSource.Text);
					
			// The scan appends rows straight into this writer while the table opened by the header
			// is still open.
			ScanDirsRecursive(source, targetDir, htmlReportWriter);
			
			// Footer row with the count, then the table, body and document are closed; closing the
			// writer flushes the file before it can be opened.
			htmlReportWriter.WriteLine("<TR><TD>");
			htmlReportWriter.WriteLine("<div><B>Count: "+counter+"</div></TD>");
			htmlReportWriter.WriteLine("<TD></TD></TR>");			
			htmlReportWriter.WriteLine("</TABLE>");
			htmlReportWriter.WriteLine("</BODY>");
			htmlReportWriter.WriteLine("</HTML>");
			htmlReportWriter.Close();
			// Nested scan levels overwrite the bar value, so it is forced to full once the whole
			// tree is done.
			progressBar1.Value = 100;
			
			buttonProcess.Enabled = true;
					
			if (checkBoxOpenReport.Checked)
			{
				// Mono cannot shell-execute a document, hand it to the desktop's opener
				if (Environment.OSVersion.Platform == PlatformID.Unix) {
					System.Diagnostics.Process.Start("xdg-open", "\""+saveFile+"\"");
				} else {
					System.Diagnostics.Process.Start(saveFile);
				}
			}
		}
		
		
		/// <summary>
		/// A folder holding aircraft.cfg, or sim.cfg when that is absent, is processed as one
		/// aircraft folder; any other folder is recursed into, one call per subdirectory.
		/// Unreadable folders return silently. The progress bar is reset at each level, so it shows
		/// progress within the current directory only.
		/// </summary>
		void ScanDirsRecursive(DirectoryInfo startPath, DirectoryInfo targetDir, StreamWriter htmlReportWriter)
		{					
			/** assumption:
			 * either the start path is LiveryFolder containing Aircraft.cfg or it is not in which case
			 * it was passed as sub-directory
			 */ 			
			string[] subDirs = null;	
			
					
			string testFile = startPath.FullName+Path.DirectorySeparatorChar+"aircraft.cfg";
			
			if (!File.Exists(testFile)) {
				testFile = startPath.FullName+Path.DirectorySeparatorChar+"sim.cfg";
			}
			
			// In the config case subDirs holds only startPath, so the loop below runs once with
			// testFile valid. Otherwise testFile points at a missing file in startPath, so the
			// in-loop check fails for every subdirectory and each one is recursed.
			if (File.Exists(testFile)) 
			{
				// directory is a LiveryFolder --> no directories to recurse				
				subDirs = new string[] { startPath.FullName };
			} 
			else
			{		
				// recurse directories			
				try {
					// Any error listing the folder drops this branch without a report row.
					subDirs = Directory.GetDirectories(startPath.FullName);	
				} catch {
					// let it go										
					return;
				}				
			} 
			
			int totalSubDirs = subDirs.Length; 
			int currentSubDir = 0;
			
			progressBar1.Step = 1;	
					
			foreach(string subDir in subDirs) 
			{				
				DirectoryInfo liveryDir = new DirectoryInfo(subDir);
				// Multiplying before dividing keeps integer math from truncating: the 3rd of 4
				// subdirectories gives 100*3/4 = 75.
				progressBar1.Value = 100 * (++currentSubDir) / totalSubDirs;
				
				// is it a livery folder? 	
				if (File.Exists(testFile))
				{
					// parse for texture name
					string[] aircraftCfg =  File.ReadAllLines(testFile, System.Text.Encoding.GetEncoding("iso-8859-1"));
                    // read comple aircraft.cfg to list
                    List<Livery> liveryDefinition = new List<Livery>();
                    // The section being collected; null while outside a [fltsim section, so lines
                    // of other sections are ignored.
                    Livery newDefinition = null;       
                    foreach (string line in aircraftCfg)
                    {                    	
                        if (line.Trim().Length > 0)
                        {

                        	// Any bracketed header ends the current fltsim section and stores it
                        	// before the header itself is looked at.
                        	if ((newDefinition != null) && line.StartsWith("["))
                        	{
                        		// new section --> save section     	
                        		if (newDefinition != null)
                        		{
                        			// if it is a flightsim section, add to list
                        			liveryDefinition.Add(newDefinition);
                        		}
                        		newDefinition = null;
                        	}
                        	
                           	// Case-insensitive prefix, so headers such as [FLTSIM.3] start a
                           	// section; the header line is then stored as the section's first
                           	// acdata entry by the block below.
                           	if (line.ToLower().StartsWith("[fltsim"))
                        	{
                        		newDefinition = new Livery(liveryDir); // revert from NULL
                        	}
                        		
                        	// Only lines whose untrimmed text begins with // are skipped as
                        	// comments.
                        	if ((newDefinition != null) && !line.StartsWith("//"))
                        	{
                        	
                        		// Stored trimmed so the key prefix match later is not thrown off
                        		// by indentation.
                        		newDefinition.acdata.Add(line.Trim()); 
                        					                        		        	                   					
                        		// Each value is the text after the first '=', trimmed: "texture =
                        		// Blue" gives Blue. Without '=' IndexOf returns -1 and the whole
                        		// line becomes the value.
                        		if (line.ToLower().Trim().StartsWith("texture"))
                        		{                 						
                            		newDefinition.textureName =  line.Substring(line.IndexOf("=") + 1).Trim();                      		                   		
                        		}
                        		
                        		if (line.ToLower().Trim().StartsWith("panel"))
                        		{                 						
                            		newDefinition.panelName =  line.Substring(line.IndexOf("=") + 1).Trim();                      		                   		
                        		}

                        		if (line.ToLower().Trim().StartsWith("ui_thumbnailfile"))
                        		{                 						
                            		newDefinition.thumbnailName =  line.Substring(line.IndexOf("=") + 1).Trim();                      		                   		
                        		}
                        	} 
                        }

                    }
                    
                    // flightsim section at the end of the file
                    if (newDefinition != null)
                    {
                    	// The last section has no following header to close it, so it is stored
                    	// here.
                    	liveryDefinition.Add(newDefinition);
                    }
                    
                    // evaluate liveryDefinition                              
                    foreach (Livery definition in liveryDefinition)
                    {             
                    	// do we have a panel? proceed only then
                        if (definition.hasPanel() || checkBoxAI.Checked)
                        {
	                    	// Set once a row and picture cell have been opened; only then are the
	                    	// description cell and row end written.
	                    	bool reportWritten = false;  

	                    	// A section qualifies when its texture folder exists, its thumbnail
	                    	// exists, or either include-missing option is set.
	                    	if (definition.hasTextureDirectory() || checkBoxMissingTextures.Checked || definition.hasThumbnailFile() || checkBoxIncludeMissing.Checked)
	                       {
			                    	// is this the first instance of livery?&
			                    	String key = definition.aircraftdir.Name+"|"+definition.textureName;
			                    	
			                    	// Two sections in the same folder with the same texture name
			                    	// count as duplicates; with Ignore Duplicates off they are
			                    	// still reported.
			                    	if (liveryList.Contains(key))
			                    	{
			                    		if (checkBoxIgnoreDuplicates.Checked) {
			                    			continue;		                    		
			                    		}
			                    	}
			                    	else
			                    	{
			                    		// store livery definition
			                    		liveryList.Add(key);
			                    	}
	                    	
		                    		// With a texture folder a row needs a thumbnail or the
		                    		// include-missing-thumbnail option; without one a NO TEXTURE
		                    		// FOLDER row is written whenever the section qualified above.
		                    		if (definition.hasTextureDirectory())
		                    		{
		                    			if (definition.hasThumbnailFile() || checkBoxIncludeMissing.Checked)
		                    			{
		                    				htmlReportWriter.WriteLine("<TR VALIGN=MIDDLE>");                    		
				                        	if (checkBoxImageLarge.Checked) {				                        		                    		    htmlReportWriter.WriteLine("<TD WIDTH=50% ALIGN=CENTER>");
				                        	} else {
										    htmlReportWriter.WriteLine("<TD WIDTH=25% ALIGN=CENTER>");
				                        	}
				                        	reportWritten = true;
				                        	
		                    				if (definition.hasThumbnailFile()) 
		                    				{
		                    					// Copied name is folder plus texture with separators
		                    					// replaced: folder A320 and texture Blue give
		                    					// A320_Blue.jpg. Copy overwrites an existing file.
		                    					string outputFile = targetDir.FullName+Path.DirectorySeparatorChar+liveryDir.Name+"_"+definition.textureName.Replace(Path.DirectorySeparatorChar,'_')+".jpg";

				                        		File.Copy(definition.thumbFile, outputFile , true); 
				                        							                        							                        		
				                        		// make nicer string
				                        		outputFile = @"file:"+targetDir.Name+@"/"+liveryDir.Name+"_"+definition.textureName.Replace(Path.DirectorySeparatorChar,'_') + ".jpg"; 	
				                        		// Large mode doubles the displayed size, 512x256
				                        		// instead of 256x128.
				                        		if (checkBoxImageLarge.Checked) {
				                        			htmlReportWriter.WriteLine("<IMG SRC=\""+outputFile+"\" WIDTH=512 HEIGHT=256 BORDER=1>"); 
				                        		} else {
				                        			htmlReportWriter.WriteLine("<IMG SRC=\""+outputFile+"\" WIDTH=256 HEIGHT=128 BORDER=1>"); 		
				                        		}
				                        	} else 
				                        	{
				                        		htmlReportWriter.WriteLine("<TR VALIGN=TOP>");    
					                        	if (checkBoxImageLarge.Checked) {				                        		                    		    htmlReportWriter.WriteLine("<TD WIDTH=50%>");
					                        	} else {
											    htmlReportWriter.WriteLine("<TD WIDTH=25%>");
					                        	}					                        	
					                        	htmlReportWriter.WriteLine("<P>NO THUMBNAIL!</P>");			                        	
				                        	}
									    }
		                    		} else 
		                    		{
			                        	htmlReportWriter.WriteLine("<TR VALIGN=TOP>");    
			                        	if (checkBoxImageLarge.Checked) {			                        		                    		htmlReportWriter.WriteLine("<TD WIDTH=50%>");
			                        	} else {
									    	htmlReportWriter.WriteLine("<TD WIDTH=25%>");
			                        	}
			                        	htmlReportWriter.WriteLine("<P>NO TEXTURE FOLDER!</P>");
			                        	reportWritten = true;	
		                    		}
		                    }
		                    
		                    if (reportWritten)
		                    {
	                        	counter++;
	                        	htmlReportWriter.WriteLine("</TD>");
	                        	htmlReportWriter.WriteLine("<TD WIDTH=75%>");
	                        	// Table mode puts a nested table in the description cell, one row
	                        	// per item; otherwise items are paragraphs and line breaks.
	                        	if (checkBoxTable.Checked) {
		                        	htmlReportWriter.WriteLine("<TABLE>");
		                        	htmlReportWriter.WriteLine("<TR><TD>");
		                        	htmlReportWriter.WriteLine("<B>" + liveryDir.Name  +"</B>");
		                        	htmlReportWriter.WriteLine("</TD></TR>");		                        	
	                        	} else {
	                        		htmlReportWriter.WriteLine("<P><B>" + liveryDir.Name  +"</B></P>");
	                        	}
	                        	// write all line items
	                        	for(int li=0;li<checkedListBox1.Items.Count;li++)
	                        	{
	                        		// Keys are walked in list order, so output follows the user's
	                        		// ordering; for each checked key only the first acdata line
	                        		// starting with it is printed. Matching is by prefix, so
	                        		// ui_type also matches a ui_typerole line that comes first.
	                        		if (checkedListBox1.GetItemChecked(li))
	                        		{	                        			
		                        		foreach (string x in definition.acdata)
		                        		{	                        		
		                        			if(x.ToLower().Trim().StartsWith(checkedListBox1.Items[li].ToString())) 
				                       		{		                        				                        			
				                        		string lineItem = "";				                        			
			                        			if (checkBoxUnderline.Checked) {
			                        				// Underline mode wraps the key as listed and
			                        				// HTML-encodes only the rest of the line; otherwise
			                        				// the whole line is encoded.
			                        				lineItem = @"<U>"+checkedListBox1.Items[li].ToString()+@"</U>"+WebUtility.HtmlEncode(x.Substring(checkedListBox1.Items[li].ToString().Length));
			                        			} else {
			                        				lineItem = WebUtility.HtmlEncode(x);
			                        			}	
				                        		
				                        		// render ASCII character 146, and others. yikes.
				                        		lineItem = RenderHtml(lineItem);
				                        		
				                        		if (checkBoxTable.Checked) {
					                    			htmlReportWriter.WriteLine("<TR><TD>");
			                        				htmlReportWriter.WriteLine(lineItem);			                        			
					                        		htmlReportWriter.WriteLine("</TD></TR>");
				                        		} else {
			                        				htmlReportWriter.WriteLine(lineItem+"</BR>");			                        				
				                        		}
									            break;
				                        	}
		                        		}
		                        	}
				                }
	
                        		// The path row sits inside the nested table only in table mode,
                        		// matching how the item rows were written.
                        		if (checkBoxIncludePath.Checked) {
                        			if (checkBoxTable.Checked) {
                        				htmlReportWriter.WriteLine("<TR><TD>");
			                        }
			                        htmlReportWriter.WriteLine("<I>Path: "+WebUtility.HtmlEncode(definition.textureDirectory)+"</I>");
			                        if (checkBoxTable.Checked) {
		                        		htmlReportWriter.WriteLine("</TD></TR>");
			                        }
			                    }
			                    
			                    	                            
				                // Closes the nested table opened before the item rows.
				                if (checkBoxTable.Checked) {
		                        	htmlReportWriter.WriteLine("</TABLE>");
				                }
			                   
	                        	htmlReportWriter.WriteLine("</TD>");
	                        	htmlReportWriter.WriteLine("</TR>");	                        
	                        }
	                    }
	                    
	                    if (checkBoxOnlyFirst.Checked) {
	                    	break;
	                    }
	                }
                } else {
                	// recurse 
                	ScanDirsRecursive(liveryDir, targetDir, htmlReportWriter);	                	
                }
			}						
		}
		
		void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		 
		/// <summary>
		/// True when the lowercased line starts with any checked key; same prefix rule as the
		/// report loop.
		/// </summary>
		bool includeInfo(string line)
		{
			for (int x = 0; x < checkedListBox1.Items.Count; x++)
			{
				if (checkedListBox1.GetItemChecked(x) && line.ToLower().StartsWith(checkedListBox1.Items[x].ToString()))
				{
					return true;
				}
			}	
			return false;
		}
		
		// helper methods

		void textBox_TextChanged(object sender, EventArgs e)
		{
			// enable go button if path is set
			if ( (textBoxSource.Text.Length > 0)  &&  (textBoxTarget.Text.Length > 0) && (textBoxFileName.Text.Length > 0) ) {
				// Fired by all three text boxes; each of them must be non-empty.
				buttonProcess.Enabled = true;
			}
		}
		
		/// <summary>
		/// Pads 0 to 9 with a leading zero: 7 gives 07, 12 gives 12.
		/// </summary>
		String makeTwoDigits(int i)
		{
			if (i < 10) 
				return "0"+i;
			else
				return ""+i;
		}
		 void checkBoxAll_CheckedChanged(object sender, EventArgs e)
		 {
		 	// click event will not fire when modifying cheched list box element, so preemtive consume event	
		 	if (ClickOnList) 
		 	{
		 		// The flag is consumed by one event, so later user clicks on the All box act
		 		// normally.
		 		ClickOnList =false;
		 		return;
		 	}			  
		 	// A change not caused by list sync is treated like a click, setting every item to
		 	// match the All box.
		 	this.checkBoxAll_Click(sender, e);
		 }
		 
    	/** set all list items */
    	 void checkBoxAll_Click(object sender, EventArgs e)
		 {
    	  	// Checking each item does not raise the list's SelectedIndexChanged, so this does not
    	  	// feed back into the All box.
    	  	if (checkBoxAll.Checked)
    	  	{
    	  		// check all items
    	  		for (int x = 0; x < checkedListBox1.Items.Count; x++)
    	    	{
	    	  		checkedListBox1.SetItemChecked(x, true);
				}
    	  	} else {
    	  		// check no items
    	  		for (int x = 0; x < checkedListBox1.Items.Count; x++)
    	    	{
	    	  		checkedListBox1.SetItemChecked(x, false);
				}
			}
    	}
		 
		 
    	/** set all check box */
    	 void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
		 {
		 	// Must be set before checkBoxAll.Checked changes below, or its CheckedChanged would
		 	// reset every item to the All box state.
		 	ClickOnList=true;
		 	
    	  	// see if last item orf all are checked --> set cehcked
    	  	bool allChecked = true;
    	  	// Stops at the first unchecked item; an empty list counts as all checked.
    	  	for (int x = 0; x < checkedListBox1.Items.Count; x++)
    	    {
	    	   if(!checkedListBox1.GetItemChecked(x)) 
	    	   {
   	    	  		allChecked = false;
   	    	  		break;
	    	   }
			}
    	  	if (allChecked) {
    	  		this.checkBoxAll.Checked = true;
    	  	} else {
    	  		this.checkBoxAll.Checked = false;
    	  	}
    	  	
    	}
		 
		/// <summary>
		/// Swaps the selected item with the one above, carrying check states along; reselecting
		/// keeps the moved item selected so repeated clicks keep moving it. Index 0 or no selection
		/// (-1) does nothing.
		/// </summary>
		void buttonUp_Click(object sender, EventArgs e)
		{
			int i = checkedListBox1.SelectedIndex;
			if (i > 0)
			{
				object s = checkedListBox1.Items[i];
				bool selected = checkedListBox1.GetItemChecked(i);
				// from below
				checkedListBox1.Items[i] = checkedListBox1.Items[i-1];
				 checkedListBox1.SetItemChecked(i, checkedListBox1.GetItemChecked(i-1));
				// to above
				checkedListBox1.Items[i-1] = s;
				checkedListBox1.SetItemChecked(i-1, selected);
				// select it again
				checkedListBox1.SetSelected(i-1, true);
			}						
		}
		
		void buttonDown_Click(object sender, EventArgs e)
		{			
			// Mirror of buttonUp_Click; the last item or no selection does nothing.
			int i = checkedListBox1.SelectedIndex;
			if (i >= 0 && i < checkedListBox1.Items.Count-1)
			{
				object s = checkedListBox1.Items[i];
				bool selected = checkedListBox1.GetItemChecked(i);
				// from above
				checkedListBox1.Items[i] = checkedListBox1.Items[i+1];
				checkedListBox1.SetItemChecked(i, checkedListBox1.GetItemChecked(i+1));
				// to below
				checkedListBox1.Items[i+1] = s;
				checkedListBox1.SetItemChecked(i+1, selected);
				// select it again
				checkedListBox1.SetSelected(i+1, true);
			}						
				
		}
		
		/// <summary>
		/// Works on single chars after HTML encoding: drops code 194, turns 146 into an apostrophe
		/// and 147 and 148 into plain double quotes, and keeps everything else.
		/// </summary>
		string RenderHtml(string input) {
					
			String build = "";
			
			foreach (char character in input) {
                // drop ASCII character 194 - A-caps - appears at start of copyright sign without anythign else
				if (character == 194) {
					continue;
                // substitute ' for 146
				} else if (character == 146) {
					build += "'";
				} else if (character == 147) {
					build += @"""";					
				} else if (character == 148) {
					build += @"""";					
				} else {
					build += character;	
				} 	
			}
			
			// The verbatim strings make this replace the two-character text backslash n, not a
			// real newline.
			build = build.Replace(@"\n", @"<br>");
			
			return build;		
		}
	
		
		// produces a template for writing serialized object to
    	public void WriteXML(string fileName)
        {
            // Serializes the profile field, not a parameter, overwriting the file each time.
            XmlSerializer serializer = new XmlSerializer(typeof(Profile));            
            StreamWriter streamWriter = new StreamWriter(fileName);
            serializer.Serialize(streamWriter, profile);
            streamWriter.Close();
        }
    	
        public Profile ReadXML(string fileName)
        {
            // Returns null when the file is absent, so callers check existence first.
            if (!File.Exists(fileName))
            {
                return null;
            }
            else
            {
	            XmlSerializer serializer = new XmlSerializer(typeof(Profile));
	            StreamReader streamReader = new StreamReader(fileName);
	            XmlReaderSettings settings = new XmlReaderSettings();
	            // With DTDs prohibited and no resolver, the reader cannot pull in external
	            // entities while loading the profile.
	            settings.DtdProcessing = DtdProcessing.Prohibit;
	            settings.XmlResolver = null;
	            XmlReader xmlReader = XmlReader.Create(streamReader, settings);
	            Profile profile = (Profile)serializer.Deserialize(xmlReader);
	            xmlReader.Close();
	            streamReader.Close();
	            return profile;
            }
        }
		
				
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
