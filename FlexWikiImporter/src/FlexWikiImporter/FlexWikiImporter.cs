using System;
using System.Diagnostics;

using Microsoft.SharePoint;

using System.Text.RegularExpressions;

namespace FlexWikiImporter
{
	/// <summary>
	/// Migrates FlexWiki topics to a WSS wiki.
	/// </summary>
	class FlexWikiImporter
	{
		
		#region Constants
			/// <summary>
			/// The name of the default wiki page library
			/// </summary>
			private const string DEFAULT_WIKI_PAGE_LIBRARY_NAME = "Wiki Pages";
		#endregion
		
		#region Global Variables
			/// <summary>
			/// The URL of the flexwiki site
			/// </summary>
			static private string flexWikiUrl;
			
			/// <summary>
			/// The flexwiki namespace
			/// </summary>			
			static private string flexWikiNamespace;
			
			/// <summary>
			/// The URL of the WSS wiki site
			/// </summary>
			static private string wssWikiUrl;
			
			/// <summary>
			/// The URL of the site collection containing the wss site
			/// </summary>
			static private string wssSiteCollectionUrl;
			
			/// <summary>
			/// The WSS wiki folder where the flexwiki topics will be migrated to
			/// </summary>
			static private string wssFolderUrl;
			
			/// <summary>
			/// The URL of the site containing the WSS wiki 
			/// </summary>
			static private string wssWikiSubwebUrl;
			
			/// <summary>
			/// The number of versions to migrate to WSS wiki
			/// </summary>
			static private int numberOfVersionToMigrate;
			
			/// <summary>
			/// Indicates whether or not "HomePage" needs to be renamed to "Home"
			/// </summary>
			static private bool renameHomePage;		
		#endregion		
		
		
		/// <summary>
		/// Subroutine to process the users input
		/// </summary>
		/// <param name="args">The command line arguments</param>
		static private void ProcessUserInput(string[] args)
		{
			// Exactly four arguments are required. Any other count prints usage and exits with
			// code 1.
			if(args.Length != 4)
			{
				DisplayUsageInstructions();
				Environment.Exit(1);
			}
			
			flexWikiUrl = args[0];
			flexWikiNamespace = args[1];
			wssWikiUrl = args[2];
			
			try
			{
			// A non-numeric count ends the program with exit code 1. A negative count is not
			// rejected here.
			numberOfVersionToMigrate = int.Parse(args[3]);
			}
			catch(Exception)
			{
				Console.WriteLine("Exception when parsing number of versions input.");
				DisplayUsageInstructions();
				Environment.Exit(1);
			}
			
			// Remove the trailing "/" from the wssWikiUrl
			if(wssWikiUrl[wssWikiUrl.Length - 1].Equals('/'))
			{
				wssWikiUrl = wssWikiUrl.Substring(0, wssWikiUrl.Length - 1);
			}
			
			
			// Get the site collection and all the paths from the input
			Regex regex = new Regex(@"(?<scheme>https?)://(?<siteCollectionUrl>[^/]*)/?(?<subwebUrl>.*)");
			foreach(Match m in regex.Matches(wssWikiUrl))
			{
				wssSiteCollectionUrl = m.Groups["scheme"].Value + "://" + m.Groups["siteCollectionUrl"].Value;
				wssWikiSubwebUrl = m.Groups["subwebUrl"].Value;
				wssFolderUrl = ("/" + m.Groups["subwebUrl"].Value).TrimEnd('/') + "/Wiki Pages/";
			}
		}


		/// <summary>
		/// Returns an array of all the topic names in the specified flexwiki namespace
		/// </summary>
		/// <param name="flexWikiEditService">The edit web service of the flexwiki site</param>
		/// <returns>An array of names of all the topics</returns>
		static private AbsoluteTopicName[] GetAllFlexWikiTopics(EditService flexWikiEditService)
		{
			ContentBase flexWikiAttributes = new ContentBase();
			flexWikiAttributes.Namespace = flexWikiNamespace;
			try
			{
				Console.WriteLine("Retrieving all the FlexWiki topics...");
				return flexWikiEditService.GetAllTopics(flexWikiAttributes);
			}	
			catch(Exception e)
			{
				Console.WriteLine("Unable to retrieve some/all the FlexWiki topics.");
				Console.WriteLine(e.ToString() + "\n");
				DisplayUsageInstructions();
				Environment.Exit(1);
				// This line is never reached, because Exit ends the process. It exists only so
				// every code path returns a value.
				return null;
			}		
			
		}//end GetAllFlexWikiTopics



