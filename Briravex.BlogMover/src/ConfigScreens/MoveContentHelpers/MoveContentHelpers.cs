/*
 * Copies a blog from the main form's source engine into its destination engine and reports
 * progress as text. The content is first extracted as a BlogML blog and the destination is reset;
 * then authors, categories and posts are added in that order. Each phase has its own try block, so
 * an exception ends the rest of that phase but the later phases are still attempted. Each progress
 * line goes out through LogEvent, and ThreadExited is raised on every path once the move ends.
 */
using System;
using System.Windows.Forms;



using Briravex.BlogMover.ConfigScreens;
using Briravex.BlogMover.Common;
using Briravex.BlogMover.BO;

namespace Briravex.BlogMover.ConfigScreens.MoveContentHelpers
{
    /// <summary>
    /// Defining a custom EventArgs to pass "Log" as args
    /// </summary>
    class LogEventArgs : EventArgs
    {
        /// <summary>
        /// Set once by the constructor and exposed read-only.
        /// </summary>
        String logMessage;

        internal LogEventArgs(string message)
        {
            logMessage = message;
        }


            /// <summary>
            /// Message logged
            /// </summary>
            internal String LogMessage
            {
                get
                {
                    return logMessage;
                }
            }
    }


    #region ContentMover Class
    class ContentMover
    {

        //Event that announces the thread has exited
        public event EventHandler ThreadExited;
        
        //Event we define to invoke when logging is required
        public delegate void LogEventHandler(object sender, LogEventArgs lEventArgs);
        /// <summary>
        /// Raised once for each progress or error line; if nothing is subscribed, the messages are
        /// dropped.
        /// </summary>
        public event LogEventHandler LogEvent;


        /// <summary>
        /// The source and destination engines are read from this form only when StartContentMove
        /// runs, so both must be set and configured by then.
        /// </summary>
        private MainForm mainFormInstance = null;

        /// <summary>
        /// Constructs a content move instance
        /// </summary>
        /// <param name="sender">Instance of the main form</param>
        public ContentMover(MainForm sender)
        {
            mainFormInstance = sender;

        }

        /// <summary>
        /// Perform the actual move
        /// </summary>
        public void StartContentMove()
        {
            LogMessage("Started moving content");

            // Stays false unless extraction and the destination reset complete, which stops the add
            // steps from running on a null blog or an unreachable destination.
            bool noErrorInMove = false;

            BlogML.Xml.BlogMLBlog sourceBlog = null;
            
            try
            {
                //Reset the engine, and extract content from source
                LogMessage("Extracting blog content out of source engine.");
                // The source is reset before extraction, so each run starts from its current
                // configuration.
                mainFormInstance.sourceEngine.InitializeBlog();
                sourceBlog = mainFormInstance.sourceEngine.ExtractBlogContent();
                //reset the destination blog
                mainFormInstance.destinationEngine.InitializeBlog();
                // Reached only when extraction and the destination reset both succeeded; any
                // exception above leaves this false.
                noErrorInMove = true;
            }
            catch (Exception ex)
            {
                LogMessage("Unrecoverable errors occurred during blog content extract or destination blog reset");
                LogMessage("The following error was returned by the blog plugin, please contact the plugin provider for a fix.\n\n");
                LogMessage(ex.ToString());
            }

            // If the extraction or reset failed, every add phase is skipped and the method goes
            // straight to the closing log line and ThreadExited.
            if (noErrorInMove == true)
            {
                //Do the authors
                LogMessage("Adding authors.");
                try
                {
                    // An exception on one author ends this loop, so later authors are not added,
                    // but categories and posts are still attempted.
                    foreach (BlogML.Xml.BlogMLAuthor sourceAuthor in sourceBlog.Authors)
                    {
                        LogMessage("Adding author: " + sourceAuthor.ID);
                        mainFormInstance.destinationEngine.AddAuthor(sourceAuthor);
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("Unrecoverable errors occurred during creating blog authors.");
                    LogMessage("The following error was returned by the blog plugin, please contact the plugin provider for a fix.\n\n");
                    LogMessage(ex.ToString());
                }

                //Do the Categories
                LogMessage("Adding Categories.");
                try
                {
                    // Categories are added after authors and before posts.
                    foreach (BlogML.Xml.BlogMLCategory sourceCategory in sourceBlog.Categories)
                    {
                        LogMessage("Adding category: " + sourceCategory.ID);
                        mainFormInstance.destinationEngine.AddCategory(sourceCategory);
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("Unrecoverable errors occurred during creating blog categories.");
                    LogMessage("The following error was returned by the blog plugin, please contact the plugin provider for a fix.\n\n");
                    LogMessage(ex.ToString());
                }


                //Do the Posts
                LogMessage("Adding Posts.");
                try
                {
                    // As with authors, an exception on one post ends this loop and skips the
                    // remaining posts.
                    foreach (BlogML.Xml.BlogMLPost sourcePost in sourceBlog.Posts)
                    {
                        // Posts are logged by title, while authors and categories are logged by
                        // ID.
                        LogMessage("Adding post: " + sourcePost.Title);
                        mainFormInstance.destinationEngine.AddPost(sourcePost);
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("Unrecoverable errors occurred during creating blog posts.");
                    LogMessage("The following error was returned by the blog plugin, please contact the plugin provider for a fix.\n\n");
                    LogMessage(ex.ToString());
                }
            }

            LogMessage("Ended moving content");
            // Raised after success and after failure alike, so ThreadExited alone does not show
            // whether the move succeeded.
            if (ThreadExited != null) ThreadExited(this, new EventArgs());
        }


        #region helper functions
        /// <summary>
        /// Every message goes through LogEvent and is wrapped in a new LogEventArgs each time.
        /// </summary>
        private void LogMessage(string message)
        {
            if(LogEvent != null)
                LogEvent(this, new LogEventArgs(message));
        }
        #endregion helper functions
    }
    #endregion ContentMover Class

}
