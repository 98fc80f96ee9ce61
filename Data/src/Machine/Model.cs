/*
 * Lists the supported machine models, tagging each with a System.ComponentModel Category that
 * groups it by family, with Er as the catch-all.
 */
using System.ComponentModel;

namespace Data.Machine
{
	/// <summary>
	/// 通信のM/Cシリアル設定用
	/// </summary>
	public enum Model
	{
		/// <summary>
		/// Members take integer values in declaration order, from 0 for F72 to 31 for Er. Inserting
		/// or reordering members therefore changes those values for any code that stores them as
		/// numbers.
		/// </summary>
		[Category("Conductivity meter")]
		F72,	
		[Category("Conductivity meter")]
		F73,	
		[Category("Conductivity meter")]
		F74, 
		[Category("Conductivity meter")]
		F75, 
		[Category("Conductivity meter")]
		DS72, 

		[Category("Conductivity meter")]
		F71, 
		[Category("Conductivity meter")]
		F72BW, 
		[Category("Conductivity meter")]
		F74BW, 
		[Category("Conductivity meter")]
		DS71,


		[Category("Conductivity meter")]
		D72, 
		[Category("Conductivity meter")]
		D73, 
		[Category("Conductivity meter")]
		D74, 
		[Category("Conductivity meter")]
		D75,
		[Category("Conductivity meter")]
		ES71,
		[Category("Conductivity meter")]
		OM71,


		[Category("Conductivity meter")]
		F72G,
		[Category("Conductivity meter")]
		F73G, 
		[Category("Conductivity meter")]
		F74G,
		[Category("Conductivity meter")]
		F75G,
		[Category("Conductivity meter")]
		DS72G,

		[Category("LAQUA")]
        PH1100,
		[Category("LAQUA")]
        PH1200,
		[Category("LAQUA")]
        PH1300,
		[Category("LAQUA")]
        PC1100,
		[Category("LAQUA")]
        EC1100,
        [Category("LAQUActシリーズ")]
        PH120,
        [Category("LAQUActシリーズ")]
        PH130,
        [Category("LAQUActシリーズ")]
        PD110,
        [Category("LAQUActシリーズ")]
        DO120,
        [Category("LAQUActシリーズ")]
        PC110,
        [Category("LAQUActシリーズ")]
        EC120,


		/// <summary>
		/// MachineArchive uses Er for model text it does not recognise, and ModelFunction's default
		/// case covers it.
		/// </summary>
		[Category("その他")]
		Er
	}
}