		/// <summary>
		/// Checks to see if "HomePage" should be renamed to "Home"
		/// </summary>
		/// <param name="topics">The list of FlexWiki topics to migratge</param>
		/// <returns>True if "HomePage" should be renamed</returns>
		static private bool ShouldRenameHomePage(AbsoluteTopicName[] topics)
		{
			bool homePageFound = false;
			bool homeFound = false;
			

			foreach(TopicName absoluteTopicName in topics)
			{
				if(absoluteTopicName.Name.Equals("HomePage"))
				{
					homePageFound = true;
				}

				
				if(absoluteTopicName.Name.Equals("Home"))
				{
					homeFound = true;
				}
			}
			
			// The rename happens only when no "Home" topic exists, so an existing "Home" page is
			// never overwritten by "HomePage".
			if((homePageFound) && (!homeFound))
			{
				Console.WriteLine("\nWe have detected that you have a \"HomePage\" FlexWiki topic.");
				Console.WriteLine("Note: WSS Wiki's default page is named \"Home\"");
				Console.WriteLine("For your convenience, we will migrate the \"HomePage\" topic under the name \"Home\"");
				return true;
			}
			else
			{
				return false;
			}
		}//end ShouldRenameHomePage




		/// <summary>
		/// Migrates the specified flexwiki topics (with X versions of history) to Wiki Pages
		/// </summary>
		/// <param name="topics">The list of flexwiki topics to migratge</param>
		/// <param name="flexWikiEditService">The edit web service of the flexwiki site</param>
		static private void MigrateTopics(AbsoluteTopicName[] topics, EditService flexWikiEditService)
		{
			SPWeb wssWeb = null;
			SPSite siteCollection = null;
			
			try
			{
				siteCollection = new SPSite(wssWikiUrl);
				wssWeb = siteCollection.OpenWeb();
			}
			catch(Exception e)
			{
				Console.WriteLine("ERROR: Unable to find the specified Wiki Site");
				Console.WriteLine(e);
				Console.WriteLine("\n\nExiting...");
				Environment.Exit(1);
			}

			
			foreach(AbsoluteTopicName topic in topics)
			{
				string strTopicName = topic.Name;
				if(strTopicName.Equals("HomePage") && renameHomePage)
				{
					strTopicName = "Home";
				}
				
				
				Console.WriteLine("\nProcessing topic {0}:", strTopicName);

				// An empty topic name would produce a file named ".aspx", so the topic is skipped.
				if(strTopicName.Equals(""))
				{
					Console.WriteLine("\tWSS Wikis cannot have an empty page name \"\"");
					Console.WriteLine("\tPlease migrate this topic manually.\n");
					continue;
				}				
				
				// Get the last "numberOfVersionToMigrate" versions for this topic
				string[] versions = null;
				// Any failure while listing versions skips only this topic. The remaining topics
				// are still migrated.
				try
				{		
					versions = flexWikiEditService.GetVersionsForTopic(topic);
				
					// Only grab "numberOfVersionToMigrate" from the top
					if(versions.Length > numberOfVersionToMigrate)
					{
						// The service is taken to list versions newest first. Keeping the first N
						// therefore keeps the N most recent. A negative N makes Array.Resize
						// throw, and the catch below then skips the topic.
						Array.Resize(ref versions, numberOfVersionToMigrate);
					}						
					
					// Reverse the order of the versions so that the latest version is last
					Array.Reverse(versions);
				}
				catch(Exception)
				{
					// Couldn't retrieve one of the versions
					Console.WriteLine("\tUnable to retrive all the versions for this topic.");
					Console.WriteLine("\tPlease migrate this topic manually.");
					continue;					
				}


				// Get the wiki page library
				SPList wssWikiPageLibrary = null;
				// The library is found by its display title on every topic. A site whose wiki
				// library has another title stops the whole run here.
				foreach(SPList list in wssWeb.Lists)
				{
					if(list.Title.Equals(DEFAULT_WIKI_PAGE_LIBRARY_NAME))
					{
						wssWikiPageLibrary = list;
						break;
					}
				}

				if(wssWikiPageLibrary == null)
				{
					Console.WriteLine("Could not find the \"Wiki Pages\" library in the wiki site");
					Console.WriteLine("\n\nExiting...");
					Environment.Exit(1);
				}

				
				SPFile wssWikiPage = null;

				// Attempt to get the page
				string wikiPageName = wssWikiPageLibrary.RootFolder.Url + "/" + strTopicName + ".aspx";
				try
				{
					// The Files indexer throws when the page does not exist. That exception is the
					// signal to create the page in the catch.
					wssWikiPage = wssWikiPageLibrary.RootFolder.Files[wikiPageName];
				}
				// Can't get the page, need to create the page because it does not
				// already exist
				catch(Exception)
				{
					wssWikiPageLibrary.RootFolder.Files.Add(wikiPageName, SPTemplateFileType.WikiPage);
					
					// Try to get the library again
					foreach(SPList list in wssWeb.Lists)
					{
						if(list.Title.Equals(DEFAULT_WIKI_PAGE_LIBRARY_NAME))
						{
							wssWikiPageLibrary = list;
							break;
						}
					}					
					
					wssWikiPage = wssWikiPageLibrary.RootFolder.Files[wikiPageName];
				}
				
				// Get the item
				SPListItem item = wssWikiPage.Item;                
   

				// For each version
				foreach(string version in versions)
				{
						
					// If fetching this version fails, the empty string is still written. That
					// leaves an empty version in the page history rather than a gap.
					string topicContent = "";
					try
					{
						topicContent = flexWikiEditService.GetHtmlForTopicVersion(topic, version);
					}
					catch(System.InvalidOperationException)
					{
						Console.WriteLine("\tUnable to retrive FlexWiki content for version \"{0}\".  Please update the page manually.", version);
					}
						
                    // Fix up the links
					string content = FixUpHTML(topicContent);				

					// Update the content of the wiki page
					item["WikiField"] = content;					
					// Each Update writes one version of the page. Because the array was reversed,
					// the latest FlexWiki version is written last and becomes the current content.
					// With zero versions the page is created but nothing is written.
					item.Update();
					Console.WriteLine("\tVer: {0} migrated!", version);
					
				}//end for each version
				
			}//end for each topic

			wssWeb.Dispose();
			siteCollection.Dispose();
		}





