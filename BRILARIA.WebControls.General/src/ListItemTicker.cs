using System.Data;
using System.Resources;
using System.Globalization;
using System;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebPartPages;

namespace BRILARIA.WebControls.General
{
    /// <summary>
    /// ListItemTicker
    /// </summary>

    ///<summary>
    /// ListItemTicker Web Part Class
    /// This web part allows user to edit a limit number of 
    ///       items over a limit number of lists into either left or right scroller.
    ///       for each list to gather any item in the list; item will listed in the 
    ///       ticker (the scroller).
    ///       The total number of items, number of lists, and the URLs for the lists
    ///       can all be set by the user
    /// </summary>  

    public class ListItemTicker : Microsoft.SharePoint.WebPartPages.WebPart
    {
        #region Properties
        private int _iTotalNumberOfListItemsToGet = 20;
        [ResourcesAttribute("NumberOfListItemsToGet_FriendlyName", "NumberOfListItemsToGet_Category", 
                "NumberOfListItemsToGet_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public int NumberOfListItemsToGet
        {
            get { return _iTotalNumberOfListItemsToGet ; }
            set { _iTotalNumberOfListItemsToGet = ( value > MAX_TICKER_ITEMS ? MAX_TICKER_ITEMS : value  ) ; }
        }

        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("ScrollDelay_FriendlyName", "ScrollDelay_Category", "ScrollDelay_Description")]
        public int ScrollDelay
        {
            get { return _iScrollDelay ; }
            set { _iScrollDelay = value ; }
        }
        
        [Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("ScrollAmount_FriendlyName", "ScrollAmount_Category", "ScrollAmount_Description")]
        [WebBrowsable(true)]
        public int ScrollAmount
        {
            get { return _iScrollAmount ; }
            set { _iScrollAmount = value ; }
        }
        
        [Personalizable(PersonalizationScope.Shared)]
        [WebBrowsable(true)]
        [ResourcesAttribute("ScrollDirection_FriendlyName", "ScrollDirection_Category", "ScrollDirection_Description")]
        public TickerDirection ScrollDirection
        {
            set { _scrollDirection = value ; }
            get { return _scrollDirection ; }
        }

        private string _sListUrlsToGet = string.Empty;
        [ResourcesAttribute("inclusionListUrls_FriendlyName", "inclusionListUrls_Category", 
                "inclusionListUrls_Description")]
        [Personalizable(PersonalizationScope.Shared)]
        [WebBrowsable(true)]
        public string ListUrlsToGet
        {
            get { return _sListUrlsToGet; }
            set 
            {
                _sListUrlsToGet = value ;
                ViewState[ "TickerItems" ] = null ;
            }
        }

        private string _sListsRootFolders = string.Empty;
        [Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("ListsRootFolders_FriendlyName", "ListsRootFolders_Category", 
                "ListsRootFolders_Description")]
        [WebBrowsable(true)]
        public string ListsRootFolders
        {
            get { return _sListsRootFolders ; }
            set { _sListsRootFolders = value ;  }
        }

        string[] _arListsRootFolders = new string[0] ;

        private string TickerItems
        {
            get 
            { 
                if ( ViewState[ "TickerItems" ] == null )
                {
                    string sTickerItems = GetTickerItems() ;
                    ViewState[ "TickerItems" ] = sTickerItems ;
                    return sTickerItems  ; 
                }
                else
                {
                    return (string)ViewState[ "TickerItems" ] ;
                }
                 
            }
            set { ViewState[ "TickerItems" ] = value ; }
        }
        #endregion

        #region Constants
        private const int MAX_TICKER_ITEMS = 200;
        private const int MAX_STAGING_ITEMS = 500;
        private const string MARQUEE_ITEM_GAP = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
        private const int MAX_ITEMS_PER_STAGING_LIST = 50 ;
        private const int MAX_ARRAY_TRAVERSALS = 500 ;
        #endregion

        #region Global Variables
        // _arListsRootFolders collects the possible lists root folders.
        // This allows us to determine the web url for the list.
        // it is possible that a listurl entered can have a "/" in its name and so to determine
        // the web url we need to determine what its listsrootfolder is prior to hitting the "/"
        // e.g. http://localhost/library/Lists/DirListRestricted/AllItems.aspx - Lists is the lists root 
        // folder.  
        // this field is set each time the ticker items are gathered from _sListsRootFolders.
        // _sListsRootFolders is set directly by user as an input parameter or from the resource defaults

        private ResourceManager _resourceManager;
        private int _iTotalNumberOfListItemsGathered;
        private int _iNumberOfListsToVisit;
        private int _iNumberOfListsRootFolders;
        private int _iScrollDelay;
        private int _iScrollAmount;
        private TickerDirection _scrollDirection;
        #endregion
      
        #region Constructors
        public ListItemTicker()
        {
            _resourceManager = new ResourceManager("BRILARIA.WebControls.General.Resources.ListItemTicker"
                                                , Assembly.GetExecutingAssembly());

            ScrollDelay = Convert.ToInt32(_resourceManager.GetString( "ScrollDelay_DefaultValue")
                                          , CultureInfo.InvariantCulture);
            ScrollAmount = Convert.ToInt32(_resourceManager.GetString( "ScrollAmount_DefaultValue")
                                           , CultureInfo.InvariantCulture);
            ListUrlsToGet = _resourceManager.GetString( "ListUrlsToGet_DefaultValue" );
            ListsRootFolders = _resourceManager.GetString( "ListsRootFolders_DefaultValue" ) ;
            NumberOfListItemsToGet = Convert.ToInt32(_resourceManager.GetString( "NumberOfListItemsToGet_DefaultValue")
                                           , CultureInfo.InvariantCulture);
        }
        #endregion

        #region Ticker Directions (Left or Right)
        ///<summary>
        /// TickerDirection
        /// Enum class 
        ///     This enum class allow the user to set the direction in which the ticker is to scroll LEFT OR RIGHT.
        /// </summary>
        public enum TickerDirection
        {
            [ResourcesAttribute("", "", "TickerDirection_Left")]
            LEFT = 0 ,
            [ResourcesAttribute("", "", "TickerDirection_Right")]
            RIGHT = 1 ,

        }
        #endregion

        #region Method RenderWebPart
        /// <summary>
        ///     RenderWebPart
        /// Overrides the RenderWebPart method that takes inputs from our web part and writes the output
        /// </summary>

        protected override void RenderWebPart(HtmlTextWriter output)
        {
            try
            {


                output.Write("<marquee id=\"" + ClientID + "\" behavior=\"scroll\"" +
                             " onMouseOut=\"start();\" onMouseOver=\"stop();\" direction=\"" + ScrollDirection + "\"" +
                             " width=\"100%\" scrolldelay=\"" + _iScrollDelay.ToString(CultureInfo.InvariantCulture) +
                             "\" scrollamount=\"" + _iScrollAmount.ToString(CultureInfo.InvariantCulture) + "\"" +
                             " loop=\"infinite\">" + TickerItems + "</marquee>");
            }
            catch (Exception ex)
            {
                BRILARIA.Core.ExceptionHandler.HandleException(ex);

                // in the event of a exception show an error message.
                Core.General.CreateErrorMessage(_resourceManager.GetString("Error_Message")).RenderControl(output);
            }           
        }
        #endregion 

        #region Method GetTickerItems
        ///<summary>
        ///     GetTickerItems
        ///This method fetches all items from user input MANY lists.  The method modifies the 
        /// url list move each item into a STAGING area, that is it populates all items from user
        /// listed lists into staging area. It then spreads the total number of itmes from the staging
        /// area into the datatable from which the data is distributed into the ticker.
        /// It is the method that actually calls elevated privileges to gatehr all lists items from all
        /// the lists that exist on each web
        ///</summary>        
        ///<returns>
        /// Returns a string that contains the items each with a hyperlink
        /// to the list view page which has the item.  the string data is then returned to a property call
        /// TickerItems.
        ///</returns>
        private string GetTickerItems()
        {
            //   sTickerItems = where all the items is put, which is then pushed onto
            //      TickerItems
            string sTickerItems = string.Empty ;        
          
            string[] arListUrlsToGet = new string[0] ;
      
            //    iItemCounter = general all purpose counter for many array function purposes
            int iItemCounter = 0 ;

            // sListUrl = the to passed to SPSite to open new SPWeb (different site, different web url)
            string sListUrl = string.Empty ;

            // sWebUrl = either an inputparameter may be a web url or must derived from a lists url 
            // or the current SPContext.Current.Web.Url
            string sWebUrl = string.Empty ;
            
            // Staging of Items data (items data being items that are collected)
            // since we cannot use Datatable/dataview in the elevated privileges
            // we need a place to stage all our items - title, and link to item
            // Staging Number collector that counts how many items have been stage in each staging list
            // _iTotalNumberOfListItemsToGet is the users input max number of items requested
            // MAX_TICKER_ITEMS is the absolute max of items that could show
            int iNumStagingItemsGathered = 0 ;      
            int iListRowCounter = 0 ;
            int iMaxNumItemsFromEachListToStaging ;

            // the ticker is a productions of items, each having a hyperlink to a 
            // list item.

            string[,] ListStagingTable ;
            int[,] ListItemData ;   // will be dimensioned to _iNumberOfListsToVisit 
            string[,] TickerItemsStagingTable ;
                
            // we must create a webitem a new object every loop because SPSite object must 
            // be dispose and a new SPSite object must be created for each iteration 
            SPSite oSite = null ;
            SPWeb oWebSite = null ;

            // the visitor, whose rights are checked on each list inside the elevated code
            SPUser oCurrentUser = SPContext.Current.Web.CurrentUser ;

            SPSecurity.CodeToRunElevated codeWithElevatedPrivileges ;

            try
            {
                if (_sListUrlsToGet.Length > 0  )
                {
                    arListUrlsToGet = _sListUrlsToGet.Split(',');
                    _arListsRootFolders = _sListsRootFolders.ToUpper(CultureInfo.InvariantCulture).Split(',');
                    _iNumberOfListsRootFolders = _arListsRootFolders.GetLength(0);
                    _iNumberOfListsToVisit = arListUrlsToGet.GetLength(0);
                    
                    if (_iNumberOfListsToVisit > 0
                    && _iNumberOfListsRootFolders > 0 )
                    {
                        //   StagingPosition - this is keeps track that points to the ListTitleData and LisLinkData
                        //      stagingtables.  After this initial gathering process of items and spheading into the
                        //      staging table, the staging position counter will be reset = 0.  Then it will be called
                        //      again to pull each item from each staging table into the final strings presentaion
                        //      that will spread into the datatable for dispalying the items.
                        //      This position keeps track of what position in the staging table each item is filled.

                        // position counter that keeps track of the first by last index of ListTitleStagingTable and
                        // ListLinkDataStagingTable
                        // array that contains the CURRENT number of items putin staging table for that position  
                        // position 0 = ListTitleStagingTable 
                        // position 1 = ListLinkDataStagingTable
                        // position 2 = AggregatedStagingTable that is the final stage before the data is exported out into the TICKER

                        // iMaxNumItemsFromEachListToStaging is never a negative number, greater than _iTotalNumberOfListItemsToGet
                        // if _iTotalNumberOfListItemsToGet < _iTotalNumberOfListsToVisit it will always be at minimum 1/list
                        // this is simple example: _iTotalNumberOfListItemsToGet  = 5 and _iTotalNumberOfListsToVisit = 9
                        //   this means we will get ONLY 5 items, but we need 9 for 9 lists, 
                        //          then it is equivalent to iMaxNumItemsFromEachListToStaging = _iTotalNumberOfListsToVisit/_iTotalNumberOfListsToVisit
                        //          which will always be 1 item per list.  
                        //   if _iTotalNumberOfListItemsToGet = 20 then iMaxNumItemsFromEachListToStaging = 20/9 + (20 mod 9) is 2 + (2) = 4
                        //          so 4 items from each list plust 2 items left over from modulus will be put in the staging area
                        //          the remainders of modulus will be pushed (first in first out) onto the first top highest number 
                        //          of times lists (this is example of above as well) that is each list is chosen LTR and will be the highest
                        //          number of times in staging area
                        iMaxNumItemsFromEachListToStaging = 
                            _iTotalNumberOfListItemsToGet/_iNumberOfListsToVisit + _iTotalNumberOfListItemsToGet%_iNumberOfListsToVisit ;                            
                     
                        ListStagingTable = new string[MAX_STAGING_ITEMS,2];
                        ListItemData = new int[_iNumberOfListsToVisit,2] ;
                        TickerItemsStagingTable = new string[_iTotalNumberOfListItemsToGet,2] ;

                        codeWithElevatedPrivileges = null;

                        for (int iListPosition = 0; iListPosition < _iNumberOfListsToVisit; iListPosition++)
                        {
                            sListUrl = arListUrlsToGet.GetValue(iListPosition).ToString() ;
                            sListUrl = SPEncode.HtmlEncode(sListUrl) ;

                            sWebUrl = GetWebUrlFromListUrl(sListUrl) ;

                            if (codeWithElevatedPrivileges == null)
                            {
                                codeWithElevatedPrivileges = delegate 
                                {
                                    // our input sWebURL containing the hostname and site collection subsite

                                    using (SPSite elevatedSite = new SPSite(sWebUrl))
                                    {

                                        using (SPWeb elevatedWeb = elevatedSite.OpenWeb())
                                        {
                                            // get the list object from the web object

                                            SPList oList = elevatedWeb.GetList(sListUrl);

                                            // verify that the current user or site visitor has permission to view the list items
                                            // users with read rights will get to see the items


                                            if (oList.DoesUserHavePermissions(oCurrentUser, SPBasePermissions.ViewListItems))

                                            {
                                                SPQuery oItemsForNewsListingQuery = new SPQuery();
                                                // query for calendar items
                                                if (oList.BaseTemplate == SPListTemplateType.Events)
                                                {
                                                    string iso8601date = SPUtility.CreateISO8601DateTimeFromSystemDateTime(DateTime.UtcNow);
                                                    oItemsForNewsListingQuery.Query = "<Where>"
                                                                                        + "<Geq><FieldRef Name='EventDate' /><Value Type='DateTime'>" + iso8601date + "</Value></Geq>"
                                                                                        + "</Where>"
                                                                                        + "<OrderBy>"
                                                                                        + "<FieldRef Name='EventDate' Ascending='True' />"
                                                                                        + "</OrderBy>";
                                                }

                                                // query for announcement items
                                                else if (oList.BaseTemplate == SPListTemplateType.Announcements)
                                                {
                                                    oItemsForNewsListingQuery.Query = "<OrderBy><FieldRef Name=\"Modified\" " +
                                                                                      "Ascending=\"FALSE\" /></OrderBy>";

                                                }
                              
                                                iItemCounter = 0;
                                                foreach (SPListItem oItem in oList.GetItems(oItemsForNewsListingQuery))
                                                {
                                                    // add the values to our staging areaz
                                                    // Always first make sure each value Display - Name - Title - URL is NOT null
                                                    // we need just one value that is NOT null and display it as hyperlink
                                                    // if first item is Display name is null then move move to Name (it will be there)
                                                    // if Name is null then there is not Display Name and no Name, then it 
                                                    // surely has a Title; but if Title was null which is the only think left to 
                                                    // chech
                                                    // then every list item will a have a URL and so if the last call is null
                                                    // we could possibly have a nnon NULL condition that may throw a null exception
                                                    ListStagingTable[iNumStagingItemsGathered, 0] =
                                                            oItem.DisplayName == null ? 
                                                                    (oItem.Name == null ? 
                                                                            (oItem.Title == null ? oItem.Url : oItem.Title)
                                                                    : oItem.Name) 
                                                         : oItem.DisplayName;

                                                     // next lets grab the ID and view of the list to set the link (hyperlink) from
                                                     // each items title
                                                     // we need it in the form 
                                                     // <a href="http://localhost/lists/mylist/dispform.aspx?ID=2">Today's News</a>
                                                     ListStagingTable[iNumStagingItemsGathered, 1] = 
                                                              oList.DefaultViewUrl.Substring(0, oList.DefaultViewUrl.LastIndexOf("/")) + 
                                                              "/DispForm.aspx?ID=" + oItem.ID.ToString(CultureInfo.InvariantCulture) ;

                                                      iNumStagingItemsGathered++;
                                                     // an inner list item counter to keep track of how many items from the current list iteration
                                                     // we have collected
                                                     iItemCounter++ ;
                                                     
                                                     // break out of foreach loop if we get more items than max items allowed for ticker or 
                                                     // we hit the maximum list gather number
                                                     // iNumStagingItemsGathered is either MAX_STAGING_ITEMS (the absolute max allowed ) or Items gathered is greater than Max Ticker Items
                                                     
                                                    if ( iItemCounter > iMaxNumItemsFromEachListToStaging ||
                                                          iNumStagingItemsGathered > _iTotalNumberOfListItemsToGet ||
                                                               iNumStagingItemsGathered > MAX_STAGING_ITEMS) { break ; }  // get out of foreach                                                     
                                                  }
                                                  ListItemData[iListPosition,0] = iItemCounter ;
                                                  ListItemData[iListPosition,1] = 0 ; // reset the counter for later processing of ListItemData
                                             }  // close if...of oList.Permissions
                                        }  // close using elevatedWeb
                                    }  // close using elevatedSite      		
                                     
                               } ;            

                            }  // close if == null...

                           SPSecurity.RunWithElevatedPrivileges(codeWithElevatedPrivileges) ;

                            // exit the loop when the total items gather is greater than the max total item user input or 
                            // because total gathered for staging is greater than MAX_STAGING_ITEMS an absolute max allowed
                            // check this after each list finishes with elevated privilges and closes all objects
                            if ( iNumStagingItemsGathered > _iTotalNumberOfListItemsToGet ||
                                        iNumStagingItemsGathered > MAX_STAGING_ITEMS)
                            { 
                                break ; 
                            }

                    }  // close for ...iListPosition 
                    

                    // now we should be left with our staging containing the items from all our lists
                    // we now start the process of spreading all items FIFO ONLY into the TickerItems staging area
                    // the exact number of items specified by the user

                    // set the itemcounter for ListItemData stagingtable to 
                    iItemCounter = 0;
                    // while iItemCounter is less than _iTotalNumberOfListsToVisit as items LTR from each list
                    // there are at most _iTotalNumberOfListsToVisit*MAX_ITEMS staged
                    // the max items staged per list is either a value, total number of list items requested by user/total number of lists set
                    // or more than total number set which is possible if we pass the user total number of list item limit
                    //  for some reason.
                    //  for this calculation that takes into account TA number of lists vs items we need to use the LTR method which results
                        // in the lists from the beginning having 1 more 
                        // loop while not having achieved the spread of items desired but at the same time not overloading more than # of items staged allowed
                        // iItemCounter seems to primarily represent the position of the column that will be used to CURRENT spread data from 
                        // ListItemData into TickerItemsStagingTable
                    do
                    {
                        // first loop through each list and see if the first row of each column has been visited if not 
                        // then it has a first item to added - so add it - a while loop is used to push items onto
                        // the FIFO ListLinkDataStagingTable and ListTitleDataStagingTable
                        for (int iVisitListIteration = 0; iVisitListIteration < _iNumberOfListsToVisit; iVisitListIteration++)
                        {
                            // check to see if the first item of each list has been visited 
                            if (iItemCounter < ListItemData[iVisitListIteration, 0])
                            {
                                ListItemData[iVisitListIteration, 1]++;
                                iListRowCounter++;
                              

                                if (iListRowCounter >= _iTotalNumberOfListItemsToGet)
                                {
                                    break;  // get out of the for...iListPosition and start for... iItemCounter overloop again
                                }
                            }
                        } // next iteration of iVisitListIteration

                        iItemCounter++;

                        // if iItemCounter = X then every list have been visited until its X number of items are exhausted
                        //So if X = 20 then after iteration 20  each list will have been visited until its empty
                        if ((iListRowCounter < _iTotalNumberOfListItemsToGet) && (iItemCounter < MAX_ARRAY_TRAVERSALS))
                        {
                            continue;  // go back to the while loop and visit each list again until list exhausts all its row 
                        }
                        else
                        {
                            break;
                        }

                    } while (iListRowCounter < _iTotalNumberOfListItemsToGet 
                         && iItemCounter < MAX_ARRAY_TRAVERSALS);  // if </= than _iTotalNumberOfListItemsToGet loop again since this mean all lists havent been looped

                    //  now all items are packed in FIFO order into the staging table
                    // this is a total number of iListRowCounter
                    // now we push them from the first staging area counters
                    iItemCounter = 0;  // reset the item counter 
                    for (int iVisitListIteration = 0; iVisitListIteration < _iNumberOfListsToVisit; iVisitListIteration++)
                    {
                        // the stagingarea for each list contains a total number of items that list contains
                        // this value is stored in ListItemData[iVisitListIteration, 0]
                        // every list has and items number per and it is in iVisitListIteration position 0 
                        for (int iVisitColumnIteration = 0; iVisitColumnIteration < ListItemData[iVisitListIteration, 0]; iVisitColumnIteration++)
                        {
                            // Maximum number of items that we can gather from each of the Staging Areas
                            //        Maximum number per staging list / number of list to visit will not exceed the MAX STAGING LIST 

                            if (iVisitColumnIteration < ListItemData[iVisitListIteration, 1])
                            {
                                TickerItemsStagingTable[_iTotalNumberOfListItemsGathered,0] =
                                     ListStagingTable[iItemCounter,0];
                                TickerItemsStagingTable[_iTotalNumberOfListItemsGathered,1] =
                                    ListStagingTable[iItemCounter,1] ;
                                _iTotalNumberOfListItemsGathered += 1;
                            }
                            // iVisitColumnIteration is as a Column counter and iItemCounter is a actual item counter per staging
                            iItemCounter += 1;
                        } // next iVisit..

                } // next iVisitListIteration

                for (int iValue = 0; iValue < _iTotalNumberOfListItemsGathered; iValue++)
                {
                    sTickerItems += "<a href=\"" + SPEncode.HtmlEncode(TickerItemsStagingTable[iValue, 1])
                            + "\">" + SPEncode.HtmlEncode(TickerItemsStagingTable[iValue, 0]) + "</a>" + MARQUEE_ITEM_GAP;
                    // addup all the strings that will form the content of the ticker
                }
              }  //  close if  (_iNumberOfListsToVisit > 0)

          } // close if .. listvalues

              
           }  // close try   
            finally
            {
               // clean up SPSite and SPWeb objects to so that staging area escapes out
                 if ( oSite != null ) oSite.Dispose() ;
                 if ( oWebSite != null ) oWebSite.Dispose() ;
        
            }

           return sTickerItems ;
        }

        private string GetWebUrlFromListUrl(string ListUrl)
        {
            int iPosition = -1;
            string sListUrl = string.Empty;
            string sWebUrl = string.Empty;

            sListUrl = ListUrl.ToUpper(CultureInfo.InvariantCulture);
            for (int iWebPosition = 0; iWebPosition < _iNumberOfListsRootFolders; iWebPosition++)
            {
                    iPosition = sListUrl.IndexOf("/" + _arListsRootFolders[iWebPosition] + "/");
                    if (iPosition >= 0)
                    {
                        sWebUrl = ListUrl.Substring(0, iPosition);
                        break;    // break out of FOR LOOP
                    }

            }  // next iWebPosition


            return sWebUrl;
        }
        #endregion 
    
        #region Method LoadResources
        /// <summary>
        /// LoadResource
        /// Loads the resources from our resource file
        /// </summary>
        public override string LoadResource(string id)
        {
            return _resourceManager.GetString( id ) ;
        }
        #endregion
    }
}
