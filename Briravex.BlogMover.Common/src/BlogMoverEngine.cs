using System;
using BlogML.Xml;

namespace Briravex.BlogMover.Common
{
    /// <summary>
    /// An abstract class that defines the structure for components taking part in
    /// converting one blog to another.
    /// Components participating are supposed to be both the source and the target
    /// components.
    /// </summary>
    public abstract class BlogMoverEngine
    {
        #region Abstract Properties
        /// <summary>
        /// Indicates whether the engine has been configured or not.
        /// First time, this is bound to return false. Its required for the engine
        /// to be configured to have a true value.
        /// </summary>

        public abstract bool IsConfigured 
        { 
            // Stays false until the engine has been set up, typically through its configuration
            // form.
            get; 
        }
       

        /// <summary>
        /// Get the configuration form for the Engine.
        /// </summary>
        public abstract BlogEngineConfigForm ConfigurationForm
        {
            // Each engine supplies its own settings screen through this form.
            get;
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Extracts the blog content from the blog
        /// </summary>
        /// <returns>A BlogML.Xml.BlogMLBlog object representing the blog.</returns>
        public abstract BlogML.Xml.BlogMLBlog ExtractBlogContent();

        /// <summary>
        /// This method is supposed to initialize the blog. 
        /// Doing tasks like emptying it so that the new things can be put in.
        /// </summary>
        public abstract void InitializeBlog();

        /// <summary>
        /// Adds a Post to the target blog.
        /// </summary>
        public abstract void AddPost(BlogMLPost newPost);
        /// <summary>
        /// Adds a category to the target blog.
        /// </summary>
        public abstract void AddCategory(BlogMLCategory newCategory);
        /// <summary>
        /// Adds a author to the target blog.
        /// </summary>
        public abstract void AddAuthor(BlogMLAuthor newAuthor);
        #endregion

        #region Events

        /// <summary>
        /// Backing delegate for EngineConfigured; stays null until the first handler subscribes.
        /// </summary>
        private EventHandler engineConfigured= null;
        /// <summary>
        /// Event raised when the Engine is configured (fully initialized).
        /// </summary>
        public event EventHandler EngineConfigured
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler while the delegate is being combined or removed.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { engineConfigured += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { engineConfigured -= value; }
        }

        /// <summary>
        /// Property indicating the engine name.
        /// When overriden, this can customize the engine name to something of its own.
        /// </summary>
        public virtual string EngineName
        {
            get
            {
                // Default name is the full type name including its namespace, so two engines of
                // different classes always get different names unless one overrides this.
                return this.GetType().ToString();
            }
        }

        /// <summary>
        /// function that is called when the engine is configured.
        /// </summary>
        protected virtual void OnEngineConfigured(EventArgs e)
        {

            // The null check keeps raising the event safe when no handler is subscribed; the field
            // is read twice, so a handler removed on another thread between the check and the call
            // can leave it null.
            if (engineConfigured != null)
                engineConfigured(this, e);

        }
        #endregion

        #region Bool properties to indicate if its the source engine or the destination type
        /// <summary>
        /// Indicate if your engine is used as the source 
        /// </summary>
        public virtual bool IsSource
        {
            get
            {
                return this.isSource;
            }
            set
            {
                this.isSource = value;
            }
        }

        /// <summary>
        /// Engines start out as a source; a target must have IsSource set to false.
        /// </summary>
        private bool isSource = true;
        #endregion
    }
}