		/// <summary>
		/// The main entry point.  Orchestrates the program
		/// </summary>
		/// <param name="args">The command line arguments.</param>
		static private void Main(string[] args)
		{			
			Console.WriteLine("***FlexWikiImporter  Ver(v3 RTM)***");
			
			ProcessUserInput(args);
		
            // Get the topics to migrate
			EditService flexWikiEditService = new EditService(flexWikiUrl);
			AbsoluteTopicName[] flexWikiTopics = GetAllFlexWikiTopics(flexWikiEditService);

			// This must run before MigrateTopics. Both the page naming and the link rewriting in
			// ProcessWikiLink read renameHomePage.
			renameHomePage = ShouldRenameHomePage(flexWikiTopics);
						
			MigrateTopics(flexWikiTopics, flexWikiEditService);
            
			Console.WriteLine("\n\n***Processing Done.  Thank you for migrating to WSS Wikis!***");
		}//end main
		
		
		
		/// <summary>
		/// Page links are rewritten before create links. The two kinds of pattern target different
		/// hrefs, so neither step alters what the other matches.
		/// </summary>
		static private string FixUpHTML(string strHTML)
		{
			// Fix up wiki links
			strHTML = ChangeLinks(strHTML);					
			
			// Fix up the create links
			strHTML = ChangeCreateLink(strHTML);
			
			return strHTML;
				
		}//end Fix up HTML		
		

		/*********************************************************************
		 * Handles the subroutine functions that fix up the HTML
		 * 
		 ********************************************************************/

		static private string ChangeCreateLink(string strHTML)
		{
			string oldCreateLink = "";
			string newCreateLink = "";

			
			// Handle the first type of create link
			Regex r = new Regex("<a title=.?Click here to create this topic.? class=\"?create\"? href=\"" + flexWikiUrl + "/wikiedit.aspx[^>]*" + flexWikiNamespace  + ".(?<newWikiPage>[^>]*)&return=" + flexWikiNamespace + "[^>]*>[^>]*</a>");
			foreach(Match m in r.Matches(strHTML))
			{

				oldCreateLink = m.ToString();	
				string newWikiPage = m.Groups["newWikiPage"].Value;
				
				// The link text becomes the bare page name, and the link points at the page's
				// .aspx file in the wiki folder.
				newCreateLink = "<a class=ms-wikilink href=\"" +	wssFolderUrl + newWikiPage + ".aspx" +  "\">" + newWikiPage + "</a>";				
					
				strHTML = strHTML.Replace(oldCreateLink, newCreateLink);
			}
			
			
			// Handle the second type of create link
			Regex r2 = new Regex("<a title=.?Click here to create this topic.? class=\"?create\"? href=\"/wikiedit.aspx[^>]*" + flexWikiNamespace  + ".(?<newWikiPage>[^>]*)&return=" + flexWikiNamespace + "[^>]*>[^>]*</a>");
			foreach(Match m in r2.Matches(strHTML))
			{

				oldCreateLink = m.ToString();	
				string newWikiPage = m.Groups["newWikiPage"].Value;
				
				newCreateLink = "<a class=ms-wikilink href=\"" +	wssFolderUrl + newWikiPage + ".aspx" +  "\">" + newWikiPage + "</a>";				
					
				strHTML = strHTML.Replace(oldCreateLink, newCreateLink);
			}			
			
			
			
			return strHTML;
		}//end ChangeCreateLink
		

