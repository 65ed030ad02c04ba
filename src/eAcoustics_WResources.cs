/*
 * Gives typed access to bitmaps in the eAcoustics.Resources.eAcoustics_W resource set. The class
 * cannot be instantiated; the ResourceManager property creates one manager on first use and caches
 * it, and each bitmap property looks up its image by name through that manager and casts the
 * result to Bitmap.
 */
namespace eAcoustics
{ 
	#region eAcoustics_WResources class
	///<summary>　
	/// eAcoustics_WResources
	/// A strongly-typed resource class, for looking up localized strings, etc.
	///</summary>
	internal sealed class eAcoustics_WResources
	{
		/// <summary>
		/// Null until ResourceManager is first read; after that it holds the cached manager.
		/// </summary>
		private static System.Resources.ResourceManager _resMgr;
		private eAcoustics_WResources(){}

		///<summary>
		/// Returns the cached ResourceManager instance used by this class.
		///</summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager 
		{
			get 
			{
                // Two threads racing here can each build a manager; both are equivalent, and the
                // last assignment wins.
                if (_resMgr == null)
                {
                    global::System.Resources.ResourceManager temp = 
                        new global::System.Resources.ResourceManager("eAcoustics.Resources.eAcoustics_W",
                        global::System.Reflection.Assembly.GetExecutingAssembly());
                    // Makes the fully built manager visible to other threads before the field
                    // refers to it.
                    global::System.Threading.Thread.MemoryBarrier();
                    _resMgr = temp;
                }

                return _resMgr;
			}
		}

		/// <summary>
		/// Images named Widget_Radio_* are the checked states of the widget's radios, and
		/// Widget_UnRadio_* are the unchecked ones.
		/// </summary>
		public static global::System.Drawing.Bitmap Widget_Radio_N 
		{
			get 
			{
				// Each read goes back to ResourceManager.GetObject; a name missing from the
				// resource set yields null, and the cast passes null through.
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Widget_Radio_N");
			}
		}
		public static global::System.Drawing.Bitmap Widget_UnRadio_D 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Widget_UnRadio_D");
			}
		}
		public static global::System.Drawing.Bitmap Widget_UnRadio_N 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Widget_UnRadio_N");
			}
		}
		/// <summary>
		/// Drawn by the widget's CreateBG as its background.
		/// </summary>
		public static global::System.Drawing.Bitmap BG_NEW 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BG_NEW");
			}
		}
		public static global::System.Drawing.Bitmap Widget_Radio_H 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Widget_Radio_H");
			}
		}
		public static global::System.Drawing.Bitmap WidgetIcon 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("WidgetIcon");
			}
		}
		public static global::System.Drawing.Bitmap Widget_UnRadio_P 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Widget_UnRadio_P");
			}
		}
		public static global::System.Drawing.Bitmap Widget_Radio_P 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Widget_Radio_P");
			}
		}
		public static global::System.Drawing.Bitmap ICON_NEW 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ICON_NEW");
			}
		}
		public static global::System.Drawing.Bitmap Widget_Radio_D 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Widget_Radio_D");
			}
		}
		public static global::System.Drawing.Bitmap BG 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BG");
			}
		}
		public static global::System.Drawing.Bitmap Widget_UnRadio_H 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Widget_UnRadio_H");
			}
		}
		public static global::System.Drawing.Bitmap BG_051228 
		{
			get 
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BG_051228");
			}
		}
	}
	#endregion
}
