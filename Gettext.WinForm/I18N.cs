using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Gettext.WinForm
{
	/// <summary>
	/// Loads the catalog of a domain for the current UI culture and translates a window with it.
	/// The catalog is the class &lt;domain&gt;_&lt;culture&gt; in
	/// &lt;program folder&gt;\&lt;culture&gt;\&lt;domain&gt;.resources.dll, taken for the culture
	/// or else for its nearest parent that has one.
	/// </summary>
	public class I18N
	{
		static ResourceSet Catalog = null;

		/// <summary>
		/// Translates the window's Text, the Text of its controls and their tooltips, the Text and
		/// ToolTipText of its ToolStrip items, and the Title and Filter of its file dialogs.
		/// </summary>
		public I18N( string domain, Control owner )
		{
			Catalog = LoadCatalog( domain, CultureInfo.CurrentUICulture );

			List<Control> controls = new List<Control>();
			List<ToolTip> toolTips = new List<ToolTip>();
			controls.Add( owner );
			foreach ( FieldInfo field in owner.GetType().GetFields( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic ) ) {
				object value = field.GetValue( owner );
				if ( value is Control ) {
					controls.Add( (Control)value );
				}
				else if ( value is ToolTip ) {
					toolTips.Add( (ToolTip)value );
				}
				else if ( value is ToolStripItem ) {
					ToolStripItem item = (ToolStripItem)value;
					item.ToolTipText = _( item.ToolTipText );
					item.Text = _( item.Text );
				}
				else if ( value is FileDialog ) {
					FileDialog dialog = (FileDialog)value;
					dialog.Title = _( dialog.Title );
					dialog.Filter = _( dialog.Filter );
				}
			} //foreach( FieldInfo field )

			foreach ( Control control in controls ) {
				foreach ( ToolTip toolTip in toolTips ) {
					string tip = toolTip.GetToolTip( control );
					if ( !String.IsNullOrEmpty( tip ) ) {
						toolTip.SetToolTip( control, _( tip ) );
					}
				}
				if ( !String.IsNullOrEmpty( control.Text ) ) {
					control.Text = _( control.Text );
				}
			} //foreach( Control control )
		}

		static ResourceSet LoadCatalog( string domain, CultureInfo culture )
		{
			for ( ; !String.IsNullOrEmpty( culture.Name ); culture = culture.Parent ) {
				string library = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, culture.Name, String.Format( "{0}.resources.dll", domain ) );
				if ( File.Exists( library ) ) {
					Type catalog = Assembly.LoadFrom( library ).GetType( String.Format( "{0}_{1}", domain, culture.Name.Replace( "-", "_" ) ) );
					if ( catalog != null ) {
						return (ResourceSet)Activator.CreateInstance( catalog );
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The translation of text in the catalog loaded last, or text itself where there is none.
		/// </summary>
		public static string _( string text )
		{
			if ( ( Catalog == null ) || String.IsNullOrEmpty( text ) ) {
				return text;
			}
			return Catalog.GetString( text ) ?? text;
		}
	} //class I18N
} //namespace Gettext.WinForm