		/// <summary>
		/// Changes all the links
		/// </summary>
		static private string ChangeLinks(string strHTML)
		{			
			// Splitting on "</a>" gives each piece at most one anchor. This stops the greedy
			// displayName group from reaching across several links. The last piece has no closing
			// tag, so the loop skips it.
			Regex r = new Regex("</a>");
			String[] split = r.Split(strHTML);			
			for (int i = 0; i < split.Length - 1; i++)
			{			
				string linkTag = split[i] + "</a>";
			
				// Full FlexWiki html link				
				r = new Regex("(<a[^>]*href=\"" + flexWikiUrl + "/default\\.aspx/" + flexWikiNamespace + "/(?<wikiPageName>[^\\.]*)\\.html\".?>(?<displayName>.*)</a>)");
				if(r.IsMatch(linkTag))
				{								
					// Replace works on the whole document, so every identical copy of this link is
					// rewritten at once.
					strHTML = ProcessWikiLink(r.Match(linkTag), strHTML);
				}
						
				// Full FlexWiki link
				r = new Regex("(<a[^>]*href=\"" + flexWikiUrl + "/default\\.aspx/" + flexWikiNamespace + "/(?<wikiPageName>[^\"]*)\".?>(?<displayName>.*)</a>)");
				if(r.IsMatch(linkTag))
				{					
					strHTML = ProcessWikiLink(r.Match(linkTag), strHTML);
				}				
								
						
				// Server Relative FlexWiki link with .html
				r = new Regex("(<a[^>]*href=\"/default\\.aspx/" + flexWikiNamespace + "/(?<wikiPageName>[^\\.]*)\\.html\".?>(?<displayName>.*)</a>)");
				if(r.IsMatch(linkTag))
				{					
					strHTML = ProcessWikiLink(r.Match(linkTag), strHTML);
				}
						
				// Server Relative FlexWiki link
				r = new Regex("(<a[^>]*href=\"/default\\.aspx/" + flexWikiNamespace + "/(?<wikiPageName>[^\"]*)\".?>(?<displayName>.*)</a>)");
				if(r.IsMatch(linkTag))
				{					
					strHTML = ProcessWikiLink(r.Match(linkTag), strHTML);
				}				
								
				// Same WikiLink
				r = new Regex("(<a[^>]*href=\"" + flexWikiUrl + "/default\\.aspx/" + flexWikiNamespace + ".(?<wikiPageName>[^\"]*)\".?>(?<displayName>.*)</a>)");					
				if(r.IsMatch(linkTag))
				{
					strHTML = ProcessWikiLink(r.Match(linkTag), strHTML);					
				}
				
				// Relative wiki link
				r = new Regex("(<a[^>]*href=\"/default\\.aspx/" + flexWikiNamespace + ".(?<wikiPageName>[^\"]*)\".?>(?<displayName>.*)</a>)");
				if(r.IsMatch(linkTag))
				{
					strHTML = ProcessWikiLink(r.Match(linkTag), strHTML);					
				}												
			}
									
			return strHTML;
		}//end ChangeLinks



		/// <summary>
		/// Changes wiki page links
		/// </summary>
		private static string ProcessWikiLink(Match ma, string strHTML)
		{
			string wikiPageName = "" + ma.Groups["wikiPageName"];

			// Links are renamed the same way as the page itself, so links to "HomePage" still
			// resolve after the rename.
			if(wikiPageName.Equals("HomePage") && renameHomePage)
			{
				wikiPageName = "Home";
			}
			
			string oldHTMLLink = ma.ToString();

			string newHTMLLink = "<a class=ms-wikilink href=\"" + wssFolderUrl + wikiPageName + ".aspx" + "\">" + ma.Groups["displayName"] + "</a>";
	
			return strHTML.Replace(oldHTMLLink, newHTMLLink);
		}//end Process Wiki Link
		
		
		static private void DisplayUsageInstructions()
		{						
			Console.WriteLine("Please ensure you are calling this program correctly.");
			Console.WriteLine("Usage: FlexWikiImporter.exe <FlexWiki Site> <Namespace> <WSS Wiki Site> <Number of versions to migrate>");
			Console.WriteLine("Example: http://FlexWikiMachine MyWiki http://WSSWikiMachine/WikiSiteName 3");
		}//end DisplayUsageInstructions
	}//end class FlexWikiImporter
}//end namespace
