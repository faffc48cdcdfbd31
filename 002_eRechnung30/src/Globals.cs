using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Microsoft.Office.Tools.Ribbon;

namespace eRechnung_3_0
{
	[GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0"), DebuggerNonUserCode]
	internal sealed class Globals
	{
		private static ThisDocument _ThisDocument;
		private static ThisRibbonCollection _ThisRibbonCollection;

		private Globals()
		{
		}

		internal static ThisDocument ThisDocument
		{
			get
			{
				return _ThisDocument;
			}
			set
			{
				if (object.ReferenceEquals(_ThisDocument, null))
				{
					_ThisDocument = value;
					return;
				}
				throw new NotSupportedException();
			}
		}
		internal static ThisRibbonCollection Ribbons
		{
			get
			{
				if (object.ReferenceEquals(_ThisRibbonCollection, null))
				{
					_ThisRibbonCollection = new ThisRibbonCollection();
				}
				return _ThisRibbonCollection;
			}
		}
	}
	[GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0"), DebuggerNonUserCode]
	internal sealed class ThisRibbonCollection : RibbonReadOnlyCollection
	{
		public ThisRibbonCollection()
		{
		}

		internal ebI_Ribbon ebI_Ribbon
		{
			get
			{
				return this.GetRibbon<ebI_Ribbon>();
			}
		}
	}
}
