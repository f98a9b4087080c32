/*
 * Base class for blog engines that either export a blog as a BlogML document or import one through
 * initialization and add calls. Subclasses report their configuration state, supply a
 * configuration form, and raise the configured event through OnEngineConfigured.
 */
using System;
using System.Windows.Forms;

using BlogML;
using BlogML.Xml;

namespace QUALARO.EBE.BlogMover.Common
{
	public abstract class BlogMoverEngine
	{
		#region Members
		/// <summary>
		/// Defaults to true, so a new engine acts as a source until IsSource is set to false.
		/// </summary>
		private bool isSource = true;
		#endregion
		
		#region Public Properties
		public virtual string EngineName
		{
			get {
				// By default this is the runtime subclass's namespace-qualified type name.
				return this.GetType().ToString();
			}
		}

		public virtual bool IsSource
		{
			get {
				return isSource;
			}
			set {
				isSource = value;
			}
		}
		#endregion

		#region Events
		public event System.EventHandler EngineConfigured;
		#endregion

		#region Abstract Public Methods
		public abstract bool IsConfigured
		{
			get;
		}
		
		public abstract BlogEngineConfigForm ConfigurationForm
		{
			get;
		}

		public abstract BlogMLBlog ExtractBlogContent();

		public abstract void InitializeBlog();
		public abstract void AddPost(BlogMLPost newPost);
		public abstract void AddCategory(BlogMLCategory newCategory);
		public abstract void AddAuthor(BlogMLAuthor newAuthor);
		#endregion

		#region Public Methods
		protected virtual void OnEngineConfigured(System.EventArgs e) 
		{
			// With no subscribers the event is null, and invoking it would throw.
			if (EngineConfigured != null) 
			{
				EngineConfigured(this, e);
			}
		}
		#endregion
		
		protected BlogMoverEngine()
		{
		}
	}
}
