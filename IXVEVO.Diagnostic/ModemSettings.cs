/*
 * Serializable holder for a single language code setting, exposed through one read-write property.
 */
using System;

namespace IXVEVO.Diagnostic
{
	[Serializable]
	public class ModemSettings 
	{
		#region Fields
		private LanguageCode languageCode;
		#endregion

		#region Properties
		public LanguageCode LanguageCode
		{
			get { return languageCode; }
			set { languageCode = value; }
		}
		#endregion
	}
}
