/*
 * Declares clsResDictionary, whose loadDictionary method has an empty body.
 */
using System.Windows;

namespace SystemInfoFxControls
{
	public class clsResDictionary
	{

        public void loadDictionary()
        {
        } 

    }
}
