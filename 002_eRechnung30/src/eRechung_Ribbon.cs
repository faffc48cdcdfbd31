/*
 * Connects Office's ribbon to the add-in. Office calls GetCustomUI for the ribbon layout, which
 * comes from an embedded XML resource. It calls GetResourceImage to turn image names into
 * pictures, and Ribbon_Load to hand over the ribbon object. Button callbacks either open the
 * details form, forward to the shared document object through Globals.ThisDocument, or show a
 * message box.
 */
namespace eRechnung_3_0
{
	using System;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using eRechnung_3_0.DataHandling;

	using Microsoft.Office.Tools.Ribbon;
	using Office = Microsoft.Office.Core;

	[ComVisible(true)]
	public class eRechung_Ribbon : Office.IRibbonExtensibility
	{
		/// <summary>
		/// Assigned only in Ribbon_Load, so it stays null until Office has loaded the ribbon.
		/// </summary>
		private Office.IRibbonUI ribbon;

		public eRechung_Ribbon()
		{
		}

		#region IRibbonExtensibility Members

		/// <summary>
		/// ribbonID is not inspected, so every ribbon request gets the same XML, or null when no
		/// matching resource exists.
		/// </summary>
		public string GetCustomUI(string ribbonID)
		{
			return GetResourceText("eRechnung_3_0.eRechnung_Ribbon.xml");
		}
		
		public stdole.IPictureDisp GetResourceImage(string imageName)
		{
			stdole.IPictureDisp ret = null;
			// Names other than the five listed cases yield null.
			switch (imageName)
			{
				case "help":
					ret = imageConverter.ImageToPictureDisp(Images.imgHelp);
					break;
				case "save":
					ret = imageConverter.ImageToPictureDisp(Images.imgSave);
					break;
				case "edit":
					ret = imageConverter.ImageToPictureDisp(Images.imgEdit);
					break;
				case "settings":
					ret = imageConverter.ImageToPictureDisp(Images.imgSettings);
					break;
				case "skonto":
					ret = imageConverter.ImageToPictureDisp(Images.imgSkonto);
					break;
				default:
					ret = null;
					break;
			}
			return ret;
		}

		#endregion

		#region Ribbon Callbacks

		public void Ribbon_Load(Office.IRibbonUI ribbonUI) // The name of the method that the onLoad attribute specified.
		{
			this.ribbon = ribbonUI;
		}


		public void RbnBtn_EditDetails_Click(Office.IRibbonControl control)
		{
			Form form = new FrmDetails();
			form.Show();
		}
		public void RbnBtn_Settings_Click(Office.IRibbonControl control)
		{
			// Depends on Globals.ThisDocument having already been assigned once; the getter just
			// returns that stored instance.
			Globals.ThisDocument.Click_Settings();
		}

		public void RbnBtn_SaveXML_Click(Office.IRibbonControl control)
		{
			Globals.ThisDocument.SaveXML();
		}

		public void RbnBtn_Austriapro_Click(Office.IRibbonControl control)
		{
			MessageBox.Show("AustriaPro from Ribbon");
		}
		public void RbnBtn_ebInterface_Click(Office.IRibbonControl control)
		{
			MessageBox.Show("ebInterface from Ribbon");
		}
		public void RbnBtn_Signatur_Click(Office.IRibbonControl control)
		{
			MessageBox.Show("Signatur from Ribbon");
		}
		public void RbnBtn_Help_Click(Office.IRibbonControl control)
		{
			MessageBox.Show("Help");
		}


		#endregion

		#region Helpers

		private static string GetResourceText(string resourceName)
		{
			System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			string[] resourceNames = asm.GetManifestResourceNames();
			for (int i = 0; i < resourceNames.Length; ++i)
			{
				// Matching is ordinal and case-insensitive, so the first resource whose name
				// differs only in letter case is read in full.
				if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
				{
					using (System.IO.StreamReader resourceReader = new System.IO.StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
					{
						if (resourceReader != null)
						{
							return resourceReader.ReadToEnd();
						}
					}
				}
			}
			// Reached only when no embedded resource name matches.
			return null;
		}

		#endregion
	}
}
